/*
 * Exposes the product edition and returns the product's deployment description on request.
 */
using Brarovo.Deployment;

namespace Brarovo.Common.Deployment
{
    public interface IDeploymentProvider
    {
        /// <summary>
        /// Редакция продукта
        /// </summary>
        BackVisualizationMode Edition { get; }

        IProductDeployment GetProduct();
    }
}
