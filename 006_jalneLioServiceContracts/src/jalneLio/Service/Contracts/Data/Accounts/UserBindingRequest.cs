/*
 * Asks to attach permission bindings for organizations to a user name, optionally creating that
 * user first.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using jalneLio.Common.Enums;

namespace jalneLio.Service.Contracts.Data.Accounts
{
	[DataContract]
	public class UserBindingRequest
	{
		[DataMember(IsRequired = true)]
		public string UserName { get; set; }
		[DataMember(IsRequired = false)]
		public bool CreateUserIfNotExist { get; set; }
		[DataMember(IsRequired = false)]
		public IList<OrganizationUserBinding> Bindings { get; set; }

		/// <summary>
		/// A null Bindings prints nothing after "bindings:"; each binding is followed by a
		/// semicolon, giving text such as "userName:a CreateUserIfNotExist:True
		/// bindings:Rights:...;".
		/// </summary>
		public override string ToString()
		{
			var res = new System.Text.StringBuilder();
			res.AppendFormat("userName:{0}", UserName);
			res.AppendFormat(" CreateUserIfNotExist:{0}", CreateUserIfNotExist);
			res.Append(" bindings:");
			foreach (var binding in Bindings ?? new List<OrganizationUserBinding>()) {
				res.Append(binding + ";");
			}
			return res.ToString();
		}
	}
}
