namespace Brarovo.Data.V3 {
    using System;
    using System.Threading.Tasks;
    using Brarovo.Framework.Common.XmlSerialization;
    using Brarovo.Framework.Common.XmlSerialization.DeserializationContexts;
    using Brarovo.Framework.Data;
    
    
    /// <summary>
    /// Сервис работы с накладными ЕГАИС
    /// </summary>
    internal class EgaisInvoicesService : IEgaisInvoicesService {
        /// <summary>
        /// Two remote operations are used here, each with its own readonly caller shared by the
        /// three overloads.
        /// </summary>
        private readonly RemoteMethodCaller getEgaisInvoiceCaller;
        private readonly RemoteMethodCaller linkProductsBySupplierPriceListCaller;
        internal EgaisInvoicesService() {
            this.getEgaisInvoiceCaller = new RemoteMethodCaller("EgaisInvoicesService", "getEgaisInvoice");
            // The id is a nullable Guid and is sent as given, including null.
            this.getEgaisInvoiceCaller.AddArg("id", typeof(Nullable<Guid>));
            this.linkProductsBySupplierPriceListCaller = new RemoteMethodCaller("EgaisInvoicesService", "linkProductsBySupplierPriceList");
            // The invoice is registered with the declared type EgaisAbstractInvoice, and "date"
            // follows it. Both overload families send them in that order.
            this.linkProductsBySupplierPriceListCaller.AddArg("egaisInvoice", typeof(EgaisAbstractInvoice));
            this.linkProductsBySupplierPriceListCaller.AddArg("date", typeof(Nullable<DateTime>));
        }
        
        /// <summary>
        /// Получение информации об отдной накладной
        /// </summary>
        /// <param name="id">Идентификатор накладной для получения</param>
        /// <returns>Возвращает запрошенную накладную</returns>
        public IServiceMethodCall<EgaisAbstractInvoice> GetEgaisInvoice(Nullable<Guid> id) {
            // This returns a call object typed EgaisAbstractInvoice, the same type the callback
            // and Task overloads deliver.
            return this.getEgaisInvoiceCaller.CreateCall<EgaisAbstractInvoice>(new object[] {
                        id});
        }
        
        /// <summary>
        /// Поиск в прайс-листах поставщиков и заполнение ссылок на позиции накладной в этих прайс-листах
        /// </summary>
        public IServiceMethodCall<EgaisAbstractInvoice> LinkProductsBySupplierPriceList(EgaisAbstractInvoice egaisInvoice, Nullable<DateTime> date) {
            // The invoice comes first and the date second. The result is declared with the same
            // type as the invoice argument.
            return this.linkProductsBySupplierPriceListCaller.CreateCall<EgaisAbstractInvoice>(new object[] {
                        egaisInvoice,
                        date});
        }
        
        /// <summary>
        /// Получение информации об отдной накладной
        /// </summary>
        /// <param name="id">Идентификатор накладной для получения</param>
        /// <returns>Возвращает запрошенную накладную</returns>
        public void GetEgaisInvoice(Nullable<Guid> id, AsyncErrorHandler errorHandler, Action<EgaisAbstractInvoice> resultHandler) {
            // The parameters arrive as errorHandler then resultHandler, but CallAsync receives
            // them reversed, with null last.
            this.getEgaisInvoiceCaller.CallAsync<EgaisAbstractInvoice>(new object[] {
                        id}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Поиск в прайс-листах поставщиков и заполнение ссылок на позиции накладной в этих прайс-листах
        /// </summary>
        public void LinkProductsBySupplierPriceList(EgaisAbstractInvoice egaisInvoice, Nullable<DateTime> date, AsyncErrorHandler errorHandler, Action<EgaisAbstractInvoice> resultHandler) {
            // Handlers are passed result first, error second, as in GetEgaisInvoice.
            this.linkProductsBySupplierPriceListCaller.CallAsync<EgaisAbstractInvoice>(new object[] {
                        egaisInvoice,
                        date}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Получение информации об отдной накладной
        /// </summary>
        /// <param name="id">Идентификатор накладной для получения</param>
        /// <returns>Возвращает запрошенную накладную</returns>
        public Task<EgaisAbstractInvoice> GetEgaisInvoice(Nullable<Guid> id, object asyncState, TimeSpan? requestTimeout = null) {
            // asyncState and requestTimeout are forwarded as given. An omitted timeout is null.
            return this.getEgaisInvoiceCaller.Call<EgaisAbstractInvoice>(new object[] {
                        id}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Поиск в прайс-листах поставщиков и заполнение ссылок на позиции накладной в этих прайс-листах
        /// </summary>
        public Task<EgaisAbstractInvoice> LinkProductsBySupplierPriceList(EgaisAbstractInvoice egaisInvoice, Nullable<DateTime> date, object asyncState, TimeSpan? requestTimeout = null) {
            return this.linkProductsBySupplierPriceListCaller.Call<EgaisAbstractInvoice>(new object[] {
                        egaisInvoice,
                        date}, asyncState, requestTimeout);
        }
    }
}
