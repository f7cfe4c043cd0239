/*
 * Records the outcome of the latest exchanges. Every call stamps LastExchangeTime, and a success
 * or an error also stamps its own time, so comparing the two latest times shows which outcome came
 * last.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Quarimex.Pos.Domain
{
	[DataContract]
	public class ExchangeWithMainInfo
	{
		[DataMember]
		public DateTime? LastExchangeTime { get; private set; }

		[DataMember]
		public DateTime? LastSuccessExchangeTime { get; private set; }

		[DataMember]
		public DateTime? LastErrorExchangeTime { get; private set; }

		[DataMember]
		public string LastErrorExchangeMessage { get; private set; }

		public void ApplySuccessExchange(DateTime exchangeTime)
		{
			LastExchangeTime = exchangeTime;
            LastSuccessExchangeTime = exchangeTime;
		}

		/// <summary>
		/// A failed exchange leaves LastSuccessExchangeTime untouched, and a later success keeps
		/// the old error time and message.
		/// </summary>
		public void ApplyErrorExchange(DateTime exchangeTime, [Localizable(false)] string errorMessage)
		{
			LastExchangeTime = exchangeTime;
			LastErrorExchangeTime = exchangeTime;
			LastErrorExchangeMessage = errorMessage;
		}
	}
}
