using System;
using System.Collections.Generic;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	/// <summary>
	/// Таск для формирования чеков коррекции(возврата)
	/// </summary>
	[DataClass("CorrectionTask")]
	public sealed class CorrectionTask : CashRegisterTask
	{
		#region Параметры задачи
		/// <summary>
		/// Starts as an empty list. The NdsSum setter still accepts null, so readers should not
		/// assume a list.
		/// </summary>
		[HasDefaultValue]
		private List<CashRegisterVatData> ndsSum = new List<CashRegisterVatData>();

		/// <summary>
		/// Enum values are stored as ints. The casts in the properties do not validate, so an int
		/// that matches no member still comes back as an enum value.
		/// </summary>
		private int documentType;
		private int correctionReason;
		private decimal cashSum;
		private decimal nonCashSum;
		private decimal prepaymentSum;
		private decimal creditSum;
		private decimal considerationSum;

		/// <summary>
		/// The date and time are held as text, and no format is checked here.
		/// </summary>
		private string documentDateTime;
		private string documentNumber;
		private string documentName;
		private TaxationSystem taxationSystem;

		/// <summary>
		/// Тип документа: ПРИХОД, РАСХОД
		/// </summary>
		public CorrectionDocumentType DocumentType {
			get { return (CorrectionDocumentType) documentType; }
			set { documentType = (int) value; }
		}

		public CorrectionReasonEnum CorrectionReason {
			get { return (CorrectionReasonEnum) correctionReason; }
			set { correctionReason = (int) value; }
		}

		/// <summary>
		/// Сумма расчета наличными
		/// </summary>
		public decimal CashSum {
			get { return cashSum; }
			set { cashSum = value; }
		}

		/// <summary>
		/// Сумма расчета электронными
		/// </summary>
		public decimal NonCashSum {
			get { return nonCashSum; }
			set { nonCashSum = value; }
		}

		/// <summary>
		/// Сумма расчета предоплатой(зачетом аванса и (или) предыдущих платежей)
		/// </summary>
		public decimal PrepaymentSum {
			get { return prepaymentSum; }
			set { prepaymentSum = value; }
		}

		/// <summary>
		/// Сумма расчета постоплатой(в кредит)
		/// </summary>
		public decimal CreditSum {
			get { return creditSum; }
			set { creditSum = value; }
		}

		/// <summary>
		/// Сумма расчета встречным предоставлением(бартер)
		/// </summary>
		public decimal ConsiderationSum {
			get { return considerationSum; }
			set { considerationSum = value; }
		}

		/// <summary>
		/// Дата и время корректирующего документа
		/// </summary>
		public string DocumentDateTime {
			get { return documentDateTime; }
			set { documentDateTime = value; }
		}

		/// <summary>
		/// Номер корректирующего документа
		/// </summary>
		public string DocumentNumber {
			get { return documentNumber; }
			set { documentNumber = value; }
		}

		/// <summary>
		/// Имя документа основания(если нет, то --)
		/// </summary>
		public string DocumentName {
			get { return documentName; }
			set { documentName = value; }
		}

		/// <summary>
		/// Суммы по ставкам НДС
		/// </summary>
		public List<CashRegisterVatData> NdsSum {
			get { return ndsSum; }
			set { ndsSum = value; }
		}

		/// <summary>
		/// Система налогообложения
		/// </summary>
		public TaxationSystem TaxationSystem {
			get { return taxationSystem; }
			set {
				// Only this property rejects null. The field still starts null after either
				// constructor, so the getter can return null until a value is assigned.
				if (value == null) {
					throw new ArgumentNullException(nameof(value), "Unable to assign null to property marked as NotNull");
				}
				taxationSystem = value;
			}
		}

		#endregion
		protected CorrectionTask()
		{
		}

		/// <summary>
		/// Таск на формирование чека коррекции
		/// </summary>
		public CorrectionTask(bool success, Guid? id, Guid? deviceId)
			: base(success, id, deviceId)
		{
		}

		#region Enums

		/// <summary>
		/// Values are explicit and not consecutive (Buy is 3). Renumbering would change the meaning
		/// of stored documentType ints.
		/// </summary>
		public enum CorrectionDocumentType
		{
			/// <summary>
			/// ПРИХОД
			/// </summary>
			Sale = 1,

			/// <summary>
			/// РАСХОД
			/// </summary>
			Buy = 3
		}

		/// <summary>
		/// The ints stored in correctionReason map to these values, so keep them fixed.
		/// </summary>
		public enum CorrectionReasonEnum
		{
			/// <summary>
			/// по собственной инициативе
			/// </summary>
			OwnInitiative = 0,

			/// <summary>
			/// предписание органа ФНС
			/// </summary>
			Determination = 1
		}

		#endregion
	}
}
