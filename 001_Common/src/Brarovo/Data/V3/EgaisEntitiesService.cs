namespace Brarovo.Data.V3 {
    using System;
    using System.Threading.Tasks;
    using System.Collections;
    using System.Collections.Generic;
    using Brarovo.Framework.Common.XmlSerialization;
    using Brarovo.Framework.Common.XmlSerialization.DeserializationContexts;
    using Brarovo.Framework.Data;
    
    
    /// <summary>
    /// Сервис справочников ЕГАИС
    /// </summary>
    internal class EgaisEntitiesService : IEgaisEntitiesService {
        /// <summary>
        /// There is one caller per remote operation. The fields are readonly and built once in the
        /// constructor. The CreateCall, callback and Task overloads of an operation all share one
        /// caller, so an argument change here reaches every call style at once.
        /// </summary>
        private readonly RemoteMethodCaller deleteEgaisOrganizationEntitiesCaller;
        private readonly RemoteMethodCaller deleteEgaisProductEntitiesCaller;
        private readonly RemoteMethodCaller getEgaisEntitiesUpdateCaller;
        private readonly RemoteMethodCaller unDeleteEgaisOrganizationEntitiesCaller;
        private readonly RemoteMethodCaller unDeleteEgaisProductEntitiesCaller;
        private readonly RemoteMethodCaller updateEgaisOrganizationEntityCaller;
        private readonly RemoteMethodCaller updateEgaisProductEntityCaller;
        /// <summary>
        /// Each caller is bound by string literals to the remote service "EgaisEntitiesService" and
        /// an operation name. These strings are the only link to the server operation, so renaming
        /// a C# method here does not rename the remote call.
        /// </summary>
        internal EgaisEntitiesService() {
            this.deleteEgaisOrganizationEntitiesCaller = new RemoteMethodCaller("EgaisEntitiesService", "deleteEgaisOrganizationEntities");
            // The call methods below pass bare object arrays with no names. Each array position
            // therefore has to follow the order of the AddArg calls registered here for that
            // caller.
            this.deleteEgaisOrganizationEntitiesCaller.AddArg("ids", typeof(ICollection<Guid>));
            this.deleteEgaisProductEntitiesCaller = new RemoteMethodCaller("EgaisEntitiesService", "deleteEgaisProductEntities");
            this.deleteEgaisProductEntitiesCaller.AddArg("ids", typeof(ICollection<Guid>));
            this.getEgaisEntitiesUpdateCaller = new RemoteMethodCaller("EgaisEntitiesService", "getEgaisEntitiesUpdate");
            // revisionFrom goes first and dateFrom second. All three GetEgaisEntitiesUpdate
            // overloads build their arrays in this same order.
            this.getEgaisEntitiesUpdateCaller.AddArg("revisionFrom", typeof(int));
            // dateFrom is nullable, so a caller may pass only a revision bound. A null is placed
            // in the argument array unchanged.
            this.getEgaisEntitiesUpdateCaller.AddArg("dateFrom", typeof(Nullable<DateTime>));
            this.unDeleteEgaisOrganizationEntitiesCaller = new RemoteMethodCaller("EgaisEntitiesService", "unDeleteEgaisOrganizationEntities");
            this.unDeleteEgaisOrganizationEntitiesCaller.AddArg("ids", typeof(ICollection<Guid>));
            this.unDeleteEgaisProductEntitiesCaller = new RemoteMethodCaller("EgaisEntitiesService", "unDeleteEgaisProductEntities");
            this.unDeleteEgaisProductEntitiesCaller.AddArg("ids", typeof(ICollection<Guid>));
            this.updateEgaisOrganizationEntityCaller = new RemoteMethodCaller("EgaisEntitiesService", "updateEgaisOrganizationEntity");
            // The organization update registers a single ByValue-wrapped entity under "newEntity".
            this.updateEgaisOrganizationEntityCaller.AddArg("newEntity", typeof(ByValue<EgaisOrganizationEntity>));
            this.updateEgaisProductEntityCaller = new RemoteMethodCaller("EgaisEntitiesService", "updateEgaisProductEntity");
            // The product update registers a collection of ByValue entities under "newEntities". A
            // caller updating one product still has to wrap it in a collection.
            this.updateEgaisProductEntityCaller.AddArg("newEntities", typeof(ICollection<ByValue<EgaisProductEntity>>));
        }
        
        /// <summary>
        /// Удаление представлений накладных организаций ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которые необходимо удалить</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public IServiceMethodCall<int> DeleteEgaisOrganizationEntities(ICollection<Guid> ids) {
            // This returns a call object rather than a result. Its int result type must stay the
            // same as in the callback and Task overloads of this operation, since they share one
            // caller.
            return this.deleteEgaisOrganizationEntitiesCaller.CreateCall<int>(new object[] {
                        ids});
        }
        
        /// <summary>
        /// Удаление представлений наменклатуры ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которые необходимо удалить</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public IServiceMethodCall<int> DeleteEgaisProductEntities(ICollection<Guid> ids) {
            // The same ids-only shape as the organization delete, on its own caller and remote
            // operation name.
            return this.deleteEgaisProductEntitiesCaller.CreateCall<int>(new object[] {
                        ids});
        }
        
        /// <summary>
        /// Получение представлений ЕГАИС, измененных с указанной ревизии и даты (используется для синхронизации c Front/Back)
        /// </summary>
        /// <param name="revisionFrom">Ревизия для минимальной грани запроса. Объекты с ревизиями большими или равными этой будут включены в результат</param>
        /// <param name="dateFrom">Дата для минимальной грани запроса. Объекты с датой модификации больше указанной будут включены в результат</param>
        public IServiceMethodCall<EgaisEntitiesUpdate> GetEgaisEntitiesUpdate(int revisionFrom, Nullable<DateTime> dateFrom) {
            // revisionFrom is boxed as an int and dateFrom as a nullable DateTime. Their positions
            // match the AddArg order in the constructor.
            return this.getEgaisEntitiesUpdateCaller.CreateCall<EgaisEntitiesUpdate>(new object[] {
                        revisionFrom,
                        dateFrom});
        }
        
        /// <summary>
        /// Назначение удалённого атрибута представлениям накладных организаций ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которым необходимо назначить удалённый атрибут</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public IServiceMethodCall<int> UnDeleteEgaisOrganizationEntities(ICollection<Guid> ids) {
            // The undelete operations send the same single "ids" argument as the deletes and also
            // expect an int back.
            return this.unDeleteEgaisOrganizationEntitiesCaller.CreateCall<int>(new object[] {
                        ids});
        }
        
        /// <summary>
        /// Назначение удалённого атрибута представлениям наменклатуры ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которым необходимо назначить удалённый атрибут</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public IServiceMethodCall<int> UnDeleteEgaisProductEntities(ICollection<Guid> ids) {
            return this.unDeleteEgaisProductEntitiesCaller.CreateCall<int>(new object[] {
                        ids});
        }
        
        /// <summary>
        /// Обновляет запись представления накладной организация ЕГАИС
        /// </summary>
        /// <param name="newEntity">Значения, новой записи ЕГАИС</param>
        public IServiceMethodCall<object> UpdateEgaisOrganizationEntity(ByValue<EgaisOrganizationEntity> newEntity) {
            // The update operations return no value, so this overload is typed with object.
            return this.updateEgaisOrganizationEntityCaller.CreateCall<object>(new object[] {
                        newEntity});
        }
        
        /// <summary>
        /// Обновляет запись представления наменклатуры ЕГАИС
        /// </summary>
        /// <param name="newEntities">Значения новых записей представлений наменклатуры ЕГАИС</param>
        public IServiceMethodCall<object> UpdateEgaisProductEntity(ICollection<ByValue<EgaisProductEntity>> newEntities) {
            // The whole collection goes as one argument in position zero, not one argument per
            // entity.
            return this.updateEgaisProductEntityCaller.CreateCall<object>(new object[] {
                        newEntities});
        }
        
        /// <summary>
        /// Удаление представлений накладных организаций ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которые необходимо удалить</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public void DeleteEgaisOrganizationEntities(ICollection<Guid> ids, AsyncErrorHandler errorHandler, Action<int> resultHandler) {
            // The parameters arrive as errorHandler then resultHandler, but CallAsync receives
            // them as resultHandler then errorHandler. Keep this swap when editing. Every callback
            // overload in this class passes null as the fourth argument.
            this.deleteEgaisOrganizationEntitiesCaller.CallAsync<int>(new object[] {
                        ids}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Удаление представлений наменклатуры ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которые необходимо удалить</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public void DeleteEgaisProductEntities(ICollection<Guid> ids, AsyncErrorHandler errorHandler, Action<int> resultHandler) {
            // Handlers are passed result first, error second, as in the organization delete.
            this.deleteEgaisProductEntitiesCaller.CallAsync<int>(new object[] {
                        ids}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Получение представлений ЕГАИС, измененных с указанной ревизии и даты (используется для синхронизации c Front/Back)
        /// </summary>
        /// <param name="revisionFrom">Ревизия для минимальной грани запроса. Объекты с ревизиями большими или равными этой будут включены в результат</param>
        /// <param name="dateFrom">Дата для минимальной грани запроса. Объекты с датой модификации больше указанной будут включены в результат</param>
        public void GetEgaisEntitiesUpdate(int revisionFrom, Nullable<DateTime> dateFrom, AsyncErrorHandler errorHandler, Action<EgaisEntitiesUpdate> resultHandler) {
            // The two bounds keep their constructor order ahead of the handlers.
            this.getEgaisEntitiesUpdateCaller.CallAsync<EgaisEntitiesUpdate>(new object[] {
                        revisionFrom,
                        dateFrom}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Назначение удалённого атрибута представлениям накладных организаций ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которым необходимо назначить удалённый атрибут</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public void UnDeleteEgaisOrganizationEntities(ICollection<Guid> ids, AsyncErrorHandler errorHandler, Action<int> resultHandler) {
            // Handlers are passed result first, error second.
            this.unDeleteEgaisOrganizationEntitiesCaller.CallAsync<int>(new object[] {
                        ids}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Назначение удалённого атрибута представлениям наменклатуры ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которым необходимо назначить удалённый атрибут</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public void UnDeleteEgaisProductEntities(ICollection<Guid> ids, AsyncErrorHandler errorHandler, Action<int> resultHandler) {
            // Handlers are passed result first, error second.
            this.unDeleteEgaisProductEntitiesCaller.CallAsync<int>(new object[] {
                        ids}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Обновляет запись представления накладной организация ЕГАИС
        /// </summary>
        /// <param name="newEntity">Значения, новой записи ЕГАИС</param>
        public void UpdateEgaisOrganizationEntity(ByValue<EgaisOrganizationEntity> newEntity, AsyncErrorHandler errorHandler, Action resultHandler) {
            // The untyped CallAsync is used here because resultHandler is a plain Action that
            // receives no value.
            this.updateEgaisOrganizationEntityCaller.CallAsync(new object[] {
                        newEntity}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Обновляет запись представления наменклатуры ЕГАИС
        /// </summary>
        /// <param name="newEntities">Значения новых записей представлений наменклатуры ЕГАИС</param>
        public void UpdateEgaisProductEntity(ICollection<ByValue<EgaisProductEntity>> newEntities, AsyncErrorHandler errorHandler, Action resultHandler) {
            // The untyped CallAsync is used because the product update has no result value either.
            this.updateEgaisProductEntityCaller.CallAsync(new object[] {
                        newEntities}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Удаление представлений накладных организаций ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которые необходимо удалить</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public Task<int> DeleteEgaisOrganizationEntities(ICollection<Guid> ids, object asyncState, TimeSpan? requestTimeout = null) {
            // In the Task overload, asyncState and requestTimeout are forwarded as given. An
            // omitted timeout reaches the caller as null.
            return this.deleteEgaisOrganizationEntitiesCaller.Call<int>(new object[] {
                        ids}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Удаление представлений наменклатуры ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которые необходимо удалить</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public Task<int> DeleteEgaisProductEntities(ICollection<Guid> ids, object asyncState, TimeSpan? requestTimeout = null) {
            return this.deleteEgaisProductEntitiesCaller.Call<int>(new object[] {
                        ids}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Получение представлений ЕГАИС, измененных с указанной ревизии и даты (используется для синхронизации c Front/Back)
        /// </summary>
        /// <param name="revisionFrom">Ревизия для минимальной грани запроса. Объекты с ревизиями большими или равными этой будут включены в результат</param>
        /// <param name="dateFrom">Дата для минимальной грани запроса. Объекты с датой модификации больше указанной будут включены в результат</param>
        public Task<EgaisEntitiesUpdate> GetEgaisEntitiesUpdate(int revisionFrom, Nullable<DateTime> dateFrom, object asyncState, TimeSpan? requestTimeout = null) {
            // The two bounds come first; asyncState and requestTimeout follow outside the argument
            // array.
            return this.getEgaisEntitiesUpdateCaller.Call<EgaisEntitiesUpdate>(new object[] {
                        revisionFrom,
                        dateFrom}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Назначение удалённого атрибута представлениям накладных организаций ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которым необходимо назначить удалённый атрибут</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public Task<int> UnDeleteEgaisOrganizationEntities(ICollection<Guid> ids, object asyncState, TimeSpan? requestTimeout = null) {
            return this.unDeleteEgaisOrganizationEntitiesCaller.Call<int>(new object[] {
                        ids}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Назначение удалённого атрибута представлениям наменклатуры ЕГАИС
        /// </summary>
        /// <param name="ids">Коллекция идентификаторов объектов, которым необходимо назначить удалённый атрибут</param>
        /// <returns>Возвращает количество реально удаленных объектов</returns>
        public Task<int> UnDeleteEgaisProductEntities(ICollection<Guid> ids, object asyncState, TimeSpan? requestTimeout = null) {
            return this.unDeleteEgaisProductEntitiesCaller.Call<int>(new object[] {
                        ids}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Обновляет запись представления накладной организация ЕГАИС
        /// </summary>
        /// <param name="newEntity">Значения, новой записи ЕГАИС</param>
        public Task<object> UpdateEgaisOrganizationEntity(ByValue<EgaisOrganizationEntity> newEntity, object asyncState, TimeSpan? requestTimeout = null) {
            // The Task result is typed object because the operation returns no value.
            return this.updateEgaisOrganizationEntityCaller.Call<object>(new object[] {
                        newEntity}, asyncState, requestTimeout);
        }
        
        /// <summary>
        /// Обновляет запись представления наменклатуры ЕГАИС
        /// </summary>
        /// <param name="newEntities">Значения новых записей представлений наменклатуры ЕГАИС</param>
        public Task<object> UpdateEgaisProductEntity(ICollection<ByValue<EgaisProductEntity>> newEntities, object asyncState, TimeSpan? requestTimeout = null) {
            // The collection is sent as one argument, as in the other two overloads.
            return this.updateEgaisProductEntityCaller.Call<object>(new object[] {
                        newEntities}, asyncState, requestTimeout);
        }
    }
}
