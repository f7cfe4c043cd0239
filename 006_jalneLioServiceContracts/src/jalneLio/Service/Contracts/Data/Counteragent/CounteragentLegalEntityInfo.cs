/*
 * Contact details of a legal entity. Only Id and Name are required in the contract. The private
 * setters mean callers can fill the values only through the public constructor.
 */
using System;
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Counteragent
{
	[DataContract]
	public class CounteragentLegalEntityInfo
	{
		private CounteragentLegalEntityInfo()
		{
		}

		public CounteragentLegalEntityInfo(Guid id, string name, string address, string email, string phone)
		{
			Id = id;
			Name = name;
			Address = address;
			Email = email;
			Phone = phone;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; private set; }

		[DataMember(IsRequired = true)] 
		public string Name { get; private set; }

		[DataMember(IsRequired = false)]
		public string Address { get; private set; }

		[DataMember(IsRequired = false)]
		public string Email { get; private set; }

		[DataMember(IsRequired = false)]
		public string Phone { get; private set; }
	}
}
