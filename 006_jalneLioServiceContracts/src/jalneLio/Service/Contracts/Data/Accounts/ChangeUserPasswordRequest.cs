/*
 * Request contract that names an account by email, with an optional request id; ToString renders
 * both as one line of text.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public class ChangeUserPasswordRequest
	{
		public ChangeUserPasswordRequest(string email)
		{
			Email = email;
		}

		/// <summary>
		/// The one-argument constructor leaves RequestId null, and ToString then yields "id:,
		/// email:" followed by the email, because a null interpolates as empty.
		/// </summary>
		public ChangeUserPasswordRequest(string email, Guid requestId) : this(email)
		{
			RequestId = requestId;
		}

		[DataMember(IsRequired = true)]
		public Guid? RequestId { get; set; }

		[DataMember(IsRequired = true)]
		public string Email { get; set; }

		public override string ToString()
		{
			return $"id:{RequestId}, email:{Email}";
		}
	}
}
