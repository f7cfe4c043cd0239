/*
 * Result of validating a corporate program, holding a list of warning messages.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data
{
	#region CorporateProgramValidationResult

	/// <summary>
	/// Данные, требующиеся для валидации КПП технологом. Нет реплики.
	/// </summary>
	[DataContract]
	public class CorporateProgramValidationResult
	{
		[DataMember(IsRequired = true)]
		public System.Collections.Generic.IList<string> WarnMessages { get; set; }

		/// <summary>
		/// Leaves WarnMessages null; deserialization fills it.
		/// </summary>
		public CorporateProgramValidationResult() { }

		/// <summary>
		/// Always creates the list and adds the message only when it is non-empty, so null or ""
		/// gives an empty list.
		/// </summary>
		public CorporateProgramValidationResult(string warnMessage)
		{
			WarnMessages = new System.Collections.Generic.List<string>();

			if (!string.IsNullOrEmpty(warnMessage))
			{
				WarnMessages.Add(warnMessage);
			}
		}
	}

	#endregion
}
