namespace Entities.Classes
{
    using System.Linq;
    using System;
    using System.Globalization;

    /// <summary>
    /// Positions are 1-based. Formatters return an empty string for missing or unparsable input
    /// rather than throwing, except where noted.
    /// </summary>
    public static class AL3FormattingMethods
    {
        #region Utilities

        /// <summary>
        /// Formats an element from the AL3.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatElement(AL3Group group, AL3Element element)
        {
            // get element value
            bool hasClass = !string.IsNullOrEmpty(element.Class.Trim());
            // The data type is applied first and the class code works on its output. hasClass
            // stops FormatNn from converting to a decimal, so class codes still get the
            // zero-padded digits.
            string formattedString = FormatByDataType(element.DataType, GetElement(group.AL3, element.Start, element.Length), hasClass);

            // format by class
            if (hasClass)
            {
                formattedString = FormatByClassCode(element.Class, formattedString);
            }

            return formattedString;
        }

        /// <summary>
        /// because sometimes even when theres no logic that replaces ? with spaces, we need to do it manually
        /// </summary>
        /// <returns></returns>
        private static string RemoveNonsenseCharacters(string element)
        {
            return element.Replace("?", " ");
        }
        
        /// <summary>
        /// Gets an element from a AL3 group.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">length.</param>
        /// <returns></returns>
        public static string GetElement(string group, int start, int length)
        {
            if (group == null)
            {
                return string.Empty;
            }

            // 1-based: start 1 with length 3 reads Substring(0, 3). A field running past the end
            // gives an empty string instead of throwing.
            if (start - 1 + length > group.Length)
            {
                return string.Empty;
            }

            return RemoveNonsenseCharacters(group.Substring(start - 1, length));
        }

        /// <summary>
        /// Gets the generic element (just trims it)
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        public static string GetGenericElement(string group, int start, int length)
        {
            return GetElement(group, start, length).Trim();
        }

        /// <summary>
        /// Gets a Y/N element and returns a boolean.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        public static bool GetYesNo(string group, int start, int length)
        {
            // Only an exact "Y" after trimming is true. Empty or out-of-range fields are false.
            return GetGenericElement(group, start, length) == "Y";
        }

        /// <summary>
        /// Gets the formatted date.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        public static string FormatDate(string group, int start, int length)
        {
            string rawDate = GetElement(group, start, length);

            // Only lengths 6 and 8 are recognised; any other length gives an empty string.
            switch (length)
            {
                case 6:
                    return FormatDT6(rawDate);
                case 8:
                    return FormatDT8(rawDate);
            }

            return string.Empty;
        }

        #endregion

        #region Formatting

        /// <summary>
        /// Formats a DT8 element (8 digit date with date separator CCYYMMDD
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatDT8(string element)
        {
            // CCYYMMDD is rearranged to MM/DD/CCYY and then reparsed by CleanDate, so an invalid
            // date gives an empty string.
            if (string.IsNullOrEmpty(element) || element.Length != 8)
            {
                return string.Empty;
            }

            // convert to US
            return CleanDate(element.Substring(4, 2) + "/" + element.Substring(6, 2) + "/" + element.Substring(0, 4));
        }

        /// <summary>
        /// Formats a DT6 element
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatDT6(string element)
        {
            // YYMMDD becomes MM/DD/YY. DateTime parsing in CleanDate then picks the century for
            // the two-digit year.
            if (string.IsNullOrEmpty(element) || element.Length != 6)
            {
                return string.Empty;
            }

            // convert to US
            return CleanDate(element.Substring(2, 2) + "/" + element.Substring(4, 2) + "/" + element.Substring(0, 2));
        }

        /// <summary>
        /// Formats a D4Y element
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatD4Y(string element)
        {
            // MMCCYY with the day fixed at 01.
            if (string.IsNullOrEmpty(element) || element.Length != 6)
            {
                return string.Empty;
            }

            // convert to US
            return CleanDate(element.Substring(0, 2) + "/01/" + element.Substring(2, 4));
        }
        
        /// <summary>
        /// Formats a D2Y element
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatD2Y(string element)
        {
            // MMYY with the day fixed at 01. The century is chosen by DateTime parsing.
            if (string.IsNullOrEmpty(element) || element.Length != 4)
            {
                return string.Empty;
            }

            // convert to US
            return CleanDate(element.Substring(0, 2) + "/01/" + element.Substring(2, 2));
        }

        /// <summary>
        /// Formats a TI element (a time stamp)
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatTI(string element)
        {
            if (string.IsNullOrEmpty(element))
            {
                return string.Empty;
            }

            // Expects at least four characters: HHMM becomes HH:MM, anything after is dropped, and
            // shorter input throws.
            return element.Substring(0, 2) + ":" + element.Substring(2, 2);
        }

