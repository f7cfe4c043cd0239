#pragma warning disable 1591
using System.Runtime.Serialization;
using DataenumMemberAttribute = System.Runtime.Serialization.EnumMemberAttribute;
using DataidAttribute = System.Runtime.Serialization.DataMemberAttribute;
using JetBrains.Annotations;
using Brarovo.Framework.Data;

namespace Brarovo.Data {
	[DataClass("FuelGagingType")]
	public enum FuelGagingType
	{
		MANUAL,
		AUTO_BY_SHEDULING,
		AUTO_FUEL_ACCEPTANCE,
		AUTO_SESSION_CLOSE,
		HARDWARE
	}

	[DataClass("FuelAcceptanceStatus")]
	public enum FuelAcceptanceStatus
	{
		NEW,
		FUELLING,
		COMPLETED
	}

	[DataClass("FuellingPointStatus")]
	public enum FuellingPointStatus
	{
		CLOSED,
		ERROR,
		READY,
		STARTED,
		CALLING,
		AUTHORIZED,
		FUELLING,
		SUSPENDED
	}

	[DataClass("NozzleStatus")]
	public enum NozzleStatus {
		HANGED,
		TAKEN_OFF
	}

	[DataClass("PrepayRequired")]
	public enum PrepayRequired {
		ALWAYS,
		
		NEVER,
		
		TENATIVE
	}

	[DataClass("PetroleumSessionClosingState")]
	public enum PetroleumSessionClosingState
	{
		BEFORE_CLOSING,
		CLOSING,
		NORMAL
	}

}
