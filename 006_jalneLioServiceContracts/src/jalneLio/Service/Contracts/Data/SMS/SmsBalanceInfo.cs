/*
 * Current SMS balance paired with a low-balance threshold. There is no parameterless constructor,
 * so C# callers must supply both values.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.SMS {
	[DataContract]
	public class SmsBalanceInfo {
		public SmsBalanceInfo(int currentBalance, int lowBalanceLimit) {
			CurrentBalance = currentBalance;
			LowBalanceLimit = lowBalanceLimit;
		}

		[DataMember]
		public int CurrentBalance { get; set; }

		[DataMember]
		public int LowBalanceLimit { get; set; }
	}
}
