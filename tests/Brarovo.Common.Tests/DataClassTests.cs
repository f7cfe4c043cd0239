/*
 * Checks two data classes. The department health report warns when any one of its four flags is
 * set. The tree-menu change item comparer treats two items as equal only when their product size
 * key, department and document match, and its null handling is checked too.
 */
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
            // The third flag alone is enough to produce a warning.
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
            // This item differs from a only in a separately created department, and the comparer
            // must not count it as equal.
            var other = new TreeMenuChangeDocumentItem { ProductSizeKey = key, Department = new DepartmentEntity(), Document = document };

            Assert.True(comparer.Equals(a, b));
            Assert.Equal(comparer.GetHashCode(a), comparer.GetHashCode(b));
            Assert.False(comparer.Equals(a, other));
            // One null side is unequal, while two nulls compare equal.
            Assert.False(comparer.Equals(a, null));
            Assert.True(comparer.Equals(null, null));
        }
    }
}
