/*
 * Holds a cached data record that links a source and a destination AccountingTransactionPart, with
 * an optional period, department and two nullable amounts. The full constructor sets every field.
 * The short constructor sets only the two parts and leaves the dates, department and amounts null.
 * Only the From and To setters reject null; the other properties store whatever value they are
 * given.
 */
using System;

using JetBrains.Annotations;

using Brarovo.Framework.Data;

namespace Brarovo.Data
{
    /// <summary>
    /// Сводка по межсчетным проводкам
    /// </summary>
    [DataClass("AccountingTransactionSumm")]
    public class AccountingTransactionSumm : CachedEntity
    {
        private DateTime? periodStartDate;
        private DateTime? periodEndDate;
        /// <summary>
        /// NotNull here is a static-analysis annotation only and does not check anything at
        /// runtime; the property setters below do the checking.
        /// </summary>
        [NotNull] private AccountingTransactionPart from;
        [NotNull] private AccountingTransactionPart to;
        private DepartmentEntity department;
        private decimal? sum;
        private decimal? sumNds;

        /// <summary>
        /// Protected, so only derived types or reflection-based creation can use it; it leaves From
        /// and To null.
        /// </summary>
        protected AccountingTransactionSumm()
        {
        }

        public AccountingTransactionSumm(
            Guid id,
            DateTime? periodStartDate,
            DateTime? periodEndDate,
            AccountingTransactionPart from,
            AccountingTransactionPart to,
            DepartmentEntity department,
            decimal? sum,
            decimal? sumNds)
            : base(id)
        {
            this.periodStartDate = periodStartDate;
            this.periodEndDate = periodEndDate;
            this.from = from;
            this.to = to;
            this.department = department;
            this.sum = sum;
            this.sumNds = sumNds;
        }

        /// <summary>
        /// Period dates, Department, Sum and SumNds stay null until set through their properties.
        /// </summary>
        public AccountingTransactionSumm(
            Guid id,
            AccountingTransactionPart from,
            AccountingTransactionPart to) : base(id)
        {
            this.from = from;
            this.to = to;
        }

        public DateTime? PeriodStartDate
        {
            get { return periodStartDate; }
            set { periodStartDate = value; }
        }

        public DateTime? PeriodEndDate
        {
            get { return periodEndDate; }
            set { periodEndDate = value; }
        }

        [NotNull]
        public AccountingTransactionPart From
        {
            get { return from; }
            set
            {
                // A null value throws ArgumentNullException before assignment, so the previous
                // part is kept.
                if (value == null) throw new ArgumentNullException("value", "Unable to assign null to property marked as NotNull");
                from = value;
            }
        }

        [NotNull]
        public AccountingTransactionPart To
        {
            get { return to; }
            set
            {
                // Same guard as From: a null value throws and leaves the current destination part
                // unchanged.
                if (value == null) throw new ArgumentNullException("value", "Unable to assign null to property marked as NotNull");
                to = value;
            }
        }

        public DepartmentEntity Department
        {
            get { return department; }
            set { department = value; }
        }

        public decimal? Sum
        {
            get { return sum; }
            set { sum = value; }
        }

        public decimal? SumNds
        {
            get { return sumNds; }
            set { sumNds = value; }
        }
    }
}
