/*
 * Checks the enum helpers: role overlap tests, SMS and push flags on wallet notifications together
 * with their fallbacks for null and for a switch, and ToName on two enums that treat unknown
 * values differently.
 */
using System;
using jalneLio.Common.Enums;
using Xunit;

namespace jalneLio.Common.Tests;

public class EnumExtensionsTests
{
    [Fact]
    public void RolesMatchAnyOfTheGivenRoles()
    {
        Assert.True(DaldeZaGlobalRoles.BraratroSupport.HasAnyRole(DaldeZaGlobalRoles.AdminOrSupport));
        // Neither Users nor BraratroOperators overlaps AdminOrSupport, so the combined value has
        // none of the given roles.
        Assert.False((DaldeZaGlobalRoles.Users | DaldeZaGlobalRoles.BraratroOperators).HasAnyRole(DaldeZaGlobalRoles.AdminOrSupport));
    }

    [Fact]
    public void WalletNotificationFlagsAndFallbacks()
    {
        var both = WalletNotificationType.SmsOnly | WalletNotificationType.PushOnly;
        Assert.True(both.IsSendSms() && both.IsSendPush());
        Assert.False(WalletNotificationType.PushOnly.IsSendSms());
        Assert.Equal(WalletNotificationType.SmsOnly, ((WalletNotificationType?)null).EvalWithSendCustomSms(true));
        Assert.Equal(WalletNotificationType.None, ((WalletNotificationType?)null).EvalWithSendCustomSms(false));
        Assert.Equal(WalletNotificationType.PushOnly, ((WalletNotificationType?)WalletNotificationType.PushOnly).EvalWithSendCustomSms(true));
        Assert.Equal(WalletNotificationType.None, both.EvalWithFlag(false));
        Assert.Equal(both, both.EvalWithFlag(true));
    }

    [Fact]
    public void NamesOfStatusesAndSources()
    {
        Assert.Equal("Exported", TransitionStatus.Exported.ToName());
        Assert.Throws<ArgumentOutOfRangeException>(() => ((TransitionStatus)99).ToName());
        Assert.Equal("Company", TimeZoneSource.Company.ToName());
        Assert.Equal("99", ((TimeZoneSource)99).ToName());
    }
}
