/*
 * Checks two enum-like classes. Parse returns the same static instance, VALUES lists the
 * instances, ToString and the name resource id derive from the name, and an unknown name throws
 * ArgumentException.
 */
using System;
using Brarovo.Data;
using Xunit;

namespace Brarovo.Common.Tests
{
    public class EnumClassTests
    {
        [Fact]
        public void SubscriptionStatus_ParseValuesAndResId()
        {
            Assert.Same(SubscriptionStatus.PERIODICALLY_LISTENING, SubscriptionStatus.Parse("PERIODICALLY_LISTENING"));
            Assert.Equal(4, SubscriptionStatus.VALUES.Length);
            Assert.Equal("SUBSCRIPTIONSTATUS_NAME_UNSUBSCRIBED", SubscriptionStatus.UNSUBSCRIBED.NameResId);
            // Parse is case-sensitive, so the lower-case spelling of a valid name throws.
            Assert.Throws<ArgumentException>(() => SubscriptionStatus.Parse("unsubscribed"));
        }

        [Fact]
        public void CashRegisterReportType_ParseToStringAndCode()
        {
            var type = CashRegisterReportType.Parse("OFD_STATUS");
            Assert.Same(CashRegisterReportType.OFD_STATUS, type);
            Assert.Equal("OFD_STATUS", type.ToString());
            // OFD_STATUS carries report code 1.
            Assert.Equal(1, type.ReportType);
            Assert.Equal(new[] { CashRegisterReportType.OFD_REGISTRATION, CashRegisterReportType.OFD_STATUS }, CashRegisterReportType.VALUES);
            // A name outside the two values is rejected.
            Assert.Throws<ArgumentException>(() => CashRegisterReportType.Parse("X_REPORT"));
        }
    }
}
