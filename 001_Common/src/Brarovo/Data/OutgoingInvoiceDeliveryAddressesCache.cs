using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>
    /// Кеш для хранения адресов доставки исходящих счетов-фактур.
    /// </summary>
    public class OutgoingInvoiceDeliveryAddressesCache : SimpleCacheForServiceMethod< Dictionary<Guid, string> >
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        private OutgoingInvoiceDeliveryAddressesCache() 
        { }

        /// <summary>
        /// Вернуть механизм, необходимый для запроса адресов доставки всех исходящих счетов-фактур.
        /// </summary>
        protected override IServiceMethodCall< Dictionary<Guid, string> > GetServiceMethodCall()
        {
            // The result is a single dictionary for every invoice, so one service call fills the
            // whole cache.
            return ServiceClientFactory.DocumentService.GetDeliveryAddresses(null); //null - все счета-фактуры
        }

        /// <summary>
        /// Экземпляр кеша.
        /// </summary>
        public static OutgoingInvoiceDeliveryAddressesCache INSTANCE
        {
            // The constructor is private, so this shared instance from CacheFactory is the only
            // way to reach the cache.
            get { return CacheFactory<OutgoingInvoiceDeliveryAddressesCache>.instance; }
        }
    }
}
