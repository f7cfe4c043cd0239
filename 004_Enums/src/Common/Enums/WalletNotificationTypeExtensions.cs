/*
 * Decides from a WalletNotificationType whether SMS or push is sent. It also resolves a final type
 * from an optional type and an SMS switch.
 */
using JetBrains.Annotations;

namespace jalneLio.Common.Enums;

public static class WalletNotificationTypeExtensions
{
    public static bool IsSendSms(this WalletNotificationType type)
    {
        // Returns true only when every bit of SmsOnly is set in type, so a combined value that
        // includes SmsOnly also counts.
        return (type & WalletNotificationType.SmsOnly) == WalletNotificationType.SmsOnly;
    }

    public static bool IsSendPush(this WalletNotificationType type)
    {
        return (type & WalletNotificationType.PushOnly) == WalletNotificationType.PushOnly;
    }
    
    [Pure]
    public static WalletNotificationType EvalWithSendCustomSms(
        this WalletNotificationType? notificationType,
        bool sendCustomSms)
    {
        // An explicit type wins even when sendCustomSms is false, and only null falls back to
        // SmsOnly or None.
        if (notificationType.HasValue)
        {
            return notificationType.Value;
        }

        return sendCustomSms
            ? WalletNotificationType.SmsOnly
            : WalletNotificationType.None;
    }

    /// <summary>
    /// Если флаг выключен, то он перекроет переданные флаги
    /// </summary>
    [Pure]
    public static WalletNotificationType EvalWithFlag(
        this WalletNotificationType notificationType,
        bool sendCustomSms)
    {
        return sendCustomSms
            ? notificationType
            : WalletNotificationType.None;
    }
}
