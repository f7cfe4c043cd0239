namespace Brarovo.Common.Deployment
{
    /// <summary>
    /// Base for every component: each exposes an install folder and a working registry key.
    /// </summary>
    public interface IProductComponent
    {
        /// <summary>
        /// Каталог инсталляции компонента
        /// </summary>
        string InstallPath { get; }

        /// <summary>
        /// Рабочий ключ реестра компонента
        /// </summary>
        string RegistryKey { get; }
    }
}
