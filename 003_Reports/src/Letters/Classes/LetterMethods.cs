#region Using Directives

using System;
using System.Collections.Generic;
using DevExpress.XtraRichEdit;
using DevExpress.XtraReports.UI;
using System.Linq;
using System.IO;
using System.Text;

using SystemShared;

using Reports.Shared.Classes;
using Entities;
using ReportEntities;
using ReportEntities.ReportViews;
using ReportEntities.Reports;

using DatasourceMethods = Reports.Shared.Classes.DatasourceMethods;
using UtilityMethods = Reports.Shared.Classes.UtilityMethods;
using Proxies;

#endregion

namespace Reports.Letters.Classes
{
    /// <summary>
    /// Methods used by applications that make use of the extended letter features:
    /// loading and saving letters, preparing merge data and handling letter documents.
    /// </summary>
    public static class LetterMethods
    {
        #region Static Entity DXO Methods

        public static List<LettersView> GetLetterViews(Guid? categoryUID)
        {
            return ProxyManager.ReportingServiceProxy.ReturnLetterViews(categoryUID);
        }

        public static ReportEntities.Reports.Letter GetLetter(Guid letterUID)
        {
            return ProxyManager.ReportingServiceProxy.ReturnLetter(letterUID);
        }

        /// <summary>
        /// Creates a new letters object.
        /// </summary>
        /// <returns></returns>
        public static ReportEntities.Reports.Letter CreateNewLetter()
        {
            return ProxyManager.ReportingServiceProxy.CreateNewLetter();
        }

        public static void SaveLetter(ReportEntities.Reports.Letter letter, bool asNew, Guid userID)
        {
            ProxyManager.ReportingServiceProxy.SaveLetter(letter, asNew, userID);
        }

        public static List<Guid> ReturnContactGuidListForLetters(List<Guid> entityUIDList)
        {
            return ProxyManager.ReportingServiceProxy.ReturnContactGuidListForLetters(entityUIDList);
        }

        public static void DeleteLetter(Guid letterUID)
        {
            ProxyManager.ReportingServiceProxy.DeleteLetter(letterUID);
        }

        #endregion

        #region Data/Field Preparation Methods

        /// <summary>
        /// One agency/contact entityUID is provided, and this will return an object that supports the special extended fields necessary for letter exports.
        /// Without this, the fields necessary for extended letter use wouldn't be supported.
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="objectUID"></param>
        /// <returns></returns>
        public static object CreateLetterSource(string dataset, Guid objectUID)
        {
            // Wraps the single UID so both overloads share one query path.
            List<Guid> objectUIDList = new List<Guid>() { objectUID };
            return LetterMethods.CreateLetterSource(dataset, objectUIDList);
        }

        /// <summary>
        /// Creates object that supports extended letter fields, based off of the provided agency/contact entityUIDs.
        /// </summary>
        /// <param name="datasetCode"></param>
        /// <param name="objectUIDList"></param>
        /// <returns></returns>
        public static object CreateLetterSource(string datasetCode, List<Guid> objectUIDList)
        {
            // The filter is built from the raw datasetCode, while the data source lookup below
            // uses the code resolved by GetDatasetCode.
            string filterString = BuildSQLToPopulateLetters(datasetCode, BuildGuidStringForLetters(objectUIDList));

            return DatasourceMethods.ReturnDataSource(UtilityMethods.GetDatasetCode(datasetCode), filterString, new List<ParameterItem>(), string.Empty, true, null);
        }

