/*
 * Checks that entities report required-field errors through the IDataErrorInfo indexer and that
 * Methods.HasErrors sees them.
 */
using System.ComponentModel;
using Xunit;

namespace Entities.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void RequiredFields_AreReportedThroughIDataErrorInfo()
        {
            IDataErrorInfo company = new WritingCompany { DisplayName = "  " };
            IDataErrorInfo term = new PolicyTerm();

            // A whitespace-only name counts as missing. A PolicyTerm with its default
            // EffectiveDate fails the same way.
            Assert.Equal("This value is not valid.", company["DisplayName"]);
            Assert.Equal("This value is not valid.", term["EffectiveDate"]);
            // Fields without a rule return null, not an empty string.
            Assert.Null(company["PolicyFormat"]);
            Assert.True(Methods.HasErrors(company));

            ((WritingCompany)company).DisplayName = "Acme Mutual";
            Assert.Null(company["DisplayName"]);
        }
    }
}
