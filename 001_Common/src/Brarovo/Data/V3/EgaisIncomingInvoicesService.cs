namespace Brarovo.Data.V3 {
    using System;
    using Brarovo.Framework.Common.XmlSerialization;
    using Brarovo.Framework.Common.XmlSerialization.DeserializationContexts;
    using Brarovo.Framework.Data;
    using System.Threading.Tasks;

    /// <summary>
    /// Сервис работы с приходными накладными ЕГАИС
    /// </summary>
    internal class EgaisIncomingInvoicesService : IEgaisIncomingInvoicesService {
        /// <summary>
        /// There is one readonly caller per remote operation, shared by the CreateCall, callback
        /// and Task overloads of that operation.
        /// </summary>
        private readonly RemoteMethodCaller confirmEgaisInvoiceCaller;
        private readonly RemoteMethodCaller createInvoiceCaller;
        private readonly RemoteMethodCaller editEgaisInvoiceCaller;
        private readonly RemoteMethodCaller rejectEgaisInvoiceCaller;
        private readonly RemoteMethodCaller saveEgaisIncomingInvoiceCaller;
        internal EgaisIncomingInvoicesService() {
            this.confirmEgaisInvoiceCaller = new RemoteMethodCaller("EgaisIncomingInvoicesService", "confirmEgaisInvoice");
            // Confirm, edit and reject each register a nullable invoice id. The overloads put it
            // into the argument array without any check, so null is sent as is.
            this.confirmEgaisInvoiceCaller.AddArg("egaisInvoiceId", typeof(Nullable<Guid>));
            this.createInvoiceCaller = new RemoteMethodCaller("EgaisIncomingInvoicesService", "createInvoice");
            // Both createInvoice and saveEgaisIncomingInvoice send the whole EgaisIncomingInvoice
            // under the name "egaisInvoice".
            this.createInvoiceCaller.AddArg("egaisInvoice", typeof(EgaisIncomingInvoice));
            this.editEgaisInvoiceCaller = new RemoteMethodCaller("EgaisIncomingInvoicesService", "editEgaisInvoice");
            this.editEgaisInvoiceCaller.AddArg("egaisInvoiceId", typeof(Nullable<Guid>));
            this.rejectEgaisInvoiceCaller = new RemoteMethodCaller("EgaisIncomingInvoicesService", "rejectEgaisInvoice");
            this.rejectEgaisInvoiceCaller.AddArg("egaisInvoiceId", typeof(Nullable<Guid>));
            this.saveEgaisIncomingInvoiceCaller = new RemoteMethodCaller("EgaisIncomingInvoicesService", "saveEgaisIncomingInvoice");
            this.saveEgaisIncomingInvoiceCaller.AddArg("egaisInvoice", typeof(EgaisIncomingInvoice));
            // The two flags are both bool and sit next to each other. Swapping them in any of the
            // three SaveEgaisIncomingInvoice arrays would still compile, so their order there must
            // stay in step with these registrations.
            this.saveEgaisIncomingInvoiceCaller.AddArg("updateSupplierProducts", typeof(bool));
            this.saveEgaisIncomingInvoiceCaller.AddArg("allowSupplierProductsUpdate", typeof(bool));
        }
        /// <summary>
        /// Подтверждение накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для получения</param>
        /// <returns>Возвращает подтвержденную накладную</returns>
        public IServiceMethodCall<EgaisIncomingInvoice> ConfirmEgaisInvoice(Nullable<Guid> egaisInvoiceId) {
            // The id is the only argument, placed at position zero.
            return this.confirmEgaisInvoiceCaller.CreateCall<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId});
        }
        
        /// <summary>
        /// Создание приходной накладной
        /// </summary>
        /// <param name="egaisInvoice">Информация о приходной накладной</param>
        /// <returns>Возвращает только что созданную приходную накладную</returns>
        public IServiceMethodCall<IncomingInvoice> CreateInvoice(EgaisIncomingInvoice egaisInvoice) {
            // The result type differs from the argument type: an EgaisIncomingInvoice goes out and
            // an IncomingInvoice comes back. The callback and Task overloads use the same pair.
            return this.createInvoiceCaller.CreateCall<IncomingInvoice>(new object[] {
                        egaisInvoice});
        }
        
        /// <summary>
        /// Начать редактирование накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для начала редактирования</param>
        /// <returns>Возвращает накладную в состоянии редактирования</returns>
        public IServiceMethodCall<EgaisIncomingInvoice> EditEgaisInvoice(Nullable<Guid> egaisInvoiceId) {
            return this.editEgaisInvoiceCaller.CreateCall<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId});
        }
        
        /// <summary>
        /// Отклонение накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для получения</param>
        /// <returns>Возвращает отклонённую накладную</returns>
        public IServiceMethodCall<EgaisIncomingInvoice> RejectEgaisInvoice(Nullable<Guid> egaisInvoiceId) {
            return this.rejectEgaisInvoiceCaller.CreateCall<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId});
        }
        
        /// <summary>
        /// Сохранение накладной
        /// </summary>
        /// <param name="egaisInvoice">Информация о накладной</param>
        public IServiceMethodCall<EgaisInvoiceSaveResult> SaveEgaisIncomingInvoice(EgaisIncomingInvoice egaisInvoice, bool updateSupplierProducts, bool allowSupplierProductsUpdate) {
            // The order is invoice, then updateSupplierProducts, then allowSupplierProductsUpdate,
            // as registered. Nothing but position tells the two flags apart.
            return this.saveEgaisIncomingInvoiceCaller.CreateCall<EgaisInvoiceSaveResult>(new object[] {
                        egaisInvoice,
                        updateSupplierProducts,
                        allowSupplierProductsUpdate});
        }
        
        /// <summary>
        /// Подтверждение накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для получения</param>
        /// <returns>Возвращает подтвержденную накладную</returns>
        public void ConfirmEgaisInvoice(Nullable<Guid> egaisInvoiceId, AsyncErrorHandler errorHandler, Action<EgaisIncomingInvoice> resultHandler) {
            // The parameters arrive as errorHandler then resultHandler, but CallAsync receives
            // them reversed. Every callback overload here passes null as the fourth argument.
            this.confirmEgaisInvoiceCaller.CallAsync<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Создание приходной накладной
        /// </summary>
        /// <param name="egaisInvoice">Информация о приходной накладной</param>
        /// <returns>Возвращает только что созданную приходную накладную</returns>
        public void CreateInvoice(EgaisIncomingInvoice egaisInvoice, AsyncErrorHandler errorHandler, Action<IncomingInvoice> resultHandler) {
            // Handlers are passed result first, error second. The result handler receives an
            // IncomingInvoice, not an EgaisIncomingInvoice.
            this.createInvoiceCaller.CallAsync<IncomingInvoice>(new object[] {
                        egaisInvoice}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Начать редактирование накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для начала редактирования</param>
        /// <returns>Возвращает накладную в состоянии редактирования</returns>
        public void EditEgaisInvoice(Nullable<Guid> egaisInvoiceId, AsyncErrorHandler errorHandler, Action<EgaisIncomingInvoice> resultHandler) {
            this.editEgaisInvoiceCaller.CallAsync<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Отклонение накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для получения</param>
        /// <returns>Возвращает отклонённую накладную</returns>
        public void RejectEgaisInvoice(Nullable<Guid> egaisInvoiceId, AsyncErrorHandler errorHandler, Action<EgaisIncomingInvoice> resultHandler) {
            this.rejectEgaisInvoiceCaller.CallAsync<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Сохранение накладной
        /// </summary>
        /// <param name="egaisInvoice">Информация о накладной</param>
        public void SaveEgaisIncomingInvoice(EgaisIncomingInvoice egaisInvoice, bool updateSupplierProducts, bool allowSupplierProductsUpdate, AsyncErrorHandler errorHandler, Action<EgaisInvoiceSaveResult> resultHandler) {
            // The flag order must match both the constructor and the other two
            // SaveEgaisIncomingInvoice overloads.
            this.saveEgaisIncomingInvoiceCaller.CallAsync<EgaisInvoiceSaveResult>(new object[] {
                        egaisInvoice,
                        updateSupplierProducts,
                        allowSupplierProductsUpdate}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Подтверждение накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для получения</param>
        /// <returns>Возвращает подтвержденную накладную</returns>
        public Task<EgaisIncomingInvoice> ConfirmEgaisInvoice(Nullable<Guid> egaisInvoiceId, object asyncState, TimeSpan? requestTimeout = null) {
            // In the Task overload, asyncState and requestTimeout are forwarded as given. An
            // omitted timeout arrives as null.
            return this.confirmEgaisInvoiceCaller.Call<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Создание приходной накладной
        /// </summary>
        /// <param name="egaisInvoice">Информация о приходной накладной</param>
        /// <returns>Возвращает только что созданную приходную накладную</returns>
        public Task<IncomingInvoice> CreateInvoice(EgaisIncomingInvoice egaisInvoice, object asyncState, TimeSpan? requestTimeout = null) {
            // The Task result is IncomingInvoice, the same as in the other CreateInvoice
            // overloads.
            return this.createInvoiceCaller.Call<IncomingInvoice>(new object[] {
                        egaisInvoice}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Начать редактирование накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для начала редактирования</param>
        /// <returns>Возвращает накладную в состоянии редактирования</returns>
        public Task<EgaisIncomingInvoice> EditEgaisInvoice(Nullable<Guid> egaisInvoiceId, object asyncState, TimeSpan? requestTimeout = null) {
            return this.editEgaisInvoiceCaller.Call<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Отклонение накладной
        /// </summary>
        /// <param name="egaisInvoiceId">Идентификатор накладной для получения</param>
        /// <returns>Возвращает отклонённую накладную</returns>
        public Task<EgaisIncomingInvoice> RejectEgaisInvoice(Nullable<Guid> egaisInvoiceId, object asyncState, TimeSpan? requestTimeout = null) {
            return this.rejectEgaisInvoiceCaller.Call<EgaisIncomingInvoice>(new object[] {
                        egaisInvoiceId}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Сохранение накладной
        /// </summary>
        /// <param name="egaisInvoice">Информация о накладной</param>
        public Task<EgaisInvoiceSaveResult> SaveEgaisIncomingInvoice(EgaisIncomingInvoice egaisInvoice, bool updateSupplierProducts, bool allowSupplierProductsUpdate, object asyncState, TimeSpan? requestTimeout = null) {
            // The three values are sent in registration order. asyncState and requestTimeout stay
            // outside the array.
            return this.saveEgaisIncomingInvoiceCaller.Call<EgaisInvoiceSaveResult>(new object[] {
                        egaisInvoice,
                        updateSupplierProducts,
                        allowSupplierProductsUpdate}, asyncState, requestTimeout);
        }
    }
}
