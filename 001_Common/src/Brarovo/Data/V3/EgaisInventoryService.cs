namespace Brarovo.Data.V3 {
    using System;
    using System.Threading.Tasks;
    using System.Collections;
    using System.Collections.Generic;
    using Brarovo.Framework.Common.XmlSerialization;
    using Brarovo.Framework.Common.XmlSerialization.DeserializationContexts;
    using Brarovo.Framework.Data;
    
    
    /// <summary>
    /// ЕГАИС / Инвентаризация
    /// </summary>
    internal class EgaisInventoryService : IEgaisInventoryService {
        /// <summary>
        /// A single operation is served by one readonly caller shared by all three overloads.
        /// </summary>
        private readonly RemoteMethodCaller buildInventoryReportCaller;
        internal EgaisInventoryService() {
            this.buildInventoryReportCaller = new RemoteMethodCaller("EgaisInventoryService", "buildInventoryReport");
            // The three compute flags are all bool, and dateFrom and dateTo are both nullable
            // DateTime. A swap among them compiles without error, so the eight positions in every
            // array below must follow this registration order exactly.
            this.buildInventoryReportCaller.AddArg("computeInternalBalances", typeof(bool));
            this.buildInventoryReportCaller.AddArg("computeInternalMovement", typeof(bool));
            this.buildInventoryReportCaller.AddArg("computeEgaisBalances", typeof(bool));
            // fsRarId is sent as a plain string, with no check on this side.
            this.buildInventoryReportCaller.AddArg("fsRarId", typeof(string));
            // departments is a collection of DepartmentEntity objects and is forwarded as one
            // argument.
            this.buildInventoryReportCaller.AddArg("departments", typeof(ICollection<DepartmentEntity>));
            this.buildInventoryReportCaller.AddArg("dateFrom", typeof(Nullable<DateTime>));
            this.buildInventoryReportCaller.AddArg("dateTo", typeof(Nullable<DateTime>));
            // braratroDocumentIds is registered last and is a reference that may be null. It is
            // forwarded unchanged either way.
            this.buildInventoryReportCaller.AddArg("braratroDocumentIds", typeof(ICollection<Guid>));
        }
        
        /// <summary>
        /// Построить инвентаризационный отчёт
        /// </summary>
        /// <param name="computeInternalBalances">Вычислять остатки по документам braratro</param>
        /// <param name="computeInternalMovement">Вычислять движение по документам braratro</param>
        /// <param name="computeEgaisBalances">Вычислять остатки по документам ЕГАИС</param>
        /// <param name="fsRarId">FSRAR ID кладовщика</param>
        /// <param name="departments">Департаменты для вычисления остатков по документам braratro</param>
        /// <param name="dateFrom">Дата начала периода отчёта</param>
        /// <param name="dateTo">Дата окончания периода отчёта</param>
        /// <param name="braratroDocumentIds">Идентификаторы накладных braratro для обработки. Если этот параметр указан, то usedDepartments и usedCommercialStores будут проигнорированы</param>
        /// <returns>Возвращает созданный инвентаризационный отчёт</returns>
        public IServiceMethodCall<EgaisInventoryReport> BuildInventoryReport(bool computeInternalBalances, bool computeInternalMovement, bool computeEgaisBalances, string fsRarId, ICollection<DepartmentEntity> departments, Nullable<DateTime> dateFrom, Nullable<DateTime> dateTo, ICollection<Guid> braratroDocumentIds) {
            // The eight values are passed in the constructor's order. Inserting a new argument
            // means changing the constructor and all three overloads together.
            return this.buildInventoryReportCaller.CreateCall<EgaisInventoryReport>(new object[] {
                        computeInternalBalances,
                        computeInternalMovement,
                        computeEgaisBalances,
                        fsRarId,
                        departments,
                        dateFrom,
                        dateTo,
                        braratroDocumentIds});
        }
        
        /// <summary>
        /// Построить инвентаризационный отчёт
        /// </summary>
        /// <param name="computeInternalBalances">Вычислять остатки по документам braratro</param>
        /// <param name="computeInternalMovement">Вычислять движение по документам braratro</param>
        /// <param name="computeEgaisBalances">Вычислять остатки по документам ЕГАИС</param>
        /// <param name="fsRarId">FSRAR ID кладовщика</param>
        /// <param name="departments">Департаменты для вычисления остатков по документам braratro</param>
        /// <param name="dateFrom">Дата начала периода отчёта</param>
        /// <param name="dateTo">Дата окончания периода отчёта</param>
        /// <param name="braratroDocumentIds">Идентификаторы накладных braratro для обработки. Если этот параметр указан, то usedDepartments и usedCommercialStores будут проигнорированы</param>
        /// <returns>Возвращает созданный инвентаризационный отчёт</returns>
        public void BuildInventoryReport(bool computeInternalBalances, bool computeInternalMovement, bool computeEgaisBalances, string fsRarId, ICollection<DepartmentEntity> departments, Nullable<DateTime> dateFrom, Nullable<DateTime> dateTo, ICollection<Guid> braratroDocumentIds, AsyncErrorHandler errorHandler, Action<EgaisInventoryReport> resultHandler) {
            // The parameters arrive as errorHandler then resultHandler, but CallAsync receives
            // them reversed, followed by null.
            this.buildInventoryReportCaller.CallAsync<EgaisInventoryReport>(new object[] {
                        computeInternalBalances,
                        computeInternalMovement,
                        computeEgaisBalances,
                        fsRarId,
                        departments,
                        dateFrom,
                        dateTo,
                        braratroDocumentIds}, resultHandler, errorHandler, null);
        }
        
        /// <summary>
        /// Построить инвентаризационный отчёт
        /// </summary>
        /// <param name="computeInternalBalances">Вычислять остатки по документам braratro</param>
        /// <param name="computeInternalMovement">Вычислять движение по документам braratro</param>
        /// <param name="computeEgaisBalances">Вычислять остатки по документам ЕГАИС</param>
        /// <param name="fsRarId">FSRAR ID кладовщика</param>
        /// <param name="departments">Департаменты для вычисления остатков по документам braratro</param>
        /// <param name="dateFrom">Дата начала периода отчёта</param>
        /// <param name="dateTo">Дата окончания периода отчёта</param>
        /// <param name="braratroDocumentIds">Идентификаторы накладных braratro для обработки. Если этот параметр указан, то usedDepartments и usedCommercialStores будут проигнорированы</param>
        /// <returns>Возвращает созданный инвентаризационный отчёт</returns>
        public Task<EgaisInventoryReport> BuildInventoryReport(bool computeInternalBalances, bool computeInternalMovement, bool computeEgaisBalances, string fsRarId, ICollection<DepartmentEntity> departments, Nullable<DateTime> dateFrom, Nullable<DateTime> dateTo, ICollection<Guid> braratroDocumentIds, object asyncState, TimeSpan? requestTimeout = null) {
            // The same eight positions are used here; asyncState and requestTimeout are passed
            // beside the array, not inside it.
            return this.buildInventoryReportCaller.Call<EgaisInventoryReport>(new object[] {
                        computeInternalBalances,
                        computeInternalMovement,
                        computeEgaisBalances,
                        fsRarId,
                        departments,
                        dateFrom,
                        dateTo,
                        braratroDocumentIds}, asyncState, requestTimeout);
        }
    }
}
