/*
 * Caches the current department's price list keyed by product, handing the base cache class the
 * products service call that loads it. The shared instance comes from CacheFactory and is
 * reachable only through INSTANCE.
 */
using System.Collections.Generic;
using Brarovo.Common;
using Brarovo.Framework.Common;
using log4net;

namespace Brarovo.Data {
    #region PriceListItemCache

    /// <summary>
    /// Контейнер для прейскурантов.
    /// </summary>
    public class PriceListItemCache : SimpleCacheForServiceMethod<Dictionary<Product, PriceListItem>> {

        private PriceListItemCache() {
        }
        
        protected override IServiceMethodCall<Dictionary<Product, PriceListItem>> GetServiceMethodCall() {
            return ServiceClientFactory.ProductsService.GetPriceListForCurrentDepartment();
        }
        
        public static PriceListItemCache INSTANCE {
            get {
                // Any edition other than BRARATRO_RMS throws here, before the shared instance is
                // reached.
                if(Edition.CurrentEdition != BackVisualizationMode.BRARATRO_RMS) {
                    throw new BrarovoException(string.Format("{0} cannot be instantiated in Chain mode", typeof(PriceListItemCache).FullName));
                }
                return CacheFactory<PriceListItemCache>.instance;
            }
        }
    }
    #endregion
}
