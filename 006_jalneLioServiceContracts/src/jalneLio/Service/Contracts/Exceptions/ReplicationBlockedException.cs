
/*
 * Declares a fault exception that carries the external id of the organization whose replication is
 * blocked, beside its error and front messages.
 */
namespace jalneLio.Service.Contracts.Exceptions
{
    public sealed class ReplicationBlockedException : CustomFaultException
    {
        public string OrganizationExternalId { get; set; }

        public ReplicationBlockedException(string errorMessage, string frontMessage, string organizationExternalId)
        {
            this.ErrorMessage = errorMessage;
            this.FrontMessage = frontMessage;
            this.OrganizationExternalId = organizationExternalId;
        }
    }
}
