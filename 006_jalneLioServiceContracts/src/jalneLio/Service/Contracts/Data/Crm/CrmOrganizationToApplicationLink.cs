/*
 * Mutable record linking an organization to a module with a decimal quantity.
 */
namespace jalneLio.Service.Contracts.Data.Crm
{
	public class CrmOrganizationToApplicationLink
	{
		public string ModuleId { get; set; }

		public decimal Quantity { get; set; }

		public decimal OrganizationId { get; set; }

		public CrmOrganizationToApplicationLink(string moduleId, decimal quantity, decimal organizationId)
		{
			ModuleId = moduleId;
			Quantity = quantity;
			OrganizationId = organizationId;
		}
	}
}
