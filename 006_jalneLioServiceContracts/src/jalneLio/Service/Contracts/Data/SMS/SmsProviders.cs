/*
 * SMS provider choice, with None as the zero default.
 */
namespace jalneLio.Service.Contracts.Data.SMS
{
    public enum SmsProviders
    {
        None = 0,
        SmsRu = 1,
        Smsc = 2
    }
}
