using System.Diagnostics;
using System.Threading.Tasks;

namespace Brarovo.Common.Deployment
{
    /// <summary>
    /// Adds launching to a component; Execute yields the started Process only when its task
    /// completes.
    /// </summary>
    public interface IExecutableProductComponent : IProductComponent
    {
        /// <summary>
        /// Путь к файлу запуска (независимо от того, запущен или не запущен компонент)
        /// </summary>
        string ExecutableFilePath { get; }

        /// <summary>
        /// Запуск компонента
        /// </summary>
        Task<Process> Execute();
    }
}
