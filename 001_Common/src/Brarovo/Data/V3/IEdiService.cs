using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brarovo.Data.V3
{
    /// <summary>
    /// Работа с обменом документами и заказами с ЭДО
    /// </summary>
    public interface IEdiService
    {
        /// <summary>
        /// Построить отчет об отклонениях в закупках
        /// </summary>
        /// <param name="dateFrom">Дата начала из фильтра</param>
        /// <param name="dateTo">Дата конца из фильтра</param>
        /// <param name="supplierFilter">Фильтр по подразделениям</param>
        /// <param name="storeFilter">Фильтр по складам</param>
        /// <param name="franchiseSuppliers">Поставщики франчайзи</param>
        /// <param name="deviationFilter">Типы отклонений</param>
        /// <returns>Отчет об отклонениях в закупках</returns>
        IServiceMethodCall<List<PurchasesDeviationsReportInternalItem>> BuildInternalPurchasesDeviationsReport(DateTime? dateFrom, DateTime? dateTo, HashSet<DepartmentEntity> supplierFilter, HashSet<Store> storeFilter, HashSet<User> franchiseSuppliers, HashSet<OrderDeviationType> deviationFilter);
        /// <summary>
        /// The callback form of the internal report: it takes the same filters as the call-object
        /// form above, passes the list to resultHandler and sends failures to errorHandler.
        /// Suppliers are filtered as DepartmentEntity here, and franchise suppliers come as a
        /// separate set of User.
        /// </summary>
        void BuildInternalPurchasesDeviationsReport(DateTime? dateFrom, DateTime? dateTo, HashSet<DepartmentEntity> supplierFilter, HashSet<Store> storeFilter, HashSet<User> franchiseSuppliers, HashSet<OrderDeviationType> deviationFilter, AsyncErrorHandler errorHandler, Action<List<PurchasesDeviationsReportInternalItem>> resultHandler);
        /// <summary>
        /// The Task form takes an asyncState object and an optional requestTimeout that defaults to
        /// null. It returns the same List as the other two forms.
        /// </summary>
        Task<List<PurchasesDeviationsReportInternalItem>> BuildInternalPurchasesDeviationsReport(DateTime? dateFrom, DateTime? dateTo, HashSet<DepartmentEntity> supplierFilter, HashSet<Store> storeFilter, HashSet<User> franchiseSuppliers, HashSet<OrderDeviationType> deviationFilter, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Построить отчет об отклонениях в закупках
        /// </summary>
        /// <param name="dateFrom">Дата начала из фильтра</param>
        /// <param name="dateTo">Дата конца из фильтра</param>
        /// <param name="supplierFilter">Фильтр по поставщикам</param>
        /// <param name="storeFilter">Фильтр по складам</param>
        /// <param name="deviationFilter">Типы отклонений</param>
        /// <returns>Отчет об отклонениях в закупках</returns>
        IServiceMethodCall<ICollection<PurchasesDeviationsReportItem>> BuildPurchasesDeviationsReport(DateTime? dateFrom, DateTime? dateTo, HashSet<User> supplierFilter, HashSet<Store> storeFilter, HashSet<OrderDeviationType> deviationFilter);
        /// <summary>
        /// Unlike the internal report, this one filters suppliers as User, has no franchise
        /// supplier set, and returns an ICollection instead of a List.
        /// </summary>
        void BuildPurchasesDeviationsReport(DateTime? dateFrom, DateTime? dateTo, HashSet<User> supplierFilter, HashSet<Store> storeFilter, HashSet<OrderDeviationType> deviationFilter, AsyncErrorHandler errorHandler, Action<ICollection<PurchasesDeviationsReportItem>> resultHandler);
        Task<ICollection<PurchasesDeviationsReportItem>> BuildPurchasesDeviationsReport(DateTime? dateFrom, DateTime? dateTo, HashSet<User> supplierFilter, HashSet<Store> storeFilter, HashSet<OrderDeviationType> deviationFilter, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Отмена заказов вручную
        /// </summary>
        /// <param name="orders">Заказы</param>
        IServiceMethodCall<object> CancelOrders(ICollection<EdiOrderDocument> orders);
        /// <summary>
        /// No result value. The callback is a plain Action, and the call-object and Task forms are
        /// typed as object.
        /// </summary>
        void CancelOrders(ICollection<EdiOrderDocument> orders, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> CancelOrders(ICollection<EdiOrderDocument> orders, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Подтверждение заказов вручную
        /// </summary>
        /// <param name="orders">Заказы</param>
        IServiceMethodCall<object> ConfirmOrdersManually(ICollection<EdiOrderDocument> orders);
        /// <summary>
        /// Same shape as CancelOrders: a batch of orders in, nothing out.
        /// </summary>
        void ConfirmOrdersManually(ICollection<EdiOrderDocument> orders, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> ConfirmOrdersManually(ICollection<EdiOrderDocument> orders, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Создать новую внешнюю систему ЭДО
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">name</param>
        IServiceMethodCall<object> CreateExternalEdiSystem(Guid? id, string name);
        /// <summary>
        /// id is a nullable Guid and is passed with the name. Nothing is returned beyond
        /// completion.
        /// </summary>
        void CreateExternalEdiSystem(Guid? id, string name, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> CreateExternalEdiSystem(Guid? id, string name, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Создать входящую накладную по заказу или уведомлению
        /// </summary>
        /// <param name="ediOrder">Заказ или уведомление из ЭДО</param>
        IServiceMethodCall<EdiIncomingInvoice> CreateInvoice(EdiOrderDocument ediOrder);
        /// <summary>
        /// The created EdiIncomingInvoice is the result, handed to resultHandler in this form.
        /// </summary>
        void CreateInvoice(EdiOrderDocument ediOrder, AsyncErrorHandler errorHandler, Action<EdiIncomingInvoice> resultHandler);
        Task<EdiIncomingInvoice> CreateInvoice(EdiOrderDocument ediOrder, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Удаление или восстановление систем ЭДО
        /// </summary>
        /// <param name="ediSystems">ids систем ЭДО</param>
        /// <param name="delete">true - удалить, false - восстановить</param>
        IServiceMethodCall<object> DeleteOrRestoreEdiSystems(ICollection<Guid> ediSystems, bool delete);
        /// <summary>
        /// One call covers both directions. The same delete flag applies to every id in ediSystems.
        /// </summary>
        void DeleteOrRestoreEdiSystems(ICollection<Guid> ediSystems, bool delete, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> DeleteOrRestoreEdiSystems(ICollection<Guid> ediSystems, bool delete, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Отправка заказов по ЭДО вручную
        /// </summary>
        /// <param name="orders">Заказы</param>
        /// <param name="createInvoice">Создать ли накладные по отправленным заказам сразу</param>
        IServiceMethodCall<object> DespatchOrdersManually(ICollection<EdiOrderDocument> orders, bool createInvoice);
        /// <summary>
        /// createInvoice is a single flag for the whole batch, so every order in one call is
        /// treated alike.
        /// </summary>
        void DespatchOrdersManually(ICollection<EdiOrderDocument> orders, bool createInvoice, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> DespatchOrdersManually(ICollection<EdiOrderDocument> orders, bool createInvoice, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Выполнение заказов вручную
        /// </summary>
        /// <param name="orders">Заказы</param>
        IServiceMethodCall<object> ExecuteOrdersManually(ICollection<EdiOrderDocument> orders);
        /// <summary>
        /// Same batch shape as the other manual order actions, with nothing returned.
        /// </summary>
        void ExecuteOrdersManually(ICollection<EdiOrderDocument> orders, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> ExecuteOrdersManually(ICollection<EdiOrderDocument> orders, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Получить входящие накладные ЭДО
        /// </summary>
        /// <param name="ediOrderId">id заказа или уведомления</param>
        IServiceMethodCall<ICollection<EdiIncomingInvoice>> GetInvoices(Guid? ediOrderId);
        /// <summary>
        /// The result is a collection, not a single invoice, for the given nullable ediOrderId.
        /// </summary>
        void GetInvoices(Guid? ediOrderId, AsyncErrorHandler errorHandler, Action<ICollection<EdiIncomingInvoice>> resultHandler);
        Task<ICollection<EdiIncomingInvoice>> GetInvoices(Guid? ediOrderId, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Отправка заказов по ЭДО
        /// </summary>
        /// <param name="orders">Заказы</param>
        IServiceMethodCall<object> SendOrders(ICollection<EdiOrderDocument> orders);
        /// <summary>
        /// Same shape as the manual batch methods but without a flag: a collection of orders in,
        /// nothing out.
        /// </summary>
        void SendOrders(ICollection<EdiOrderDocument> orders, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> SendOrders(ICollection<EdiOrderDocument> orders, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Проверяет FTP подключение к системе Контур
        /// </summary>
        /// <param name="host">Хост</param>
        /// <param name="port">Порт</param>
        /// <param name="user">Логин</param>
        /// <param name="passwd">Пароль</param>
        IServiceMethodCall<object> TestKonturFtpConnection(string host, int? port, string user, string passwd);
        /// <summary>
        /// port is a nullable int. host, user and passwd are plain strings in all three forms.
        /// </summary>
        void TestKonturFtpConnection(string host, int? port, string user, string passwd, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> TestKonturFtpConnection(string host, int? port, string user, string passwd, Object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Обновление систем ЭДО
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="name">name</param>
        /// <param name="delete">true - удалить, false - восстановить</param>
        IServiceMethodCall<object> UpdateExternalEdiSystem(Guid? id, string name, bool delete);
        /// <summary>
        /// Unlike CreateExternalEdiSystem, this takes a delete flag along with id and name.
        /// </summary>
        void UpdateExternalEdiSystem(Guid? id, string name, bool delete, AsyncErrorHandler errorHandler, Action resultHandler);
        Task<object> UpdateExternalEdiSystem(Guid? id, string name, bool delete, Object asyncState, TimeSpan? requestTimeout = null);
    }
}
