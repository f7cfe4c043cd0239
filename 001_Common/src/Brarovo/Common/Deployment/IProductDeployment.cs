using Brarovo.Deployment;
using System;

namespace Brarovo.Common.Deployment
{
    public interface IProductDeployment
    {
        string Name { get; }
        /// <summary>
        /// System.Version compares by major, minor, build, then revision, e.g. 8.1.2 is below
        /// 8.10.0.
        /// </summary>
        Version Version { get; }

        string InstallPath { get; }

        string RegistryRootKey { get; }

        BackVisualizationMode Edition { get; }

        /// <summary>
        /// Возвращает компонент по его типу
        /// </summary>
        /// <param name="id">Тип компонента, который требуется вернуть</param>
        IProductComponent GetComponent(ProductComponentIdentity id);
    }
}
