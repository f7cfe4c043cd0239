/*
 * Organization data from CRM in which each email field keeps only the first address found in its
 * raw input string.
 */
using System;
using System.Linq;

namespace jalneLio.Service.Contracts.Data.Crm
{
	public class CrmOrganizationInfo
	{
		public CrmOrganizationInfo(string crmId, string name, string email, string primaryEmail, string secondaryEmail)
		{
			CrmId = crmId;
			Name = name;

			Email = GetEmail(email);
			// The secondary input feeds InvoiceEmail and the primary input feeds ChainEmail. This
			// crosses the parameter order.
			InvoiceEmail = GetEmail(secondaryEmail);
			ChainEmail = GetEmail(primaryEmail);
		}

		public string CrmId { get; }

		public string Name { get; }

		public string Email { get; }

		public string InvoiceEmail { get; }

		public string ChainEmail { get; }

		private static string GetEmail(string emails)
		{
			// Splits on semicolon, comma or space and skips empty pieces, so "A, B" gives "A". A
			// null input, or one made only of separators, returns null.
			string primary = emails?.Split(EmailSeparators, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault()?.Trim();
			if (!string.IsNullOrEmpty(primary))
			{
				return primary;
			}
			return null;
		}

		private static readonly char[] EmailSeparators = { ';', ',', ' ' };
	}
}
