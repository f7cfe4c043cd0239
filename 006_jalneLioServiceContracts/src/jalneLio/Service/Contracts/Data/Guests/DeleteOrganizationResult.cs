/*
 * Result of deleting an organization; Exception holds error text, and the parameterless
 * constructor leaves it null.
 */
using System.Runtime.Serialization;

namespace jalneLio.Service.Contracts.Data.Guests
{
    [DataContract]
    public class DeleteOrganizationResult
    {
        public DeleteOrganizationResult() { }

        public DeleteOrganizationResult(string exception)
        {
            this.Exception = exception;
        }

        [DataMember]
        public string Exception { get; private set; }
    }
}
