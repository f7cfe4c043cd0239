/*
 * Checks the parsing and projection helpers on contract data: work-time strings, permission flags
 * against boolean properties, merged access scopes, CRM e-mail lists, trimming of the custom bonus
 * name, the SMS configuration wrapper, default combo groups and localized wallet names.
 */
using System;
using System.Collections.Generic;
using jalneLio.Common.Enums;
using jalneLio.Service.Contracts.Data;
using jalneLio.Service.Contracts.Data.Accounts;
using jalneLio.Service.Contracts.Data.Crm;
using jalneLio.Service.Contracts.Data.Extensions;
using jalneLio.Service.Contracts.Data.SMS;
using jalneLio.Service.Contracts.Exceptions;
using Xunit;

namespace jalneLio.Service.Contracts.Tests;

public class AccountsAndSettingsTests
{
    [Fact]
    public void WorkTimeIsParsedAndPrinted()
    {
        // There are five ';'-separated entries. "09:00-18:30" is a normal day, "00:00-24:00" is
        // all day, and "00:00-00:00" is a day off. "10:00" has no range and prints as "", and
        // "10:00-xx" parses with From null.
        var days = OrganizationWorkTime.ConvertWorkTime("09:00-18:30;00:00-24:00;00:00-00:00;10:00;10:00-xx");
        Assert.Equal(5, days.Length);
        Assert.Equal(new TimeSpan(9, 0, 0), days[0].From);
        Assert.Equal("09:00-18:30", days[0].ToString());
        Assert.True(days[1].AllDay);
        Assert.True(days[2].DayOff);
        Assert.Equal("", days[3].ToString());
        Assert.Null(days[4].From);
        // A null string gives an empty array rather than null.
        Assert.Empty(OrganizationWorkTime.ConvertWorkTime(null));
    }

    [Fact]
    public void PermissionFlagsToBooleansAndBack()
    {
        // The constructor maps GetEffectivenessMarketingCampaign onto the
        // GetEffectivenessSubscription property, and GetPermissions gives back the Subscription
        // flag, so the round trip does not return the flag that was passed in.
        var site = new DaldeZaUserSiteLevelPermissions(new[] { DaldeZaPermissions.ViewReports, DaldeZaPermissions.GetEffectivenessMarketingCampaign });
        Assert.True(site.ViewReports && site.GetEffectivenessSubscription);
        Assert.False(site.Guests);
        Assert.Equal(DaldeZaPermissions.ViewReports | DaldeZaPermissions.GetEffectivenessSubscription, site.GetPermissions());
        site.SetFlagsFromPermissions(DaldeZaPermissions.All);
        Assert.Equal(DaldeZaPermissions.All, site.GetPermissions());
    }

    [Fact]
    public void AccessInfoJoinsScopes()
    {
        var org = Guid.NewGuid();
        var info = new DaldeZaAccessInfo(Guid.NewGuid(), "user", "User", "ru-RU", false, new List<AccessScopeInfo>
        {
            new AccessScopeInfo { OrganizationId = org, SitePermissions = DaldeZaPermissions.Guests },
            new AccessScopeInfo { NetworkId = Guid.NewGuid(), SitePermissions = DaldeZaPermissions.ViewReports },
        }, DaldeZaGlobalRoles.Users, 1);
        // GlobalSitePermissions ORs the flags of every scope, while the organization dictionary
        // keys only hold scopes that have an OrganizationId; the network scope is left out.
        Assert.Equal(DaldeZaPermissions.Guests | DaldeZaPermissions.ViewReports, info.GlobalSitePermissions);
        Assert.Equal(new[] { org }, info.AccessScopeByOrganizationIds.Keys);
    }

    [Fact]
    public void CrmEmailsTakeTheFirstOfEachList()
    {
        // Lists are split on ';', ',' and spaces, blanks are skipped and the first address is
        // taken. A list with no address gives null, as does null itself.
        var crm = new CrmOrganizationInfo("1", "Org", " ;a@x.ru, b@x.ru", "c@x.ru d@x.ru", " ;, ");
        Assert.Equal("a@x.ru", crm.Email);
        Assert.Equal("c@x.ru", crm.ChainEmail);
        Assert.Null(crm.InvoiceEmail);
        Assert.Null(new CrmOrganizationInfo("2", "Org", "a@x.ru", null, null).ChainEmail);
    }

    [Fact]
    public void CustomBonusNameIsTrimmedAndChecked()
    {
        // The setter trims surrounding spaces, accepts null, and throws ArgumentException for a
        // value containing a tab.
        var org = new CorporateNutritionOrganization { CustomBonusName = "  Бонусы " };
        Assert.Equal("Бонусы", org.CustomBonusName);
        org.CustomBonusName = null;
        Assert.Null(org.CustomBonusName);
        Assert.Throws<ArgumentException>(() => org.CustomBonusName = "a\tb");
    }

    [Fact]
    public void SmsConfigurationWrapperRefusesBrokenConfiguration()
    {
        var config = new SmsServiceConfiguration("c", "l", "p", "k", "gate", 80);
        Assert.Same(config, new SmsServiceConfigurationWrapper(false, config).Configuration);
        // When the first argument is true, reading Configuration throws instead of returning the
        // given configuration.
        Assert.Throws<SmsProviderConfigurationInvalidException>(() => new SmsServiceConfigurationWrapper(true, config).Configuration);
    }

    [Fact]
    public void ComboSettingsGetDefaultGroupAndResourcesAreRead()
    {
        // With the three null arguments, the constructor supplies one default group named "Новая
        // группа" holding one product.
        var combo = new ComboSettings("combo", default(ComboSettings.ComboPriceModificationType), 10m, null, null, null, false);
        var group = Assert.Single(combo.Groups);
        Assert.Equal("Новая группа", group.Name);
        Assert.Single(group.Products);
        Assert.False(combo.IsShowTipDependsFromNotMainGroup);
        Assert.Equal("Доставка", LegalEntityWalletType.DeliverySms.GetLocalizedName());
        // A wallet type with no resource falls back to its number as text.
        Assert.Equal("99", ((LegalEntityWalletType)99).GetLocalizedName());
    }
}
