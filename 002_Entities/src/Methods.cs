/*
 * Static helpers shared by the entity classes. They cover XML round-tripping through
 * XmlSerializer, display and HTML formatting, and date arithmetic. They also sync
 * ObservableCollections by a key property read through reflection, and map policy transaction
 * types to and from codes and captions. GetGenericValidationError checks only DataAnnotations
 * Required attributes and returns null when a value is valid, which is the contract that
 * IDataErrorInfo indexers such as WritingCompany's rely on. HasErrors and the collection helpers
 * find members by string name at run time, so renaming a property silently changes their results.
 */
using System.Xml;
using System.Xml.Serialization;

using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net;
using System.Reflection;

namespace Entities
{
    public static class Methods
    {
        /// <summary>
        /// The reader prohibits DTDs, so input with a DOCTYPE fails with an XmlException instead of
        /// being processed. A null XmlResolver means no external resource is fetched while reading.
        /// The cast throws if the root element does not deserialize to T.
        /// </summary>
        public static T DeserializeXMLToObject<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

            using (StringReader reader = new StringReader(xml))
            using (XmlReader xmlReader = XmlReader.Create(reader, settings))
            {
                return (T)serializer.Deserialize(xmlReader);
            }
        }

        public static string SerializeObjectToXML(object objectToSerialize)
        {
            // The serializer is built from the runtime type, so a derived instance writes its own
            // members and not just those of the declared type. Because StringWriter reports
            // UTF-16, the XML declaration in the result names utf-16.
            XmlSerializer serializer = new XmlSerializer(objectToSerialize.GetType());

            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, objectToSerialize);
                return writer.ToString();
            }
        }

        /// <summary>
        /// This is three-valued: null gives an empty string, false gives "No", and true gives
        /// "Yes".
        /// </summary>
        public static string BoolToYesNo(bool? value)
        {
            if (value == null)
            { return string.Empty; }
            return value == false ? "No" : "Yes";
        }

        public static bool IsOdd(int value)
        {
            // A negative odd value gives a remainder of -1, not 1, so the check is against zero.
            // For example, -3 % 2 is -1, which is not 0, so the result is true.
            return value % 2 != 0;
        }

        /// <summary>
        /// Optional parts are joined with Environment.NewLine and are skipped when null or empty.
        /// The city/state/zip line is always present. For example, ("S1", null, "C", "ST", "Z")
        /// gives "S1", a newline, then "C, ST Z".
        /// </summary>
        public static string FormatAddress(string street1, string street2, string city, string state, string zip, string county = null, string country = null)
        {
            string value = street1;
            if (!string.IsNullOrEmpty(street2))
            {
                value += Environment.NewLine + street2;
            }

            value += Environment.NewLine + string.Format("{0}, {1} {2}", city, state, zip);
            if (!string.IsNullOrEmpty(county))
            {
                value += Environment.NewLine + county;
            }
            if (!string.IsNullOrEmpty(country))
            {
                value += Environment.NewLine + country;
            }

            return value;
        }

        public static string NullableDateToString(DateTime? value)
        {
            // In a custom format, "/" is the current culture's date separator, so the output can
            // differ from a literal slash under other cultures.
            return value == null ? string.Empty : value.Value.ToString("MM/dd/yyyy");
        }

        public static string FormatStringForHtml(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // Encoding runs before the replacement so the inserted <br> tags are not escaped
            // themselves. Only full Environment.NewLine sequences are replaced, so a bare "\n"
            // stays as it is on platforms where NewLine is "\r\n".
            return WebUtility.HtmlEncode(value).Replace(Environment.NewLine, @"<br>");
        }

        /// <summary>
        /// Builds a stub entity that carries only its key value. The property is found by name via
        /// reflection, so keyFieldName must name a writable public property of T.
        /// </summary>
        public static void AddForeignKey<T, TKey>(System.Collections.ObjectModel.ObservableCollection<T> collection, string keyFieldName, TKey value) where T : new()
        {
            T newEntity = new T();
            newEntity.GetType().GetProperty(keyFieldName).SetValue(newEntity, value, null);

            // Setting the key through a change-tracking setter can move the entity to Modified.
            // Tracking is stopped and the state is reset to Unchanged before the stub enters the
            // collection.
            if (newEntity is IObjectWithChangeTracker)
            {
                IObjectWithChangeTracker changeTracking = (newEntity as IObjectWithChangeTracker);
                changeTracking.StopTracking();
                changeTracking.MarkAsUnchanged();
            }

            collection.Add(newEntity);
        }

        /// <summary>
        /// Makes collection match list by key without replacing the collection instance, so
        /// bindings to it stay valid. For example, if the collection has keys {1,2} and list has
        /// {2,3}, then 3 is added, 2 is replaced only when isComplex is set, and 1 is removed.
        /// </summary>
        public static void UpdateEntityKeyCollection<T>(System.Collections.ObjectModel.ObservableCollection<T> collection, List<T> list, string keyFieldName, bool isComplex)
        {
            foreach (T item in list)
            {
                // A fresh snapshot from ToList is taken on each pass, so items added earlier in
                // this loop count as present. Duplicate keys in list are therefore added only
                // once.
                if (!CheckIfEntityExistsInCollection(item, keyFieldName, collection.ToList()))
                {
                    collection.Add(item);
                }
                else
                {
                    if (isComplex)
                    {
                        int index = CheckIfEntityExistsInCollectionAndReturnIndex(item, keyFieldName, collection.ToList());
                        if (index > -1)
                        {
                            collection[index] = item;
                        }
                    }
                }
            }

            // Removals are gathered first and applied afterwards, because removing from the
            // collection while enumerating it would invalidate the enumerator.
            List<T> toBeRemoved = new List<T>();

            foreach (T item in collection)
            {
                if (!CheckIfEntityExistsInCollection(item, keyFieldName, list))
                {
                    toBeRemoved.Add(item);
                }
            }

            foreach (T item in toBeRemoved)
            {
                collection.Remove(item);
            }
        }

        /// <summary>
        /// Keys are compared through ToString. Values of different types with the same text match:
        /// an int 1 and a string "1" are equal here.
        /// </summary>
        public static bool CheckIfEntityExistsInCollection<T>(T entity, string keyFieldName, List<T> collection)
        {
            foreach (T item in collection)
            {
                if (item.GetType().GetProperty(keyFieldName).GetValue(item, null).ToString() == entity.GetType().GetProperty(keyFieldName).GetValue(entity, null).ToString())
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same ToString key match as CheckIfEntityExistsInCollection. Returns the
        /// zero-based position of the first match, or -1 when there is none.
        /// </summary>
        public static int CheckIfEntityExistsInCollectionAndReturnIndex<T>(T entity, string keyFieldName, List<T> collection)
        {
            int index = 0;
            foreach (T item in collection)
            {
                if (item.GetType().GetProperty(keyFieldName).GetValue(item, null).ToString() == entity.GetType().GetProperty(keyFieldName).GetValue(entity, null).ToString())
                    return index;
                ++index;
            }

            return -1;
        }

        public static int MonthsBetweenDates(DateTime startDate, DateTime endDate)
        {
            // Only year and month are used; days are ignored. For example, start year Y month 3
            // and end year Y+1 month 1 give -12 + 3 - 1 = -10, and the absolute value makes it 10
            // whichever date comes first.
            return Math.Abs((12 * (startDate.Year - endDate.Year)) + startDate.Month - endDate.Month);
        }

        /// <summary>
        /// Counts whole years, as for an age. A null start gives 0, and a null end defaults to
        /// today's date.
        /// </summary>
        public static int YearsBetweenDates(DateTime? startDate, DateTime? endDate = null)
        {
            if (startDate == null)
            {
                return 0;
            }
            if (endDate == null)
            {
                endDate = DateTime.Today;
            }

            var age = endDate.Value.Year - startDate.Value.Year;

            // This takes off one year when the anniversary has not been reached yet. For example,
            // a start in year Y on June 15 and an end in year Y+10 on June 14 give age 10.
            // Shifting the end back 10 years gives June 14 of year Y, which is earlier than the
            // start, so the result is 9.
            if (startDate.Value > endDate.Value.AddYears(-age))
            { 
                age--;
            }

            return age;
        }

        #region Bound Method Helpers

        /// <summary>
        /// Gives the display caption for a transaction type. PolicyChange is shown as
        /// "Endorsement", and Synchronization and FromAL3 share one caption. Any type not listed
        /// gives an empty string.
        /// </summary>
        public static string GetPolicyTransactionDescription(Constants.PolicyTransactionType transactionType)
        {
            switch (transactionType)
            {
                case Constants.PolicyTransactionType.Binder:
                    return "Binder";
                case Constants.PolicyTransactionType.CancellationConfirmation:
                    return "Cancellation Confirmation";
                case Constants.PolicyTransactionType.CancellationRequest:
                    return "Cancellation Request";
                case Constants.PolicyTransactionType.Audit:
                    return "Audit";
                case Constants.PolicyTransactionType.NewBusiness:
                    return "New Business";
                case Constants.PolicyTransactionType.NonRenewal:
                    return "Non-Renewal";
                case Constants.PolicyTransactionType.PolicyChange:
                    return "Endorsement";
                case Constants.PolicyTransactionType.Reinstatement:
                    return "Reinstatement";
                case Constants.PolicyTransactionType.Renewal:
                    return "Renewal";
                case Constants.PolicyTransactionType.Rewrite:
                    return "Rewrite";
                case Constants.PolicyTransactionType.Reissue:
                    return "Reissue";
                case Constants.PolicyTransactionType.RemoveBinderStatus:
                    return "Remove Binder Status";
                case Constants.PolicyTransactionType.Synchronization:
                case Constants.PolicyTransactionType.FromAL3:
                    return "Synchronization";
            }

            return string.Empty;
        }

        /// <summary>
        /// The match is exact and case-sensitive. Any unknown or null code falls back to
        /// Synchronization. No code yields FromAL3 or RemoveBinderStatus.
        /// </summary>
        public static Constants.PolicyTransactionType GetPolicyTransactionTypeFromCode(string code)
        {
            switch (code)
            {
                case "BND":
                    return Constants.PolicyTransactionType.Binder;
                case "XLC":
                    return Constants.PolicyTransactionType.CancellationConfirmation;
                case "XLN":
                    return Constants.PolicyTransactionType.CancellationRequest;
                case "NBS":
                    return Constants.PolicyTransactionType.NewBusiness;
                case "RWX":
                    return Constants.PolicyTransactionType.NonRenewal;
                case "PCH":
                    return Constants.PolicyTransactionType.PolicyChange;
                case "PAB":
                    return Constants.PolicyTransactionType.Audit;
                case "REI":
                    return Constants.PolicyTransactionType.Reinstatement;
                case "RWL":
                    return Constants.PolicyTransactionType.Renewal;
                case "REW":
                    return Constants.PolicyTransactionType.Rewrite;
                case "RIX":
                    return Constants.PolicyTransactionType.Reissue;
                case "SYN":
                    return Constants.PolicyTransactionType.Synchronization;
            }

            return Constants.PolicyTransactionType.Synchronization;
        }
        #endregion

        #region Property Validation

        /// <summary>
        /// Every public property is checked except the one named "HasErrors". The loop stops at the
        /// first property that reports a message.
        /// </summary>
        public static bool HasErrors(object entity)
        {
            var properties = entity.GetType().GetProperties().Select(x => x.Name).Where(p => p != "HasErrors");

            foreach (string item in properties)
            {
                string errorMessage = GetGenericValidationError(entity, item);
                if (!string.IsNullOrEmpty(errorMessage))
                { 
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only [Required] is checked here; StringLength and other attributes are ignored. Required
        /// is enforced only for string, DateTime, Guid and byte[] properties, so a required bool or
        /// int never fails. A null result means no error.
        /// </summary>
        public static string GetGenericValidationError(object entity, string propertyName)
        {
            string result = null;

            if (string.IsNullOrEmpty(propertyName))
            {
                return result;
            }

            if (entity == null)
            {
                return result;
            }

            PropertyInfo property = entity.GetType().GetProperty(propertyName);
            Type tProperty = property.PropertyType;

            object value;
            // Any exception thrown while reading the value or its attributes makes the method
            // return null, so the property counts as valid.
            try
            {
                value = entity.GetType().GetProperty(propertyName).GetValue(entity, null);

                foreach (var attribute in property.GetCustomAttributes(false))
                {
                    if (attribute is RequiredAttribute)
                    {
                        switch (tProperty.ToString())
                        {
                            case "System.String":
                                // A string made only of whitespace fails the same way as null.
                                if (value == null || value.ToString().Trim() == string.Empty)
                                {
                                    result = "This value is not valid.";
                                }
                                break;

                            case "System.DateTime":
                                // DateTime.MinValue, the default of an unset DateTime, counts as
                                // missing.
                                if (value == null || (DateTime)value == DateTime.MinValue)
                                {
                                    result = "This value is not valid.";
                                }
                                break;

                            case "System.Guid":
                                // Guid.Empty, the default of an unset Guid, counts as missing.
                                if (value == null || (Guid)value == Guid.Empty)
                                {
                                    result = "This value is not valid.";
                                }
                                break;

                            case "System.Byte[]":
                                if (value == null)
                                {
                                    result = "This value is not valid.";
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            return result;
        }
        #endregion


        #region Format comments section
        /// <summary>
        /// Formats raw tag data to html.
        /// </summary>
        public static string FormatTags(List<string> rawTags)
        {
            // Null or empty input gives an empty string. Each tag is HTML-encoded and wrapped in
            // its own div.
            string htmlTags = string.Empty;

            if (rawTags == null)
            { 
                return htmlTags;
            }

            foreach (string tag in rawTags)
            {
                htmlTags += @"<div class=""tag"">" + WebUtility.HtmlEncode(tag) + "</div>";
            }

            return htmlTags;
        }

        public static string FormatCommentsSection(string rawComments, List<string> rawTags, string commentsCaption = "Comments")
        {
            // #INSERT is a placeholder that is later replaced with the rows that are present.
            string wrapperHtml = @"<div class=""div-table""> #INSERT </div><br><br>";
            string innerHtml = string.Empty;
            // Both rows are built up front, but each is used only when its input is present.
            string commentsHtml = @"<div class=""div-row""><div class=""div-cell-label comment-cell-label"">" + commentsCaption + @":</div><div class=""div-cell-field comment-cell-field"">" + FormatStringForHtml(rawComments) + @"</div></div>";
            string tagsHtml = @"<div class=""div-row""><div class=""div-cell-label comment-cell-label"">Tags:</div><div class=""div-cell-field comment-cell-field""><span class=""data-field"">" + Methods.FormatTags(rawTags) + @"</span></div></div>"; 

            // An empty comment string leaves out the comments row even when tags exist. For
            // example, empty comments with tags ["a"] give the table with only the Tags row.
            if (!string.IsNullOrEmpty(rawComments))
            {
                innerHtml = innerHtml + commentsHtml;
            }
            if (rawTags != null && rawTags.Any())
            {
                innerHtml = innerHtml + tagsHtml;
            }
            // When there are no comments and no tags, an empty string is returned instead of an
            // empty table.
            if (string.IsNullOrEmpty(innerHtml))
            {
                return string.Empty;
            }

            return wrapperHtml.Replace("#INSERT", innerHtml);
        }
        #endregion

        #region Formatting Methods

        /// <summary>
        /// This is an extension method on string. Everything from the first 'x' or 'X' onward is
        /// dropped, which is treated as an extension. Then "%20", parentheses and hyphens are
        /// removed, while plain spaces are kept. For example, "(12) 3-4 x5" becomes "12 34 ".
        /// </summary>
        public static string RemovePhoneFormatting(this string phoneNumber)
        {
            int extensionIndex = phoneNumber.ToLower().IndexOf('x');
            if (extensionIndex > -1)
            {
                phoneNumber = phoneNumber.Substring(0, extensionIndex);
            }

            return phoneNumber.Replace("%20", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty).Replace("-", string.Empty);
        }
        #endregion
    }
}