        /// <summary>
        /// Formats a WD element (6 char money received in whole dollars)
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatWD(string element)
        {
            if (string.IsNullOrEmpty(element))
            {
                return string.Empty;
            }

            // Only a prefix: no decimal point is inserted and the digits are not checked.
            return "$" + element;
        }

        /// <summary>
        /// Formats a DC element (dollars with cents 6 char)
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatDC(string element)
        {
            if (string.IsNullOrEmpty(element))
            {
                return string.Empty;
            }

            return "$" + element;
        }

        /// <summary>
        /// Formats a PCT element (percentage. 5char whole%)
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatPCT(string element)
        {
            if (string.IsNullOrEmpty(element))
            {
                return string.Empty;
            }

            return element + "%";
        }

        /// <summary>
        /// Formats a MOD element (Thirty or more digits. if over 30, continue to next group)
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatMOD(string element)
        {
            if (string.IsNullOrEmpty(element))
            {
                return string.Empty;
            }

            return element;
        }

        /// <summary>
        /// Formats a PH element (phone number with area code)
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatPH(string element)
        {
            if (string.IsNullOrEmpty(element))
            {
                return string.Empty;
            }
            
            // Expects at least ten digits: AAAEEENNNN becomes (AAA)EEE-NNNN. Digits past the tenth
            // are appended after an "x". Shorter input throws.
            string rawPh = "(" + element.Substring(0, 3) + ")" + element.Substring(3, 3) + "-" +
                           element.Substring(6, 4);

            string ext = string.Empty;

            if (element.Length > 10)
            {
                ext = "x" + element.Substring(10, element.Length - 10);
            }

            return rawPh + ext;
        }

        /// <summary>
        /// Formats a Nn element (N format n decline)
        /// N can be 5 - 21
        /// n can be 0 - 9
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="precision">The precision.</param>
        /// <param name="hasClass">if set to <c>true</c> [has class].</param>
        /// <returns></returns>
        public static string FormatNn(string element, char precision, bool hasClass)
        {
            // Spaces are removed and the value is left-padded with zeros back to its width, so "
            // 12 5" becomes "00125". Precision 'V' or '0' inserts no point, 'N' means two places,
            // and a digit gives that many. For example, "001234" with '2' becomes "0012.34", then
            // 12.34.
            int width = element.Length;
            string rawElement = element.Replace(" ", string.Empty).PadLeft(width, '0');
            
            if (string.IsNullOrEmpty(rawElement))
            {
                return string.Empty;
            }

            string formattedElement = string.Empty;

            if (precision == 'V' || precision == '0')
            {
                formattedElement = rawElement;
            }
            else
            {
                int decimalPlace = precision == 'N' ? 2 : (int)char.GetNumericValue(precision);
                formattedElement = rawElement.Substring(0, (rawElement.Length - decimalPlace)) + "." + rawElement.Substring(rawElement.Length - decimalPlace, decimalPlace);
            }

            if (!hasClass)
            {
                try
                {
                    // Text that will not parse comes back as "*BAD DATA*". The point inserted above
                    // is read as the decimal point; output uses the current culture's separator.
                    decimal dec = Convert.ToDecimal(formattedElement.Trim(), CultureInfo.InvariantCulture);
                    return dec.ToString();
                }
                catch
                {
                    return "*BAD DATA*";
                }
            }

            return formattedElement;
        }

        /// <summary>
        /// Formats a Sn element (N format n decline)
        /// N can be 5 - 21
        /// n can be 0 - 9
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="precision">The precision.</param>
        /// <returns></returns>
        public static string FormatSn(string element, char precision)
        {
            int width = element.Length;
            string rawElement = element.Replace(" ", string.Empty).PadLeft(width, '0');

            if (string.IsNullOrEmpty(rawElement))
            {
                return string.Empty;
            }

            string formattedElement = string.Empty;

            // A trailing + or - is treated as the sign and moved to the front. For example,
            // "01234-" with '2' becomes "012.34", then "-012.34", then -12.34. Unlike FormatNn,
            // the result is always converted to a decimal.
            char indicator = rawElement.Last();
            bool hasIndicator = indicator == '+' || indicator == '-';
            int indicatorPlace = hasIndicator ? 1 : 0;

            if (precision == 'V' || precision == '0')
            {
                formattedElement = rawElement.Substring(0, (rawElement.Length - indicatorPlace));
            }
            else
            {
                int decimalPlace = precision == 'N' ? 2 : (int)char.GetNumericValue(precision);
                formattedElement = rawElement.Substring(0, (rawElement.Length - decimalPlace - indicatorPlace)) + "." + rawElement.Substring(rawElement.Length - decimalPlace - indicatorPlace, decimalPlace);
            }

            if (hasIndicator)
            {
                formattedElement = indicator.ToString() + formattedElement;
            }

            try
            {
                decimal dec = Convert.ToDecimal(formattedElement.Trim(), CultureInfo.InvariantCulture);
                return dec.ToString();
            }
            catch
            {
                return "*BAD DATA*";
            }
        }

