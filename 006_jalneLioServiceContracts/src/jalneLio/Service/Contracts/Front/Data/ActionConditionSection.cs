/*
 * Section a campaign item belongs to: conditions or actions.
 */
namespace jalneLio.Service.Contracts.Front.Data
{
    public enum ActionConditionSection
    {
        Conditions = 0,
        Actions = 1
    }
}
