/*
 * Turns guest category masks off (0) or on (1).
 */
namespace Quarimex.Pos.Domain.BO
{
	public enum GuestCategoryMasksMode
	{
		Disabled = 0,
		Enabled = 1
	}
}
