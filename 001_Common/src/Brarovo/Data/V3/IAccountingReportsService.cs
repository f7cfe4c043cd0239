/*
 * Declares two accounting reports, a balance at one date and a profit-and-loss over a date range,
 * each in three calling styles: returning an IServiceMethodCall, reporting through an error
 * handler and result callback, or returning a Task. Overloads of one report share their leading
 * parameters and differ only in what follows them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brarovo.Data.V3
{
    public interface IAccountingReportsService
    {
        /// <summary>
        /// Balance at dateAt for the departments, broken down by detalization from
        /// detalizationFrom; a call with just these four arguments binds to this overload.
        /// </summary>
        IServiceMethodCall<BalanceReport> SelectBalance(DateInfo dateAt,
            ICollection<DepartmentEntity> department,
            DateDetalization detalization,
            DateInfo detalizationFrom);

        /// <summary>
        /// Departments arrive as a HashSet, so duplicates are collapsed by its comparer; the four
        /// adjacent bool flags are positional, so swapping two still compiles.
        /// </summary>
        IServiceMethodCall<ProfitAndLossReport> SelectProfitAndLossByDateDepartmentConception(DateInfo dateFrom,
            DateInfo dateTo, DateDetalization detalization,
            BusinessDateSettings businessDateSettings,
            HashSet<DepartmentEntity> departments,
            ICollection<Conception> conceptions,
            bool spreadNullConception,
            bool includeRevenuePercent,
            bool includeNullConception,
            bool mergeEmptyConceptions,
            List<PnLSelectionType> selection
            );


        /// <summary>
        /// Callback form: returns nothing, handing errors to errorHandler and the BalanceReport to
        /// resultHandler.
        /// </summary>
        void SelectBalance(DateInfo dateAt,
            ICollection<DepartmentEntity> department,
            DateDetalization detalization,
            DateInfo detalizationFrom,
            AsyncErrorHandler errorHandler, Action<BalanceReport> resultHandler);

        /// <summary>
        /// Callback form taking the same eleven report parameters in the same order, then the two
        /// handlers.
        /// </summary>
        void SelectProfitAndLossByDateDepartmentConception(DateInfo dateFrom,
            DateInfo dateTo, DateDetalization detalization,
            BusinessDateSettings businessDateSettings,
            HashSet<DepartmentEntity> departments,
            ICollection<Conception> conceptions,
            bool spreadNullConception,
            bool includeRevenuePercent,
            bool includeNullConception,
            bool mergeEmptyConceptions,
            List<PnLSelectionType> selection,
            AsyncErrorHandler errorHandler, Action<ProfitAndLossReport> resultHandler);

        /// <summary>
        /// Task form; the required asyncState keeps it apart from the four-argument overload, and
        /// an omitted requestTimeout is null.
        /// </summary>
        Task<BalanceReport> SelectBalance(DateInfo dateAt,
                                          ICollection<DepartmentEntity> department,
                                          DateDetalization detalization,
                                          DateInfo detalizationFrom,
                                          object asyncState, TimeSpan? requestTimeout = null);

        /// <summary>
        /// Task form with the same eleven report parameters plus asyncState and an optional
        /// requestTimeout.
        /// </summary>
        Task<ProfitAndLossReport> SelectProfitAndLossByDateDepartmentConception(DateInfo dateFrom,
                                                                         DateInfo dateTo, DateDetalization detalization,
                                                                         BusinessDateSettings businessDateSettings,
                                                                         HashSet<DepartmentEntity> departments,
                                                                         ICollection<Conception> conceptions,
                                                                         bool spreadNullConception,
                                                                         bool includeRevenuePercent,
                                                                         bool includeNullConception,
                                                                         bool mergeEmptyConceptions,
                                                                         List<PnLSelectionType> selection,
                                                                         object asyncState, TimeSpan? requestTimeout = null
                                                                         );
    }
}
