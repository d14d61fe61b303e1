using System;
using System.Linq;

namespace Raters.Classes
{
    /// <summary>
    /// The insurance lines and rating states of the comparative rater, and the quote types of
    /// saved quote lines in its terms.
    /// </summary>
    public static class XanaRate
    {
        public const string Auto = "Auto";
        public const string Home = "Home";

        /// <summary>The line a new quote starts with.</summary>
        public static string GetInsuranceLine()
        {
            return Auto;
        }

        /// <summary>The given line when the rater knows it, else the default line.</summary>
        public static string GetInsuranceLine(string insuranceLine)
        {
            var known = new[] { Auto, Home }.FirstOrDefault(l => l.Equals(insuranceLine == null ? null : insuranceLine.Trim(), StringComparison.OrdinalIgnoreCase));
            return known ?? GetInsuranceLine();
        }

        /// <summary>No state chosen: the user picks it in the rater.</summary>
        public static string GetRatingState()
        {
            return string.Empty;
        }

        /// <summary>A state code as the rater takes it: two upper-case letters.</summary>
        public static string GetRatingState(string ratingState)
        {
            return string.IsNullOrWhiteSpace(ratingState) ? GetRatingState() : ratingState.Trim().ToUpperInvariant();
        }

        /// <summary>The state of an address (the customer's mailing address), when it has one.</summary>
        public static string GetRatingState(bool fromAddress, string state)
        {
            return fromAddress ? GetRatingState(state) : GetRatingState();
        }

        /// <summary>The rater's line for a saved quote line type ("PA" personal auto, "HO" homeowners).</summary>
        public static string ConvertQuoteType(string quoteType)
        {
            switch ((quoteType ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "PA":
                case "AUTO":
                    return Auto;
                case "HO":
                case "HOME":
                    return Home;
                default:
                    return GetInsuranceLine();
            }
        }
    }
}