        /// <summary>
        /// Formats an element by data type.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="element">The element.</param>
        /// <param name="hasClass">whether the element has a class code</param>
        /// <returns></returns>
        public static string FormatByDataType(string dataType, string element, bool hasClass)
        {
            // Blank values are returned unchanged, padding included. Types starting with N or S
            // need a second character for the precision.
            if (string.IsNullOrEmpty(dataType) || (string.IsNullOrEmpty(element.Trim())))
            {
                return element;
            }

            switch (dataType[0])
            {
                case 'N': // numeric
                    return FormatNn(element, dataType[1], hasClass);
                case 'S': // signed numeric
                    return FormatSn(element, dataType[1]);
                default:
                    return element;
            }
        }

        /// <summary>
        /// Formats an element by class code.
        /// </summary>
        /// <param name="classCode">The class code.</param>
        /// <param name="element">The element.</param>
        /// <returns></returns>
        public static string FormatByClassCode(string classCode, string element)
        {
            if (string.IsNullOrEmpty(classCode) || (string.IsNullOrEmpty(element.Trim())))
            {
                return element;
            }

            switch (classCode)
            {
                case "DT8":
                    return FormatDT8(element);
                case "DT6":
                    return FormatDT6(element);
                case "D4Y":
                    return FormatD4Y(element);
                case "D2Y":
                    return FormatD2Y(element);
                case "TI":
                    return FormatTI(element);
                case "WD":
                    return FormatWD(element);
                case "DC":
                    return FormatDC(element);
                case "PCT":
                    return FormatPCT(element);
                case "MOD":
                    return FormatMOD(element);
                case "PH":
                    return FormatPH(element);
                case "NM": // custom for NameFormat code
                    // Drops the first character of the name format field.
                    return element.Substring(1, element.Length - 1);
                default:
                    return element;
            }
        }

        /// <summary>
        /// Strips out time if detecting a valid date with time.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public static string CleanDate(string date)
        {
            DateTime parsedDate;
            // An empty day, as in MM//CCYY, becomes day 01. The date is read and written in the US
            // form whatever the current culture.
            if (DateTime.TryParse(date.Trim().Replace("//", "/01/"), CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
            {
                return parsedDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the name format.
        /// </summary>
        /// <param name="code">The code.</param>
        /// <returns></returns>
        public static string GetNameFormat(string code)
        {
            // This is used for any code not listed, including null.
            string nameFormat = "FML&FM(L)";

            switch (code)
            {
                case "P":
                    nameFormat = "FML";
                    break;
                case "F":
                    nameFormat = "FM&FML";
                    break;
                case "C":
                    nameFormat = "COMPANY";
                    break;
                case "G":
                    nameFormat = "VARIABLE";
                    break;
            }

            return nameFormat;
        }

        #endregion

        #region Element Stuff

        /// <summary>
        /// Returns an sn element as a decimal.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">The length.</param>
        /// <param name="precision">The precision.</param>
        /// <returns></returns>
        public static decimal GetSnElement(string group, int start, int length, char precision)
        {
            decimal returnVal;
            // The field is read untrimmed, so padding uses the full field width. Blank fields and
            // "*BAD DATA*" both give 0.
            decimal.TryParse(FormatSn(GetElement(group, start, length), precision), out returnVal);
            return returnVal;
        }


        /// <summary>
        /// Returns a nn element as a double.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">The length.</param>
        /// <param name="precision">The precision.</param>
        /// <returns></returns>
        public static double GetNnElement(string group, int start, int length, char precision)
        {
            double returnVal;
            // Passes hasClass false so the value is always normalised through decimal. Blank or
            // bad data gives 0.
            double.TryParse(FormatNn(GetElement(group, start, length), precision, false), out returnVal);
            return returnVal;
        }

        /// <summary>
        /// Gets a date element (dt8 or dt6) and returns a datetime.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <param name="start">The start.</param>
        /// <param name="length">The length.</param>
        /// <returns></returns>
        public static DateTime? GetDateElement(string group, int start, int length)
        {
            DateTime returnVal;
            // Null when the field is missing, has a length other than 6 or 8, or is not a valid
            // date.
            if (DateTime.TryParse(FormatDate(group, start, length), out returnVal))
            {
                return returnVal;
            }

            return null;
        }

        #endregion
    }
}
