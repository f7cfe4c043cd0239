/*
 * Tells where a guest category came from; unlike its neighbours, it has no data contract
 * attributes.
 */
namespace jalneLio.Service.Contracts.Data
{
	public enum GuestCategorySource
	{
		Ui,
		BraratroWebUi,
		Api
	}
}
