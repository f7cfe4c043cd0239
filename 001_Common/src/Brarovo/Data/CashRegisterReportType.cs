/*
 * Enum-like class with two fixed instances, each pairing a string value with an integer report
 * type: OFD_REGISTRATION is 0 and OFD_STATUS is 1.
 */
using System;
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("CashRegisterReportType")]
	[EnumClass]
	public class CashRegisterReportType
	{
		public static readonly CashRegisterReportType OFD_REGISTRATION= new CashRegisterReportType("OFD_REGISTRATION", 0);
		public static readonly CashRegisterReportType OFD_STATUS= new CashRegisterReportType("OFD_STATUS", 1);
		private readonly int reportType;

		private readonly string __value;
		private CashRegisterReportType(string __value, int reportType)
		{
			this.__value= __value;
			this.reportType= reportType;
		}

		/// <summary>
		/// Needs an exact, case-sensitive match and returns the shared instance, so results can be
		/// compared by reference; null or any other string falls to default and throws
		/// ArgumentException.
		/// </summary>
		public static CashRegisterReportType Parse(string value)
		{
			switch (value)
			{
				case "OFD_REGISTRATION":return OFD_REGISTRATION;
				case "OFD_STATUS":return OFD_STATUS;
				default:throw new ArgumentException("Undefined enum constant:"+ value);
			}
		}

		public static CashRegisterReportType[] VALUES
		{
			get
			{
				// Builds a new array on each call, so changing it does not affect other callers.
				return new CashRegisterReportType[] {OFD_REGISTRATION, OFD_STATUS};
			}
		}

		public string _Value
		{
			get { return __value; }
		}

		public override string ToString()
		{
			return __value;
		}

		public int ReportType { get { return reportType; } }
	}
}
