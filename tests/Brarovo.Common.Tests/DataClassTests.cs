using System;
using Brarovo.Data;
using Xunit;

namespace Brarovo.Common.Tests
{
    public class DataClassTests
    {
        [Fact]
        public void DepartmentHealthReport_HasWarningsWhenAnyFlagIsSet()
        {
            Assert.False(new DepartmentHealthAnalyzeReport(false, false, false, false).HasWarnings);
            Assert.True(new DepartmentHealthAnalyzeReport(false, false, true, false).HasWarnings);
        }

        [Fact]
        public void TreeMenuChangeDocumentItemComparer_ComparesKeyDepartmentAndDocument()
        {
            var comparer = new TreeMenuChangeDocumentItemComparer();
            var key = new ProductSizeKey();
            var department = new DepartmentEntity();
            var document = new TreeMenuChangeDocument();
            var a = new TreeMenuChangeDocumentItem { ProductSizeKey = key, Department = department, Document = document };
            var b = new TreeMenuChangeDocumentItem { ProductSizeKey = key, Department = department, Document = document };
            var other = new TreeMenuChangeDocumentItem { ProductSizeKey = key, Department = new DepartmentEntity(), Document = document };

            Assert.True(comparer.Equals(a, b));
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(b));
            Assert.False(comparer.Equals(a, other));
            Assert.False(comparer.Equals(a, null));
            Assert.True(comparer.Equals(null, null));
        }

        [Fact]
        public void ServerResult_WithoutValue_GivesDefaultAndSuccessFromStatus()
        {
            var result = new ServerResult<string> { Status = ServiceResultStatus.SUCCESS };
            Assert.Null(result.Value);
            Assert.True(result.Success);
        }

        [Fact]
        public void NotNullProperties_RejectNull()
        {
            var key = new ProductKey(new Product(), 1m);
            Assert.Throws<ArgumentNullException>(() => key.Product = null);
            var summ = new AccountingTransactionSumm(Guid.NewGuid(), new AccountingTransactionPart(), new AccountingTransactionPart());
            Assert.Throws<ArgumentNullException>(() => summ.From = null);
            Assert.Throws<ArgumentNullException>(() => summ.To = null);
            var correction = new CorrectionTask(true, Guid.NewGuid(), Guid.NewGuid());
            Assert.Throws<ArgumentNullException>(() => correction.TaxationSystem = null);
        }
    }
}
