/*
 * CRM organization id together with its distinct non-empty email addresses, joined into one
 * string.
 */
using System.Linq;

namespace jalneLio.Service.Contracts.Data.Crm
{
	public class CrmOrganization
    {
        public CrmOrganization() {}

        public CrmOrganization(string crmId, string email, string primaryEmail, string secondaryEmail)
        {
            CrmId = crmId;
            // Empty and null entries are dropped and duplicates are removed, in input order. For
            // example, ("A", "A", "") gives "A", ("A", "B", null) gives "A;B", and all empty
            // inputs give null.
            var emailList = new[] { email, primaryEmail, secondaryEmail }.Where(e => !string.IsNullOrEmpty(e)).Distinct().ToArray();
            Emails = emailList.Any() ? string.Join(";", emailList) : null;
        }

        public string CrmId { get; private set; }
        public string Emails { get; set; }
    }
}
