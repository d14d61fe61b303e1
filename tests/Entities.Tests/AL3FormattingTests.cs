using Entities.Classes;
using Xunit;

namespace Entities.Tests
{
    public class AL3FormattingTests
    {
        // A policy group: code, a CCYYMMDD date, a YYMMDD date, a 7-digit amount in cents, a name.
        private const string Group = "5BPI20240315240102  12345SMITH JOHN  ";

        [Fact]
        public void FormatDate_ReadsBothDateLengthsAsUSDates()
        {
            // A German culture makes sure the output stays MM/dd/yyyy whatever the current culture
            // is.
            using (new CultureScope("de-DE"))
            {
                Assert.Equal("03/15/2024", AL3FormattingMethods.FormatDate(Group, 5, 8));
                Assert.Equal("01/02/2024", AL3FormattingMethods.FormatDate(Group, 13, 6));
                // A length of 7 is neither date length, so it gives an empty string.
                Assert.Equal(string.Empty, AL3FormattingMethods.FormatDate(Group, 5, 7));
            }
        }

        [Fact]
        public void FormatElement_AppliesDataTypeAndClass()
        {
            using (new CultureScope("de-DE"))
            {
                var group = new AL3Group { AL3 = Group };

                var amount = AL3FormattingMethods.FormatElement(group, new AL3Element { Class = "", DataType = "N2", Start = 19, Length = 7 });
                var date = AL3FormattingMethods.FormatElement(group, new AL3Element { Class = "DT8", DataType = "", Start = 5, Length = 8 });

                // "  12345" with N2 reads as 123.45. The expected text follows the current
                // culture's decimal separator.
                Assert.Equal(123.45m.ToString(), amount);
                Assert.Equal("03/15/2024", date);
            }
        }

        [Fact]
        public void GetGenericElement_TrimsAndGuardsTheEnd()
        {
            Assert.Equal("SMITH JOHN", AL3FormattingMethods.GetGenericElement(Group, 26, 12));
            // Start 30 plus length 20 runs past the end of the group, which gives empty rather
            // than a truncated value.
            Assert.Equal(string.Empty, AL3FormattingMethods.GetGenericElement(Group, 30, 20));
        }
    }
}
