/*
 * Mobile platform of a service: none, Android or iOS.
 */
namespace jalneLio.Service.Contracts.Data.Mobile
{
    public enum MidaRexMobileServiceType
    {
        None = 0,
        Android = 1,
        Ios = 2
    }
}