        /// <summary>
        /// This is what adds all of the extended letter information to the normal mailing data field, 
        /// necessary for letter functions.
        /// It utilizes the AuxiliaryPrimaryContactReportView, which returns one row per agency/contact.
        /// It is then added to the normal mailing data based on the appropriate entityUID.
        /// </summary>
        /// <param name="mainList"></param>
        public static void AppendExtendedLetterInformation(object mainList)
        {
            // Copies the source into a list so it can be walked twice, once to gather UIDs and
            // once to apply results. The cast throws if mainList is not an IEnumerable of
            // reference types.
            List<object> objectList = new List<object>((IEnumerable<object>)mainList);

            // An empty list would build an empty "in" string and an invalid query, so nothing is
            // fetched.
            if (!objectList.Any())
                return;

            List<Guid> objectUIDList = new List<Guid>();

            // All-or-nothing: if any item does not implement ILetterExtended, the whole method
            // returns before querying, so no item in the list is enriched.
            foreach (object obj in objectList)
            {
                if (obj is ILetterExtended)
                {
                    ILetterExtended letterExtended = obj as ILetterExtended;
                    objectUIDList.Add(letterExtended.EntityUID);
                }
                else
                    return;
            }

            string guidString = BuildGuidStringForLetters(objectUIDList);

            // The UIDs are embedded as quoted literals rather than parameters; guidString is
            // always non-empty here because objectList had at least one item.
            string filter = string.Format("SELECT * FROM AuxiliaryPrimaryContactReportView WHERE EntityUID in {0}", guidString);

            var returnList = ProxyManager.ReportingServiceProxy.GetExtendedLetterInformation(filter);

            foreach (object obj in objectList)
            {
                ILetterExtended letter;

                if (obj is ILetterExtended)
                {
                    letter = (obj as ILetterExtended);

                    // Matching is by EntityUID, first row wins; the view is expected to return one
                    // row per agency/contact, so duplicate UIDs in objectList all receive the same
                    // row.
                    var auxView = returnList.FirstOrDefault(c => c.EntityUID == letter.EntityUID);

                    // Items with no matching row keep whatever values they already had; no field
                    // is cleared.
                    if (auxView != null)
                    {
                        letter.BusinessPhoneNumber = auxView.BusinessPhoneNumber;
                        letter.CSREmail = auxView.CSREmail;
                        letter.CSRPhoneNumber = auxView.CSRPhoneNumber;
                        letter.CompanyName = auxView.CompanyName;
                        letter.CustomerCSRName = auxView.CsrName;
                        letter.CustomerProducerName = auxView.ProducerName;
                        letter.Email = auxView.Email;
                        letter.FaxPhoneNumber = auxView.FaxPhoneNumber;
                        letter.FirstName = auxView.FirstName;
                        letter.LastName = auxView.LastName;
                        letter.MI = auxView.MI;
                        letter.MailingCity = auxView.MailingCity;
                        letter.MailingCounty = auxView.MailingCounty;
                        letter.MailingState = auxView.MailingState;
                        letter.MailingStreet1 = auxView.MailingStreet1;
                        letter.MailingStreet2 = auxView.MailingStreet2;
                        letter.MailingZip = auxView.MailingZip;
                        letter.MobilePhoneNumber = auxView.MobilePhoneNumber;
                        letter.PhysicalCity = auxView.PhysicalCity;
                        letter.PhysicalCounty = auxView.PhysicalCounty;
                        letter.PhysicalState = auxView.PhysicalState;
                        letter.PhysicalStreet1 = auxView.PhysicalStreet1;
                        letter.PhysicalStreet2 = auxView.PhysicalStreet2;
                        letter.PhysicalZip = auxView.PhysicalZip;
                        letter.Prefix = auxView.Prefix;
                        letter.ProducerEmail = auxView.ProducerEmail;
                        letter.ProducerPhoneNumber = auxView.ProducerPhoneNumber;
                        letter.ResidentialPhoneNumber = auxView.ResidentialPhoneNumber;
                        letter.Salutation = auxView.Salutation;
                        letter.SecondaryFirstName = auxView.SecondaryFirstName;
                        letter.SecondaryLastName = auxView.SecondaryLastName;
                        letter.SecondarySalutation = auxView.SecondarySalutation;
                        letter.Suffix = auxView.Suffix;
                        letter.Website = auxView.Website;
                        letter.DOB = auxView.DateOfBirth;
                        letter.ReferredBy = auxView.ReferredBy;
                        letter.SpouseDOB = auxView.SpouseDOB;
                        letter.SpouseEmailAddress = auxView.SpouseEmailAddress;
                        letter.SpouseSSN = auxView.SpouseSSN;
                        letter.SpouseDLNO = auxView.SpouseDLNO;
                        letter.SpouseMI = auxView.SpouseMI;
                        letter.SpouseMobileNumber = auxView.SpouseMobileNumber;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a parenthesized, comma separated list of quoted guids for use in an "in" clause.
        /// </summary>
        /// <param name="guidList"></param>
        /// <returns></returns>
        public static string BuildGuidStringForLetters(List<Guid> guidList)
        {
            // For an empty list this returns an empty string, which yields "in " with nothing
            // after it in callers, so callers must pass at least one guid.
            StringBuilder guidString = new StringBuilder();

            if (guidList.Count > 0)
            {
                guidString.Append("(");

                for (int i = 0; i < guidList.Count; i++)
                {
                    // Each guid is formatted with the default "D" format, e.g. two guids give
                    // "('aaaaaaaa-...', 'bbbbbbbb-...')".
                    guidString.Append(string.Format("'{0}'", guidList[i]));

                    // The separator is skipped after the last element so the list ends cleanly
                    // before the closing parenthesis.
                    if (i != guidList.Count - 1)
                        guidString.Append(", ");
                }

                guidString.Append(")");
            }

            return guidString.ToString();
        }

        /// <summary>
        /// Builds the filter that limits the dataset's key field to the given guid list.
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="guidList"></param>
        /// <returns></returns>
        public static string BuildSQLToPopulateLetters(string dataset, string guidList)
        {
            StringBuilder filter = new StringBuilder();

            // If the dataset code is not found, keyfield is null and the filter becomes "WHERE  in
            // ...", so the code must exist in ReportDatasetCodes.
            var keyfield = SystemTypes.ReportDatasetCodes.Where(d => d.Code == dataset).Select(d => d.Keyfield).FirstOrDefault(); 

            // guidList is expected in the form BuildGuidStringForLetters produces, e.g. "WHERE
            // AgencyUID in ('...')" for a keyfield named AgencyUID.
            filter.Append(string.Format("WHERE {0} in {1}", keyfield, guidList));

            return filter.ToString();
        }

        public static List<string> BuildLetterRemoveFields()
        {
            // These user and date fields are the ones set per letter rather than taken from
            // dataset rows.
            return new List<string> { "UserSignature", "UserDisplayName", "UserReturnEmail", "UserSalutation", "CurrentDate" };
        }
        #endregion

        /// <summary>
        /// Adds the mass of fields to the letterList, if they are letters. Since you are sending a list with the possibility of containing single letters etc (not a list),
        /// they must be separated out to have the fields applied.
        /// </summary>
        /// <param name="letterList"></param>
        public static void SetUpLetters(object letterList)
        {
            // Agencies are fetched once up front so each letter's agency lookup is in memory
            // rather than a call per item.
            List<object> objectList = new List<object>((IEnumerable<object>)letterList);
            List<AgenciesView> agenciesViewList = ProxyManager.ThinDataServiceProxy.GetAgenciesViews();

            foreach (object obj in objectList)
            {
                // Items that are not ILetter are skipped silently, so mixed lists are allowed.
                var letter = obj as ILetter;

                if (letter != null)
                {
                    // agency is null when the letter's AgencyUID is not among the returned views;
                    // SetUpLetterInfo receives that null.
                    var agency = agenciesViewList.Where(a => a.UID == letter.AgencyUID).FirstOrDefault();

                    letter.SetUpLetterInfo(SystemGlobals.User, agency);
                }
            }
        }

        public static bool IsLetterDataset(string datasetCode)
        {
            // Only these five dataset codes count as letter datasets; any new letter dataset has
            // to be added here too.
            if (datasetCode == "ADRRR" ||
               datasetCode == "ARRR" ||
               datasetCode == "CONRR" ||
               datasetCode == "CUSRR" ||
               datasetCode == "POLRR")
            {
                return true;
            }
            else
                return false;
        }

        public static bool IsLetterExtended(string resultCode)
        {
            // Null or empty codes are rejected before GetDatasetCode and CreateReportClass are
            // called with them.
            if (string.IsNullOrEmpty(resultCode))
                return false;

            ReportDatasetCode datasetCode = UtilityMethods.GetDatasetCode(resultCode);

            var reportDataSource = UtilityMethods.CreateReportClass(datasetCode);

            // The answer depends on the report class type created for the dataset, not on the data
            // itself.
            if (reportDataSource is ILetterExtended)
            {
                return true;
            }
            else
                return false;
        }

        public static List<String> GetLetterExtendedFields(String resultCode)
        {
            // Only custom fields marked as letter fields with the "Remove" action count as
            // extended letter fields for the dataset.
            return SystemTypes.ReportCustomFields.Where(f => f.DatasetCode == resultCode
                                                             && f.IsLetter == true
                                                             && f.Action == "Remove").Select(f => f.FieldName).ToList();
        }

        public static ReportEntities.Reports.LetterCategory GetLetterCategoryFromDatasetCode(string datasetCode)
        {
            // A category with a null DatasetCode acts as the catch-all category, and it is
            // returned when no dataset is given.
            if (String.IsNullOrEmpty(datasetCode))
            {
                return SystemTypes.LetterCategories.Where(c => c.DatasetCode == null).FirstOrDefault();
            }

            return SystemTypes.LetterCategories.Where(c => c.DatasetCode == datasetCode).FirstOrDefault();
        }

        public static ReportDatasetCode GetDatasetCodeFromLetterCategory(ReportEntities.Reports.LetterCategory letterCategory)
        {
            // Throws if letterCategory is null; returns null for the catch-all category unless a
            // dataset code with a null Code exists.
            return SystemTypes.ReportDatasetCodes.Where(d => d.Code == letterCategory.DatasetCode).FirstOrDefault();
        }

        public static List<ReportEntities.Reports.LetterCategory> ProcessCategoryUserRights(User user, List<ReportEntities.Reports.LetterCategory> categories = null)
        {
            // Defaults to all known categories when the caller passes none.
            if (categories == null)
                categories = SystemTypes.LetterCategories;

            // Order of the result is fixed: catch-all first, then agency, customer/contact and
            // policy categories, each only if the user's profile grants the matching right.
            List<ReportEntities.Reports.LetterCategory> finalCategories = new List<ReportEntities.Reports.LetterCategory>();
            // First, add the All Category

            finalCategories.AddRange(categories.Where(c => c.DatasetCode == null));

            //IF AGENCYRR RIGHTS THEN DO AGENCY RECORDS
            if (user.Profile.HasAgencyRecordRights)
                finalCategories.AddRange(categories.Where(c => c.DatasetCode == "ARRR"));

            //IF CUSTOMERRR RIGHTs THEN DO CUSTOMER RECORDS
            if (user.Profile.HasCustomerRights)
                finalCategories.AddRange(categories.Where(c => c.DatasetCode == "CUSRR" || c.DatasetCode == "CONRR"));


            //IF POLICYRR RIGHTS THEN DO POLICY RECORDS
            if (user.Profile.HasPolicyRights)
                finalCategories.AddRange(categories.Where(c => c.DatasetCode == "POLRR"));

            return finalCategories;
        }

        /// <summary>
        /// For the layout letter editor, will be used to save document data to the DB.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static byte[] GetDataFromRichEditControl(RichEditControl control)
        {
            using (MemoryStream originalRichEditStream = new MemoryStream())
            {
                // OpenXml is the storage format; LoadRichEditControlFromData must use the same
                // format to read these bytes back.
                control.SaveDocument(originalRichEditStream, DocumentFormat.OpenXml);

                // ToArray still works after the stream position has moved to the end, and it
                // copies the bytes before the stream is disposed.
                return originalRichEditStream.ToArray();
            }
        }

        /// <summary>
        /// For the layout letter editor, will be used to load saved document data into the RichEditControl.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="data"></param>
        public static void LoadRichEditControlFromData(RichEditControl control, byte[] data)
        {
            // A letter with no saved document leaves the control's current content unchanged.
            if (data == null)
                return;

            using (MemoryStream originalRichEditStream = new MemoryStream(data))
            {
                control.LoadDocument(originalRichEditStream, DocumentFormat.OpenXml);
            }
        }

        public static bool DatasetContainsExtendedLetterFields(List<ReportDisplayField> displayFields, string datasetCode)
        {
            // The list comes from SystemTypes, so a dataset with no "Remove" letter fields always
            // returns false.
            List<String> letterExtendedFields = GetLetterExtendedFields(datasetCode);

            // Any single match is enough, so the direction of the loop does not affect the result.
            for (int i = displayFields.Count - 1; i >= 0; i--)
            {
                if (letterExtendedFields.Contains(displayFields[i].FieldName))
                    return true;
            }

            return false;
        }
    }
}
