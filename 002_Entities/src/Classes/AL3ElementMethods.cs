/*
 * Pulls transaction and policy dates out of a fixed-width AL3 group string and returns them as
 * MM/dd/yyyy text through AL3FormattingMethods.FormatDate. Most methods first try an 8-digit
 * CCYYMMDD field near the end of the group. They fall back to a 6-digit YYMMDD field at an earlier
 * position when the group is too short or the long field does not parse.
 */
namespace Entities.Classes
{
    public static class AL3ElementMethods
    {
        #region Dates

        public static string TransactionDate(string al3Group)
        {
            string dateValue = string.Empty;

            // Positions are 1-based. The 8-character field at 197 ends at position 204, so Length
            // + 1 >= 205 means the group holds at least 204 characters, the same bound GetElement
            // enforces.
            if (al3Group.Length + 1 >= 205) // has effective date
            {
                dateValue = AL3FormattingMethods.FormatDate(al3Group, 197, 8);
            }

            // FormatDate returns empty both for a missing field and for text that is not a valid
            // date, such as blanks, so either case falls back to the 6-digit field.
            if (string.IsNullOrEmpty(dateValue))
            {
                return AL3FormattingMethods.FormatDate(al3Group, 147, 6);
            }

            return dateValue;
        }

        public static string TransactionEffectiveDate(string al3Group)
        {
            string dateValue = string.Empty;

            if (al3Group.Length + 1 >= 213) // has expiration date
            {
                dateValue = AL3FormattingMethods.FormatDate(al3Group, 205, 8);
            }

            if (string.IsNullOrEmpty(dateValue))
            {
                return AL3FormattingMethods.FormatDate(al3Group, 161, 6);
            }

            return dateValue;
        }

        public static string PolicyOriginDate(string al3Group)
        {
            string dateValue = string.Empty;

            if (al3Group.Length + 1 >= 109) // has orgin
            {
                dateValue = AL3FormattingMethods.FormatDate(al3Group, 101, 8);
            }
            
            // There is no fallback here, so a group shorter than 108 characters or an unparseable
            // field gives an empty string.
            return dateValue;
        }

        public static string PolicyEffectiveDate(string al3Group)
        {
            string dateValue = string.Empty;

            if (al3Group.Length + 1 >= 266) // has effective date
            {
                dateValue = AL3FormattingMethods.FormatDate(al3Group, 258, 8);
            }

            if (string.IsNullOrEmpty(dateValue))
            {
                return AL3FormattingMethods.FormatDate(al3Group, 81, 6);
            }

            return dateValue;
        }

        public static string PolicyExpirationDate(string al3Group)
        {
            string dateValue = string.Empty;

            if (al3Group.Length + 1 >= 274) // has expiration date
            {
                dateValue = AL3FormattingMethods.FormatDate(al3Group, 266, 8);
            }

            if (string.IsNullOrEmpty(dateValue))
            {
                return AL3FormattingMethods.FormatDate(al3Group, 87, 6);
            }

            return dateValue;
        }

        #endregion
    }
}
