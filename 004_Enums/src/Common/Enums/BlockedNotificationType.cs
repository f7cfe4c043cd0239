/*
 * Notification blocks as bit flags, where PushAll is bits 0 to 7 (255), SmsAll is bits 8 to 15
 * (65280) and All is 65535.
 */
using System;

namespace jalneLio.Common.Enums;

[Flags]
public enum BlockedNotificationType
{
    None = 0,
    PushAll = OtherSms - 1,
    SmsAll = All - PushAll,
    OtherSms = 1 << (9 - 1),
    SubscriptionSms = 1 << (10 - 1),
    ApiSms = 1 << (11 - 1),
    TransactionSms = 1 << (12 - 1),
    DeliverySms = 1 << (15 - 1),
    SystemSms = 1 << (16 - 1),
    All = SystemSms + SystemSms - 1
}
