/*
 * Exposes the remote "EventsService" operations as local C# methods, each in three calling styles:
 * a call object, a callback pair, and a Task. The constructor builds one RemoteMethodCaller per
 * remote operation, giving it the service name, the operation name and each argument's name and
 * type in order. Every public method then forwards its arguments to the matching caller. No public
 * method does more than that. Positions in the argument arrays must match the order of the AddArg
 * registrations, so the constructor and the three overload groups have to change together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Brarovo.Framework.Common.ServiceModel;
using Brarovo.Framework.Common.XmlSerialization;
using Brarovo.Framework.Common.Properties;
using Brarovo.Framework.Common.XmlSerialization.DeserializationContexts;
using Brarovo.Framework.Data;
using Brarovo.Common.Data;
using Brarovo.Common.DataServices;

namespace Brarovo.Data.V3
{
    /// <summary>
    /// Holds no mutable state of its own. Its only fields are the readonly callers set in the
    /// constructor, and every public method reads one of them. The internal constructor means
    /// instances are created only inside this assembly, while callers elsewhere see the
    /// IEventsService interface.
    /// </summary>
    internal class EventsService : IEventsService
    {
        /// <summary>
        /// Each caller field serves all three overloads of one remote operation: CreateCall,
        /// CallAsync with handlers, and Call returning a Task. A change to one field's registered
        /// arguments therefore affects all three styles at once.
        /// </summary>
        private readonly RemoteMethodCaller createExportedTo1CEventCaller;
        /// <summary>
        /// Bound to the remote operation "createExportedToKUTZUPEvent", which takes two arguments,
        /// the nullable flag and the comment, in that order.
        /// </summary>
        private readonly RemoteMethodCaller createExportedToKUTZUPEventCaller;
        private readonly RemoteMethodCaller createExportedToStoreHouseEventCaller;
        /// <summary>
        /// Bound to "fireGetConnectionCode". The remote side gets the AgentDevice object passed as
        /// the single argument, whatever the caller supplies.
        /// </summary>
        private readonly RemoteMethodCaller fireGetConnectionCodeCaller;
        private readonly RemoteMethodCaller getBanquetDeliveryDishesReportInfoCaller;
        private readonly RemoteMethodCaller getCloseEventBySessionIdCaller;
        private readonly RemoteMethodCaller getCloseSessionEventsCaller;
        /// <summary>
        /// Bound to "getEventsByRevision". Its one argument is a plain int, so unlike most other
        /// callers here it cannot receive null.
        /// </summary>
        private readonly RemoteMethodCaller getEventsByRevisionCaller;
        private readonly RemoteMethodCaller getItemSaleEventsCaller;
        private readonly RemoteMethodCaller getItemSaleEventsBySessionsCaller;
        /// <summary>
        /// This caller has the longest item-sale argument list. It is the sessionIds list, then the
        /// planned flag, then ignoreDeletionStatusForStornedDishes, and every overload must pass
        /// these three values in that order.
        /// </summary>
        private readonly RemoteMethodCaller getItemSaleEventsBySessionsExtendedCaller;
        private readonly RemoteMethodCaller getItemSaleEventsExtendedCaller;
        private readonly RemoteMethodCaller getOrderEventsCaller;
        private readonly RemoteMethodCaller getOrderPaymentAndTransactionsAndPayInOutEventsCaller;
        private readonly RemoteMethodCaller getOrderPaymentEventsCaller;
        /// <summary>
        /// Registers its session identifiers as ICollection&lt;Guid&gt;, where the neighbouring
        /// session-based callers use List&lt;Guid&gt;, matching this operation's own public
        /// parameter type.
        /// </summary>
        private readonly RemoteMethodCaller getOrderPaymentTransactionsCaller;
        private readonly RemoteMethodCaller getSessionFullReportCaller;
        private readonly RemoteMethodCaller getUserEventAttributesCaller;
        private readonly RemoteMethodCaller getUserEventGroupsCaller;
        private readonly RemoteMethodCaller getUserEventTypesCaller;
        /// <summary>
        /// Bound to "getUserEventsList", the caller with the most arguments here (six), used for
        /// the filtered event list query.
        /// </summary>
        private readonly RemoteMethodCaller getUserEventsListCaller;
        private readonly RemoteMethodCaller updateEventsJournalPresetsCaller;
        private readonly RemoteMethodCaller updateOrderPaymentTransactionsCaller;

        /// <summary>
        /// Every caller is fully configured before any public method can run, because all the work
        /// happens here and the fields are readonly. No caller is created lazily or replaced later,
        /// so each remote operation is described exactly once per instance.
        /// </summary>
        internal EventsService()
        {
            // The first string is the remote service name, shared by every caller in this class.
            // The second is the operation name, which keeps its lower-camel spelling even though
            // the C# methods use upper case. A typo in either string is not caught at compile
            // time.
            createExportedTo1CEventCaller = new RemoteMethodCaller("EventsService", "createExportedTo1CEvent");
            // AddArg records the argument's wire name and declared type. The order of AddArg calls
            // sets the order the positional values are later matched against.
            createExportedTo1CEventCaller.AddArg("path", typeof(string));
            createExportedToKUTZUPEventCaller = new RemoteMethodCaller("EventsService", "createExportedToKUTZUPEvent");
            // Nullable types such as bool? are registered as nullable, so null is a value the
            // remote call can receive for this argument.
            createExportedToKUTZUPEventCaller.AddArg("success", typeof(bool?));
            // Registered second, so in every overload below the comment must come after success in
            // the argument array. Swapping the two would pair values with the wrong names.
            createExportedToKUTZUPEventCaller.AddArg("comment", typeof(string));
            createExportedToStoreHouseEventCaller = new RemoteMethodCaller("EventsService", "createExportedToStoreHouseEvent");
            createExportedToStoreHouseEventCaller.AddArg("exportPath", typeof(string));
            fireGetConnectionCodeCaller = new RemoteMethodCaller("EventsService", "fireGetConnectionCode");
            // The type is given fully qualified, and it must be the same type as the public
            // method's parameter.
            fireGetConnectionCodeCaller.AddArg("device", typeof(Brarovo.Data.V3.AgentDevice));
            getBanquetDeliveryDishesReportInfoCaller = new RemoteMethodCaller("EventsService", "getBanquetDeliveryDishesReportInfo");
            // Collection arguments are registered with their concrete generic type, List<Guid>
            // here. A list with zero identifiers is still a valid list argument as far as this
            // class is concerned, and no check is made locally.
            getBanquetDeliveryDishesReportInfoCaller.AddArg("orderIds", typeof(System.Collections.Generic.List<System.Guid>));
            getCloseEventBySessionIdCaller = new RemoteMethodCaller("EventsService", "getCloseEventBySessionId");
            // Registered as Guid?, matching the nullable parameter of GetCloseEventBySessionId, so
            // a missing session can be passed as null.
            getCloseEventBySessionIdCaller.AddArg("session", typeof(System.Guid?));
            getCloseSessionEventsCaller = new RemoteMethodCaller("EventsService", "getCloseSessionEvents");
            // The date range is two nullable DateTime values registered before the group and
            // department collections. All four positions must match the array built in
            // GetCloseSessionEvents and its two sibling overloads.
            getCloseSessionEventsCaller.AddArg("fromDate", typeof(System.DateTime?));
            getCloseSessionEventsCaller.AddArg("toDate", typeof(System.DateTime?));
            // Groups and departments are registered as ICollection interfaces rather than concrete
            // lists, mirroring the public signature.
            getCloseSessionEventsCaller.AddArg("groups", typeof(System.Collections.Generic.ICollection<Brarovo.Data.V3.Group>));
            getCloseSessionEventsCaller.AddArg("departments", typeof(System.Collections.Generic.ICollection<Brarovo.Data.V3.DepartmentEntity>));
            getEventsByRevisionCaller = new RemoteMethodCaller("EventsService", "getEventsByRevision");
            // A non-nullable int. An omitted or null value cannot come through the typed public
            // methods, because their parameter is a plain int.
            getEventsByRevisionCaller.AddArg("fromRevision", typeof(int));
            getItemSaleEventsCaller = new RemoteMethodCaller("EventsService", "getItemSaleEvents");
            getItemSaleEventsCaller.AddArg("orderIds", typeof(System.Collections.Generic.List<System.Guid>));
            getItemSaleEventsBySessionsCaller = new RemoteMethodCaller("EventsService", "getItemSaleEventsBySessions");
            getItemSaleEventsBySessionsCaller.AddArg("sessionIds", typeof(System.Collections.Generic.List<System.Guid>));
            // The planned flag is registered after sessionIds in this caller and in each of the
            // other session-based callers that take it, and the public overloads all pass it
            // second.
            getItemSaleEventsBySessionsCaller.AddArg("planned", typeof(bool));
            getItemSaleEventsBySessionsExtendedCaller = new RemoteMethodCaller("EventsService", "getItemSaleEventsBySessionsExtended");
            getItemSaleEventsBySessionsExtendedCaller.AddArg("sessionIds", typeof(System.Collections.Generic.List<System.Guid>));
            getItemSaleEventsBySessionsExtendedCaller.AddArg("planned", typeof(bool));
            // Third position. The non-extended item-sale callers register no such argument, so the
            // extended and non-extended callers must stay separate rather than share one caller.
            getItemSaleEventsBySessionsExtendedCaller.AddArg("ignoreDeletionStatusForStornedDishes", typeof(bool));
            getItemSaleEventsExtendedCaller = new RemoteMethodCaller("EventsService", "getItemSaleEventsExtended");
            getItemSaleEventsExtendedCaller.AddArg("orderIds", typeof(System.Collections.Generic.List<System.Guid>));
            getItemSaleEventsExtendedCaller.AddArg("ignoreDeletionStatusForStornedDishes", typeof(bool));
            getOrderEventsCaller = new RemoteMethodCaller("EventsService", "getOrderEvents");
            getOrderEventsCaller.AddArg("orderIds", typeof(System.Collections.Generic.List<System.Guid>));
            getOrderPaymentAndTransactionsAndPayInOutEventsCaller = new RemoteMethodCaller("EventsService", "getOrderPaymentAndTransactionsAndPayInOutEvents");
            getOrderPaymentAndTransactionsAndPayInOutEventsCaller.AddArg("sessionIds", typeof(System.Collections.Generic.List<System.Guid>));
            getOrderPaymentAndTransactionsAndPayInOutEventsCaller.AddArg("planned", typeof(bool));
            getOrderPaymentEventsCaller = new RemoteMethodCaller("EventsService", "getOrderPaymentEvents");
            getOrderPaymentEventsCaller.AddArg("sessionIds", typeof(System.Collections.Generic.List<System.Guid>));
            getOrderPaymentEventsCaller.AddArg("planned", typeof(bool));
            getOrderPaymentTransactionsCaller = new RemoteMethodCaller("EventsService", "getOrderPaymentTransactions");
            // Registered as ICollection<Guid> to match GetOrderPaymentTransactions, whose
            // parameter is an ICollection rather than the List used by the other session-based
            // queries.
            getOrderPaymentTransactionsCaller.AddArg("sessionIds", typeof(System.Collections.Generic.ICollection<System.Guid>));
            getOrderPaymentTransactionsCaller.AddArg("planned", typeof(bool));
            getSessionFullReportCaller = new RemoteMethodCaller("EventsService", "getSessionFullReport");
            getSessionFullReportCaller.AddArg("sessionId", typeof(System.Guid?));
            // Starting here, three callers register no arguments at all. Their overloads pass
            // empty arrays, and a CreateCall with no values, which fits a zero-length argument
            // list.
            getUserEventAttributesCaller = new RemoteMethodCaller("EventsService", "getUserEventAttributes");
            getUserEventGroupsCaller = new RemoteMethodCaller("EventsService", "getUserEventGroups");
            getUserEventTypesCaller = new RemoteMethodCaller("EventsService", "getUserEventTypes");
            getUserEventsListCaller = new RemoteMethodCaller("EventsService", "getUserEventsList");
            // fromTime and toTime are the first two of six arguments for the user event list. Both
            // are nullable, so either end of the range may be left open by passing null.
            getUserEventsListCaller.AddArg("fromTime", typeof(System.DateTime?));
            getUserEventsListCaller.AddArg("toTime", typeof(System.DateTime?));
            getUserEventsListCaller.AddArg("departments", typeof(System.Collections.Generic.HashSet<Brarovo.Data.V3.DepartmentEntity>));
            getUserEventsListCaller.AddArg("eventTypes", typeof(System.Collections.Generic.HashSet<string>));
            // The severity is an enum value, not nullable, so the typed methods require a value
            // for it.
            getUserEventsListCaller.AddArg("eventSeverity", typeof(Brarovo.Data.V3.UserEventSeverity));
            // The last of the six user-event arguments, a dictionary from string keys to untyped
            // values. Its contents are forwarded as-is, and nothing in this class checks the keys
            // or value types.
            getUserEventsListCaller.AddArg("fieldValues", typeof(System.Collections.Generic.Dictionary<string, object>));
            updateEventsJournalPresetsCaller = new RemoteMethodCaller("EventsService", "updateEventsJournalPresets");
            // The presets are wrapped in ByValue before being sent. The registered type must match
            // that wrapper exactly, because the public parameter also uses
            // ByValue<EventsJournalPreset>.
            updateEventsJournalPresetsCaller.AddArg("presetsList", typeof(System.Collections.Generic.List<Brarovo.Framework.Data.ByValue<Brarovo.Data.V3.EventsJournalPreset>>));
            updateOrderPaymentTransactionsCaller = new RemoteMethodCaller("EventsService", "updateOrderPaymentTransactions");
            // Registered as an ICollection of OrderPaymentTransaction, the same element type that
            // GetOrderPaymentTransactions returns inside its dictionary values.
            updateOrderPaymentTransactionsCaller.AddArg("paymentTransactions", typeof(System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction>));
        }

        #region Web service calls
    
        /// <summary>
        /// The methods in this region return a call object from CreateCall instead of running
        /// anything themselves. Operations with no meaningful result use object as the result type.
        /// Arguments are passed as separate values in the same order as the AddArg registrations.
        /// </summary>
        public IServiceMethodCall<object> CreateExportedTo1CEvent(string path)
        {
            return createExportedTo1CEventCaller.CreateCall<object>(path);
        }
    
        /// <summary>
        /// success and comment are passed in the order they were registered. Reordering the
        /// parameters here without changing the constructor would silently send each value under
        /// the other's name.
        /// </summary>
        public IServiceMethodCall<object> CreateExportedToKUTZUPEvent(bool? success, string comment)
        {
            return createExportedToKUTZUPEventCaller.CreateCall<object>(success, comment);
        }
    
        public IServiceMethodCall<object> CreateExportedToStoreHouseEvent(string exportPath)
        {
            return createExportedToStoreHouseEventCaller.CreateCall<object>(exportPath);
        }
    
        /// <summary>
        /// Returns a call object typed as object, like the other operations whose callback
        /// overloads take a parameterless System.Action.
        /// </summary>
        public IServiceMethodCall<object> FireGetConnectionCode(Brarovo.Data.V3.AgentDevice device)
        {
            return fireGetConnectionCodeCaller.CreateCall<object>(device);
        }
    
        /// <summary>
        /// The generic argument of CreateCall sets the result type, here
        /// BanquetDeliveryDishesReportInfo. It must agree with the Action&lt;T&gt; and
        /// Task&lt;T&gt; types used by the other two overloads of this operation.
        /// </summary>
        public IServiceMethodCall<Brarovo.Data.V3.BanquetDeliveryDishesReportInfo> GetBanquetDeliveryDishesReportInfo(System.Collections.Generic.List<System.Guid> orderIds)
        {
            return getBanquetDeliveryDishesReportInfoCaller.CreateCall<Brarovo.Data.V3.BanquetDeliveryDishesReportInfo>(orderIds);
        }
    
        public IServiceMethodCall<Brarovo.Data.V3.CloseSessionEvent> GetCloseEventBySessionId(System.Guid? session)
        {
            return getCloseEventBySessionIdCaller.CreateCall<Brarovo.Data.V3.CloseSessionEvent>(session);
        }
    
        /// <summary>
        /// Forwards four arguments in registration order: fromDate, toDate, groups, departments.
        /// For example, a call with both dates null passes two nulls followed by the two
        /// collections.
        /// </summary>
        public IServiceMethodCall<System.Collections.Generic.List<Brarovo.Data.V3.CloseSessionEvent>> GetCloseSessionEvents(System.DateTime? fromDate, System.DateTime? toDate, System.Collections.Generic.ICollection<Brarovo.Data.V3.Group> groups, System.Collections.Generic.ICollection<Brarovo.Data.V3.DepartmentEntity> departments)
        {
            return getCloseSessionEventsCaller.CreateCall<System.Collections.Generic.List<Brarovo.Data.V3.CloseSessionEvent>>(fromDate, toDate, groups, departments);
        }
    
        /// <summary>
        /// The single int argument is boxed into the call, and the result is typed as a list of
        /// UserEvent, the same type GetUserEventsList returns.
        /// </summary>
        public IServiceMethodCall<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>> GetEventsByRevision(int fromRevision)
        {
            return getEventsByRevisionCaller.CreateCall<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>>(fromRevision);
        }
    
        public IServiceMethodCall<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> GetItemSaleEvents(System.Collections.Generic.List<System.Guid> orderIds)
        {
            return getItemSaleEventsCaller.CreateCall<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>>(orderIds);
        }
    
        /// <summary>
        /// Passes sessionIds and then the planned flag, in the order
        /// GetItemSaleEventsBySessionsCaller registered them.
        /// </summary>
        public IServiceMethodCall<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> GetItemSaleEventsBySessions(System.Collections.Generic.List<System.Guid> sessionIds, bool planned)
        {
            return getItemSaleEventsBySessionsCaller.CreateCall<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>>(sessionIds, planned);
        }
    
        /// <summary>
        /// Three arguments in registration order: sessionIds, planned,
        /// ignoreDeletionStatusForStornedDishes. Each is a positional value, so two adjacent bool
        /// parameters swapped at a call site would not be caught by the compiler.
        /// </summary>
        public IServiceMethodCall<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> GetItemSaleEventsBySessionsExtended(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, bool ignoreDeletionStatusForStornedDishes)
        {
            return getItemSaleEventsBySessionsExtendedCaller.CreateCall<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>>(sessionIds, planned, ignoreDeletionStatusForStornedDishes);
        }
    
        public IServiceMethodCall<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> GetItemSaleEventsExtended(System.Collections.Generic.List<System.Guid> orderIds, bool ignoreDeletionStatusForStornedDishes)
        {
            return getItemSaleEventsExtendedCaller.CreateCall<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>>(orderIds, ignoreDeletionStatusForStornedDishes);
        }
    
        /// <summary>
        /// Returns OrderAndSessionDto rather than a list, the same result type as
        /// GetOrderPaymentAndTransactionsAndPayInOutEvents even though the two take different
        /// identifier kinds.
        /// </summary>
        public IServiceMethodCall<Brarovo.Data.V3.OrderAndSessionDto> GetOrderEvents(System.Collections.Generic.List<System.Guid> orderIds)
        {
            return getOrderEventsCaller.CreateCall<Brarovo.Data.V3.OrderAndSessionDto>(orderIds);
        }
    
        public IServiceMethodCall<Brarovo.Data.V3.OrderAndSessionDto> GetOrderPaymentAndTransactionsAndPayInOutEvents(System.Collections.Generic.List<System.Guid> sessionIds, bool planned)
        {
            return getOrderPaymentAndTransactionsAndPayInOutEventsCaller.CreateCall<Brarovo.Data.V3.OrderAndSessionDto>(sessionIds, planned);
        }
    
        public IServiceMethodCall<System.Collections.Generic.List<Brarovo.Data.V3.OrderPaymentEvent>> GetOrderPaymentEvents(System.Collections.Generic.List<System.Guid> sessionIds, bool planned)
        {
            return getOrderPaymentEventsCaller.CreateCall<System.Collections.Generic.List<Brarovo.Data.V3.OrderPaymentEvent>>(sessionIds, planned);
        }
    
        /// <summary>
        /// The result is a dictionary keyed by Guid whose values are collections of transactions.
        /// The nested generic type must be written identically here, in the Action of the callback
        /// overload and in the Task overload.
        /// </summary>
        public IServiceMethodCall<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction>>> GetOrderPaymentTransactions(System.Collections.Generic.ICollection<System.Guid> sessionIds, bool planned)
        {
            return getOrderPaymentTransactionsCaller.CreateCall<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction>>>(sessionIds, planned);
        }
    
        public IServiceMethodCall<Brarovo.Data.V3.SessionFullReport> GetSessionFullReport(System.Guid? sessionId)
        {
            return getSessionFullReportCaller.CreateCall<Brarovo.Data.V3.SessionFullReport>(sessionId);
        }
    
        /// <summary>
        /// Calls CreateCall with no values, which matches a caller that registered no arguments.
        /// </summary>
        public IServiceMethodCall<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventAttributeMetadata>> GetUserEventAttributes()
        {
            return getUserEventAttributesCaller.CreateCall<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventAttributeMetadata>>();
        }
    
        public IServiceMethodCall<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventGroupMetadata>> GetUserEventGroups()
        {
            return getUserEventGroupsCaller.CreateCall<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventGroupMetadata>>();
        }
    
        public IServiceMethodCall<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventTypeMetadata>> GetUserEventTypes()
        {
            return getUserEventTypesCaller.CreateCall<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventTypeMetadata>>();
        }
    
        /// <summary>
        /// Passes all six user-event filters positionally: fromTime, toTime, departments,
        /// eventTypes, eventSeverity, fieldValues. This is the same order as the six AddArg calls
        /// in the constructor and the two arrays built further down.
        /// </summary>
        public IServiceMethodCall<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>> GetUserEventsList(System.DateTime? fromTime, System.DateTime? toTime, System.Collections.Generic.HashSet<Brarovo.Data.V3.DepartmentEntity> departments, System.Collections.Generic.HashSet<string> eventTypes, Brarovo.Data.V3.UserEventSeverity eventSeverity, System.Collections.Generic.Dictionary<string, object> fieldValues)
        {
            return getUserEventsListCaller.CreateCall<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>>(fromTime, toTime, departments, eventTypes, eventSeverity, fieldValues);
        }
    
        /// <summary>
        /// An update operation with result type object. The presets list, ByValue wrapper included,
        /// is handed to the caller unchanged.
        /// </summary>
        public IServiceMethodCall<object> UpdateEventsJournalPresets(System.Collections.Generic.List<Brarovo.Framework.Data.ByValue<Brarovo.Data.V3.EventsJournalPreset>> presetsList)
        {
            return updateEventsJournalPresetsCaller.CreateCall<object>(presetsList);
        }
    
        /// <summary>
        /// Sends the transaction collection as the single argument. Null or empty collections are
        /// not checked here, and whatever is passed goes straight to the caller.
        /// </summary>
        public IServiceMethodCall<object> UpdateOrderPaymentTransactions(System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction> paymentTransactions)
        {
            return updateOrderPaymentTransactionsCaller.CreateCall<object>(paymentTransactions);
        }
        
        #endregion

        #region Async versions
    
        /// <summary>
        /// The callback overloads return nothing and hand the work to CallAsync. Note the order:
        /// the public signature takes errorHandler before resultHandler, but CallAsync receives
        /// resultHandler first and errorHandler second. Any new overload must keep that swap.
        /// </summary>
        public void CreateExportedTo1CEvent(string path, AsyncErrorHandler errorHandler, System.Action resultHandler)
        {
            // Arguments are packed into an object array whose positions follow the AddArg order. A
            // missing or extra element would not be caught at compile time.
            createExportedTo1CEventCaller.CallAsync(new object[] {path}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// The array holds success then comment. The nullable bool is boxed, so a null success
        /// becomes a null element in the array.
        /// </summary>
        public void CreateExportedToKUTZUPEvent(bool? success, string comment, AsyncErrorHandler errorHandler, System.Action resultHandler)
        {
            createExportedToKUTZUPEventCaller.CallAsync(new object[] {success, comment}, resultHandler, errorHandler);
        }
    
        public void CreateExportedToStoreHouseEvent(string exportPath, AsyncErrorHandler errorHandler, System.Action resultHandler)
        {
            createExportedToStoreHouseEventCaller.CallAsync(new object[] {exportPath}, resultHandler, errorHandler);
        }
    
        public void FireGetConnectionCode(Brarovo.Data.V3.AgentDevice device, AsyncErrorHandler errorHandler, System.Action resultHandler)
        {
            fireGetConnectionCodeCaller.CallAsync(new object[] {device}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// Operations with a result take an Action&lt;T&gt;, where T is the same type used by
        /// CreateCall and Call for this operation. Here that is BanquetDeliveryDishesReportInfo.
        /// </summary>
        public void GetBanquetDeliveryDishesReportInfo(System.Collections.Generic.List<System.Guid> orderIds, AsyncErrorHandler errorHandler, System.Action<Brarovo.Data.V3.BanquetDeliveryDishesReportInfo> resultHandler)
        {
            getBanquetDeliveryDishesReportInfoCaller.CallAsync(new object[] {orderIds}, resultHandler, errorHandler);
        }
    
        public void GetCloseEventBySessionId(System.Guid? session, AsyncErrorHandler errorHandler, System.Action<Brarovo.Data.V3.CloseSessionEvent> resultHandler)
        {
            getCloseEventBySessionIdCaller.CallAsync(new object[] {session}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// Builds a four-element array in the same order as the constructor registration. For
        /// example, fromDate null and toDate set gives the array {null, toDate, groups,
        /// departments}.
        /// </summary>
        public void GetCloseSessionEvents(System.DateTime? fromDate, System.DateTime? toDate, System.Collections.Generic.ICollection<Brarovo.Data.V3.Group> groups, System.Collections.Generic.ICollection<Brarovo.Data.V3.DepartmentEntity> departments, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.List<Brarovo.Data.V3.CloseSessionEvent>> resultHandler)
        {
            getCloseSessionEventsCaller.CallAsync(new object[] {fromDate, toDate, groups, departments}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// fromRevision is boxed into the array as its int value.
        /// </summary>
        public void GetEventsByRevision(int fromRevision, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>> resultHandler)
        {
            getEventsByRevisionCaller.CallAsync(new object[] {fromRevision}, resultHandler, errorHandler);
        }
    
        public void GetItemSaleEvents(System.Collections.Generic.List<System.Guid> orderIds, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> resultHandler)
        {
            getItemSaleEventsCaller.CallAsync(new object[] {orderIds}, resultHandler, errorHandler);
        }
    
        public void GetItemSaleEventsBySessions(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> resultHandler)
        {
            getItemSaleEventsBySessionsCaller.CallAsync(new object[] {sessionIds, planned}, resultHandler, errorHandler);
        }
    
        public void GetItemSaleEventsBySessionsExtended(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, bool ignoreDeletionStatusForStornedDishes, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> resultHandler)
        {
            getItemSaleEventsBySessionsExtendedCaller.CallAsync(new object[] {sessionIds, planned, ignoreDeletionStatusForStornedDishes}, resultHandler, errorHandler);
        }
    
        public void GetItemSaleEventsExtended(System.Collections.Generic.List<System.Guid> orderIds, bool ignoreDeletionStatusForStornedDishes, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> resultHandler)
        {
            getItemSaleEventsExtendedCaller.CallAsync(new object[] {orderIds, ignoreDeletionStatusForStornedDishes}, resultHandler, errorHandler);
        }
    
        public void GetOrderEvents(System.Collections.Generic.List<System.Guid> orderIds, AsyncErrorHandler errorHandler, System.Action<Brarovo.Data.V3.OrderAndSessionDto> resultHandler)
        {
            getOrderEventsCaller.CallAsync(new object[] {orderIds}, resultHandler, errorHandler);
        }
    
        public void GetOrderPaymentAndTransactionsAndPayInOutEvents(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, AsyncErrorHandler errorHandler, System.Action<Brarovo.Data.V3.OrderAndSessionDto> resultHandler)
        {
            getOrderPaymentAndTransactionsAndPayInOutEventsCaller.CallAsync(new object[] {sessionIds, planned}, resultHandler, errorHandler);
        }
    
        public void GetOrderPaymentEvents(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.List<Brarovo.Data.V3.OrderPaymentEvent>> resultHandler)
        {
            getOrderPaymentEventsCaller.CallAsync(new object[] {sessionIds, planned}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// The callback receives the same Guid-keyed dictionary of transaction collections that the
        /// other two overloads of this operation produce.
        /// </summary>
        public void GetOrderPaymentTransactions(System.Collections.Generic.ICollection<System.Guid> sessionIds, bool planned, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction>>> resultHandler)
        {
            getOrderPaymentTransactionsCaller.CallAsync(new object[] {sessionIds, planned}, resultHandler, errorHandler);
        }
    
        public void GetSessionFullReport(System.Guid? sessionId, AsyncErrorHandler errorHandler, System.Action<Brarovo.Data.V3.SessionFullReport> resultHandler)
        {
            getSessionFullReportCaller.CallAsync(new object[] {sessionId}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// Parameterless operations still pass an explicit empty array, so CallAsync gets a
        /// zero-length argument list that matches a caller with no registered arguments.
        /// </summary>
        public void GetUserEventAttributes(AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventAttributeMetadata>> resultHandler)
        {
            getUserEventAttributesCaller.CallAsync(new object[] {}, resultHandler, errorHandler);
        }
    
        public void GetUserEventGroups(AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventGroupMetadata>> resultHandler)
        {
            getUserEventGroupsCaller.CallAsync(new object[] {}, resultHandler, errorHandler);
        }
    
        public void GetUserEventTypes(AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventTypeMetadata>> resultHandler)
        {
            getUserEventTypesCaller.CallAsync(new object[] {}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// Packs the six filter values into an array in registration order. The enum severity is
        /// boxed, and the dictionary is placed last, matching its AddArg position.
        /// </summary>
        public void GetUserEventsList(System.DateTime? fromTime, System.DateTime? toTime, System.Collections.Generic.HashSet<Brarovo.Data.V3.DepartmentEntity> departments, System.Collections.Generic.HashSet<string> eventTypes, Brarovo.Data.V3.UserEventSeverity eventSeverity, System.Collections.Generic.Dictionary<string, object> fieldValues, AsyncErrorHandler errorHandler, System.Action<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>> resultHandler)
        {
            getUserEventsListCaller.CallAsync(new object[] {fromTime, toTime, departments, eventTypes, eventSeverity, fieldValues}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// Update operations with no result take a plain System.Action, the same shape as the
        /// create and fire operations above.
        /// </summary>
        public void UpdateEventsJournalPresets(System.Collections.Generic.List<Brarovo.Framework.Data.ByValue<Brarovo.Data.V3.EventsJournalPreset>> presetsList, AsyncErrorHandler errorHandler, System.Action resultHandler)
        {
            updateEventsJournalPresetsCaller.CallAsync(new object[] {presetsList}, resultHandler, errorHandler);
        }
    
        /// <summary>
        /// The last callback overload. Like the others it passes resultHandler before errorHandler,
        /// the reverse of its own parameter order.
        /// </summary>
        public void UpdateOrderPaymentTransactions(System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction> paymentTransactions, AsyncErrorHandler errorHandler, System.Action resultHandler)
        {
            updateOrderPaymentTransactionsCaller.CallAsync(new object[] {paymentTransactions}, resultHandler, errorHandler);
        }
        #endregion

        #region Task async versions
    
        /// <summary>
        /// The Task overloads pass the argument array together with asyncState and requestTimeout
        /// to Call&lt;T&gt;. requestTimeout defaults to null when omitted, and both values are
        /// forwarded unchanged. The Task result type matches the CreateCall type of the same
        /// operation.
        /// </summary>
        public Task<object> CreateExportedTo1CEvent(string path, object asyncState, TimeSpan? requestTimeout = null)
        {
            // The same one-element array as the callback overload, so both styles reach the remote
            // operation with identical arguments.
            return createExportedTo1CEventCaller.Call<object>(new object[] {path}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// success and comment fill the array in registration order, followed by the call's own
        /// asyncState and requestTimeout values.
        /// </summary>
        public Task<object> CreateExportedToKUTZUPEvent(bool? success, string comment, object asyncState, TimeSpan? requestTimeout = null)
        {
            return createExportedToKUTZUPEventCaller.Call<object>(new object[] {success, comment}, asyncState, requestTimeout);
        }
    
        public Task<object> CreateExportedToStoreHouseEvent(string exportPath, object asyncState, TimeSpan? requestTimeout = null)
        {
            return createExportedToStoreHouseEventCaller.Call<object>(new object[] {exportPath}, asyncState, requestTimeout);
        }
    
        public Task<object> FireGetConnectionCode(Brarovo.Data.V3.AgentDevice device, object asyncState, TimeSpan? requestTimeout = null)
        {
            return fireGetConnectionCodeCaller.Call<object>(new object[] {device}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// A typed Task result. The generic argument passed to Call must stay aligned with the
        /// declared return type.
        /// </summary>
        public Task<Brarovo.Data.V3.BanquetDeliveryDishesReportInfo> GetBanquetDeliveryDishesReportInfo(System.Collections.Generic.List<System.Guid> orderIds, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getBanquetDeliveryDishesReportInfoCaller.Call<Brarovo.Data.V3.BanquetDeliveryDishesReportInfo>(new object[] {orderIds}, asyncState, requestTimeout);
        }
    
        public Task<Brarovo.Data.V3.CloseSessionEvent> GetCloseEventBySessionId(System.Guid? session, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getCloseEventBySessionIdCaller.Call<Brarovo.Data.V3.CloseSessionEvent>(new object[] {session}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// The four query arguments go in the array, and asyncState and requestTimeout stay outside
        /// it. Only the array positions are matched against the registered argument names.
        /// </summary>
        public Task<System.Collections.Generic.List<Brarovo.Data.V3.CloseSessionEvent>> GetCloseSessionEvents(System.DateTime? fromDate, System.DateTime? toDate, System.Collections.Generic.ICollection<Brarovo.Data.V3.Group> groups, System.Collections.Generic.ICollection<Brarovo.Data.V3.DepartmentEntity> departments, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getCloseSessionEventsCaller.Call<System.Collections.Generic.List<Brarovo.Data.V3.CloseSessionEvent>>(new object[] {fromDate, toDate, groups, departments}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// The int revision is boxed into the array, and the Task resolves to a list of UserEvent.
        /// </summary>
        public Task<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>> GetEventsByRevision(int fromRevision, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getEventsByRevisionCaller.Call<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>>(new object[] {fromRevision}, asyncState, requestTimeout);
        }
    
        public Task<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> GetItemSaleEvents(System.Collections.Generic.List<System.Guid> orderIds, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getItemSaleEventsCaller.Call<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>>(new object[] {orderIds}, asyncState, requestTimeout);
        }
    
        public Task<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> GetItemSaleEventsBySessions(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getItemSaleEventsBySessionsCaller.Call<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>>(new object[] {sessionIds, planned}, asyncState, requestTimeout);
        }
    
        public Task<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> GetItemSaleEventsBySessionsExtended(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, bool ignoreDeletionStatusForStornedDishes, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getItemSaleEventsBySessionsExtendedCaller.Call<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>>(new object[] {sessionIds, planned, ignoreDeletionStatusForStornedDishes}, asyncState, requestTimeout);
        }
    
        public Task<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>> GetItemSaleEventsExtended(System.Collections.Generic.List<System.Guid> orderIds, bool ignoreDeletionStatusForStornedDishes, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getItemSaleEventsExtendedCaller.Call<System.Collections.Generic.List<Brarovo.Data.V3.ItemSaleEvent>>(new object[] {orderIds, ignoreDeletionStatusForStornedDishes}, asyncState, requestTimeout);
        }
    
        public Task<Brarovo.Data.V3.OrderAndSessionDto> GetOrderEvents(System.Collections.Generic.List<System.Guid> orderIds, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getOrderEventsCaller.Call<Brarovo.Data.V3.OrderAndSessionDto>(new object[] {orderIds}, asyncState, requestTimeout);
        }
    
        public Task<Brarovo.Data.V3.OrderAndSessionDto> GetOrderPaymentAndTransactionsAndPayInOutEvents(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getOrderPaymentAndTransactionsAndPayInOutEventsCaller.Call<Brarovo.Data.V3.OrderAndSessionDto>(new object[] {sessionIds, planned}, asyncState, requestTimeout);
        }
    
        public Task<System.Collections.Generic.List<Brarovo.Data.V3.OrderPaymentEvent>> GetOrderPaymentEvents(System.Collections.Generic.List<System.Guid> sessionIds, bool planned, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getOrderPaymentEventsCaller.Call<System.Collections.Generic.List<Brarovo.Data.V3.OrderPaymentEvent>>(new object[] {sessionIds, planned}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// Returns a Task of the Guid-keyed dictionary of transaction collections. This is the same
        /// nested type as the call-object and callback overloads of this operation.
        /// </summary>
        public Task<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction>>> GetOrderPaymentTransactions(System.Collections.Generic.ICollection<System.Guid> sessionIds, bool planned, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getOrderPaymentTransactionsCaller.Call<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction>>>(new object[] {sessionIds, planned}, asyncState, requestTimeout);
        }
    
        public Task<Brarovo.Data.V3.SessionFullReport> GetSessionFullReport(System.Guid? sessionId, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getSessionFullReportCaller.Call<Brarovo.Data.V3.SessionFullReport>(new object[] {sessionId}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// Passes an empty argument array along with the state and optional timeout, matching the
        /// caller that registered no arguments.
        /// </summary>
        public Task<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventAttributeMetadata>> GetUserEventAttributes(object asyncState, TimeSpan? requestTimeout = null)
        {
            return getUserEventAttributesCaller.Call<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventAttributeMetadata>>(new object[] {}, asyncState, requestTimeout);
        }
    
        public Task<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventGroupMetadata>> GetUserEventGroups(object asyncState, TimeSpan? requestTimeout = null)
        {
            return getUserEventGroupsCaller.Call<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventGroupMetadata>>(new object[] {}, asyncState, requestTimeout);
        }
    
        public Task<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventTypeMetadata>> GetUserEventTypes(object asyncState, TimeSpan? requestTimeout = null)
        {
            return getUserEventTypesCaller.Call<System.Collections.Generic.ICollection<Brarovo.Data.V3.EventTypeMetadata>>(new object[] {}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// Six filter values in registration order, then asyncState and the optional
        /// requestTimeout. Adding a filter means changing this array, the callback array, the
        /// CreateCall argument list and the constructor registration together.
        /// </summary>
        public Task<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>> GetUserEventsList(System.DateTime? fromTime, System.DateTime? toTime, System.Collections.Generic.HashSet<Brarovo.Data.V3.DepartmentEntity> departments, System.Collections.Generic.HashSet<string> eventTypes, Brarovo.Data.V3.UserEventSeverity eventSeverity, System.Collections.Generic.Dictionary<string, object> fieldValues, object asyncState, TimeSpan? requestTimeout = null)
        {
            return getUserEventsListCaller.Call<System.Collections.Generic.List<Brarovo.Data.V3.UserEvent>>(new object[] {fromTime, toTime, departments, eventTypes, eventSeverity, fieldValues}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// Update operations return Task&lt;object&gt;, mirroring the object result type used by
        /// their CreateCall overload.
        /// </summary>
        public Task<object> UpdateEventsJournalPresets(System.Collections.Generic.List<Brarovo.Framework.Data.ByValue<Brarovo.Data.V3.EventsJournalPreset>> presetsList, object asyncState, TimeSpan? requestTimeout = null)
        {
            return updateEventsJournalPresetsCaller.Call<object>(new object[] {presetsList}, asyncState, requestTimeout);
        }
    
        /// <summary>
        /// The final overload. The transaction collection is the only array element, and asyncState
        /// and requestTimeout are forwarded as separate arguments to Call.
        /// </summary>
        public Task<object> UpdateOrderPaymentTransactions(System.Collections.Generic.ICollection<Brarovo.Data.V3.OrderPaymentTransaction> paymentTransactions, object asyncState, TimeSpan? requestTimeout = null)
        {
            // Call<object> is used because this operation produces no typed result, the same as
            // the other update and create operations in this region.
            return updateOrderPaymentTransactionsCaller.Call<object>(new object[] {paymentTransactions}, asyncState, requestTimeout);
        }
        #endregion
    }
}
