/*
 * Declares operations on organization and product entities: four take ICollection<Guid> ids and
 * return an int, two take ByValue-wrapped entities and return nothing, and one returns an
 * EgaisEntitiesUpdate from a revision number and an optional date. Each is offered as a call
 * object, as a callback pair and as a Task with asyncState and an optional requestTimeout.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Brarovo.Framework.Data;

namespace Brarovo.Data.V3
{
    public interface IEgaisEntitiesService
    {
        /// <summary>
        /// The four delete and undelete methods below share this shape: a collection of Guid ids
        /// in, an int out.
        /// </summary>
        IServiceMethodCall<int> DeleteEgaisOrganizationEntities(ICollection<Guid> ids);
        void DeleteEgaisOrganizationEntities(ICollection<Guid> ids, AsyncErrorHandler errorHandler, Action<int> resultHandler);
        Task<int> DeleteEgaisOrganizationEntities(ICollection<Guid> ids, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<int> DeleteEgaisProductEntities(ICollection<Guid> ids);
        void DeleteEgaisProductEntities(ICollection<Guid> ids, AsyncErrorHandler errorHandler, Action<int> resultHandler);
        Task<int> DeleteEgaisProductEntities(ICollection<Guid> ids, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// revisionFrom is a non-nullable int, so every call must supply a revision, while dateFrom
        /// may be null.
        /// </summary>
        IServiceMethodCall<EgaisEntitiesUpdate> GetEgaisEntitiesUpdate(int revisionFrom, DateTime? dateFrom);
        void GetEgaisEntitiesUpdate(int revisionFrom, DateTime? dateFrom, AsyncErrorHandler errorHandler, Action<EgaisEntitiesUpdate> resultHandler);
        Task<EgaisEntitiesUpdate> GetEgaisEntitiesUpdate(int revisionFrom, DateTime? dateFrom, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<int> UnDeleteEgaisOrganizationEntities(ICollection<Guid> ids);
        void UnDeleteEgaisOrganizationEntities(ICollection<Guid> ids, AsyncErrorHandler errorHandler, Action<int> resultHandler);
        Task<int> UnDeleteEgaisOrganizationEntities(ICollection<Guid> ids, Object asyncState, TimeSpan? requestTimeout = null);

        IServiceMethodCall<int> UnDeleteEgaisProductEntities(ICollection<Guid> ids);
        void UnDeleteEgaisProductEntities(ICollection<Guid> ids, AsyncErrorHandler errorHandler, Action<int> resultHandler);
        Task<int> UnDeleteEgaisProductEntities(ICollection<Guid> ids, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Takes a single ByValue-wrapped organization, whereas the product update takes a
        /// collection of them; neither returns a value.
        /// </summary>
        IServiceMethodCall<object> UpdateEgaisOrganizationEntity(ByValue<EgaisOrganizationEntity> newEntity);
        void UpdateEgaisOrganizationEntity(ByValue<EgaisOrganizationEntity> newEntity, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> UpdateEgaisOrganizationEntity(ByValue<EgaisOrganizationEntity> newEntity, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Named in the singular but takes an ICollection, so several products can go in one call.
        /// </summary>
        IServiceMethodCall<object> UpdateEgaisProductEntity(ICollection<ByValue<EgaisProductEntity>> newEntities);
        void UpdateEgaisProductEntity(ICollection<ByValue<EgaisProductEntity>> newEntities, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> UpdateEgaisProductEntity(ICollection<ByValue<EgaisProductEntity>> newEntities, Object asyncState, TimeSpan? requestTimeout = null);
    }
}
