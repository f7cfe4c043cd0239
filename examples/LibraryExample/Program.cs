/*
 * Makes one pass of sample calls against the contract library and the Brarovo.Data types and
 * writes each result to the console. Each result gets one line, except the work-time loop, which
 * prints a line per entry. Nothing is read from input, and no state carries between statements
 * beyond the objects built just before they are printed, so each output line can be moved or
 * dropped on its own.
 */
using System;
using System.Linq;
using jalneLio.Common.Enums;
using jalneLio.Service.Contracts;
using jalneLio.Service.Contracts.Data;
using jalneLio.Service.Contracts.Data.Accounts;
using jalneLio.Service.Contracts.Data.Crm;
using jalneLio.Service.Contracts.Data.Extensions;
using jalneLio.Service.Contracts.Data.SMS;

namespace LibraryExample
{
    internal static class Program
    {
        private static void Main()
        {
            // 004: days of week, roles, wallet notifications
            var days = DaysOfWeek.Monday | DaysOfWeek.Saturday;
            Console.WriteLine("days " + days + " -> " + string.Join(",", days.ToEnumerable()));
            Console.WriteLine("support is admin-or-support: " + DaldeZaGlobalRoles.BraratroSupport.HasAnyRole(DaldeZaGlobalRoles.AdminOrSupport));
            // The cast gives the null literal the nullable enum type, so the extension for
            // WalletNotificationType? is the one chosen; an extension method may be called on a
            // null receiver like this.
            var notify = ((WalletNotificationType?)null).EvalWithSendCustomSms(true);
            Console.WriteLine("wallet notification " + notify + ": sms=" + notify.IsSendSms() + " push=" + notify.IsSendPush());

            // 006: work time, permissions, CRM e-mails, combo default group, localized names, bonus name check
            foreach (var workTime in OrganizationWorkTime.ConvertWorkTime("09:00-18:00;00:00-24:00;00:00-00:00"))
                Console.WriteLine("work time from=" + workTime.From + " to=" + workTime.To + " allDay=" + workTime.AllDay + " dayOff=" + workTime.DayOff + " -> " + workTime);
            var site = new DaldeZaUserSiteLevelPermissions(new[] { DaldeZaPermissions.Guests | DaldeZaPermissions.EditSettings });
            // The only value passed joins Guests and EditSettings with |, and ViewReports is not
            // in it, so this line shows how a permission that was left out reads.
            Console.WriteLine("permissions guests=" + site.Guests + " editSettings=" + site.EditSettings + " viewReports=" + site.ViewReports + " -> " + site.GetPermissions());
            var crm = new CrmOrganizationInfo("42", "Cafe", "boss@cafe.ru; cook@cafe.ru", "", "bill@cafe.ru");
            // If ChainEmail is null, the ?? prints "(none)"; without it the null would concatenate
            // as an empty string and the gap would be hard to spot.
            Console.WriteLine("crm e-mail=" + crm.Email + " invoice=" + crm.InvoiceEmail + " chain=" + (crm.ChainEmail ?? "(none)"));
            var combo = new ComboSettings("Lunch", ComboSettings.ComboPriceModificationType.FixedPrice, 300m, null, 1, null, false);
            Console.WriteLine("combo groups: " + string.Join(", ", combo.Groups.Select(g => g.Name + " (" + g.Products.Count + " product)")));
            Console.WriteLine("wallet names: " + string.Join(", ", new[] { LegalEntityWalletType.SubscriptionSms, LegalEntityWalletType.DeliverySms, LegalEntityWalletType.ServiceSms }.Select(t => t.GetLocalizedName())));
            var org = new CorporateNutritionOrganization { CustomBonusName = "  Points " };
            // The quotes around the value make leading and trailing spaces visible, so the output
            // shows whether the setter kept or trimmed the spaces of "  Points ".
            Console.WriteLine("bonus name '" + org.CustomBonusName + "'");
            try
            {
                org.CustomBonusName = "bad\u0007name";
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("bonus name refused: " + e.Message);
            }
            Console.WriteLine(BizSettingDescriptions.CompanyExport.SpecificBatchSizes);
            Console.WriteLine("ConnectionException.Create(no response) -> " + Brarovo.Data.ConnectionException.Create(new System.Net.WebException("refused")).Result);
            Console.WriteLine("SubscriptionStatus.Parse(IMMEDIATELY_LISTENING) -> " + Brarovo.Data.SubscriptionStatus.Parse("IMMEDIATELY_LISTENING").NameResId);
            Console.WriteLine("CashRegisterReportType.Parse(OFD_STATUS) -> " + Brarovo.Data.CashRegisterReportType.Parse("OFD_STATUS").ReportType);
            Console.WriteLine("DepartmentHealthAnalyzeReport(negative balances).HasWarnings -> " + new Brarovo.Data.DepartmentHealthAnalyzeReport(false, false, true, false).HasWarnings);
        }
    }
}
