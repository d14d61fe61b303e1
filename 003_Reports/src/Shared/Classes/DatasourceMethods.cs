/*
 * Static gateway between the report screens and the reporting and thin-data service proxies. The
 * first ReturnDataSource generates SQL, narrows it to the current user's agency rights and sends
 * it to the reporting proxy while a wait form is shown. Letter data can then be appended to, or
 * set up on, the object that comes back. Report definitions, display fields and order-bys are
 * saved either by deleting and then saving, or by sending only the differences. Most lookup lists
 * are held in private static fields or in SystemTypes and are filled on first request. The getters
 * that test RefreshData fetch again while it is true, and FillReportLists loads them all and then
 * clears the flag.
 */
using CustomControls;
using DevExpress.XtraWaitForm;
using Entities;
using Entities.Activities;
using Proxies;
using ReportEntities;
using ReportEntities.Reports;
using Reports.Filters.Classes;
using Reports.Letters.Classes;
using SystemShared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Shared.Classes
{
    /// <summary>
    /// Every member is static, so the cached lists below are shared by every caller in the process.
    /// </summary>
    public static class DatasourceMethods
    {
        /// <summary>
        /// Holds the whole tag list unfiltered; each Get...Tags method filters its own copy by one
        /// ShowIn flag, so a single fetch serves all six tag getters.
        /// </summary>
        private static List<TagsView> _tagsViews;
        /// <summary>
        /// Kept sorted by DisplayName and including inactive agencies, so GetAgencies can return
        /// either the whole list or an active-only copy.
        /// </summary>
        private static List<Agency> _agencies;
        private static List<CSRsView> _csRsViews;
        /// <summary>
        /// Written by both GetProducers, which sorts by DisplayName, and GetProducersForExDates,
        /// which stores the proxy's order, so whichever runs first against a null field decides the
        /// order kept.
        /// </summary>
        private static List<ProducersView> _producersViews;
        private static List<PolicyLinesView> _policyLinesViews;
        private static List<AL3LOBCodesView> _al3LobCodesViews;
        private static List<AL3TransactionCodes> _al3TransactionCodes;
        private static List<CarriersView> _carriersViews;
        private static List<WritingCompany> _writingCompanies;
        private static List<UsersView> _usersViews;
        private static List<ActivityType> _activityTypes;
        /// <summary>
        /// Separate from _activityTypes because it is filled from a different proxy call,
        /// GetExDateActivityTypes.
        /// </summary>
        private static List<ActivityType> _exDateActivityTypes;
        private static List<Section> _sections;
        private static List<AttachmentFileTypesView> _attachmentFileTypesViews;
        /// <summary>
        /// Overwritten on every GetFolders call rather than cached, so it only holds the folders of
        /// the last entity type requested.
        /// </summary>
        private static List<FileFolder> _fileFolders;
        private static List<CategoriesView> _categoriesViews;
        private static List<LossTypesView> _lossTypesViews;
        /// <summary>
        /// Six plain string lists fetched from the reporting proxy; GetVehicleCoverageCodes is the
        /// only one of these getters that falls back to an empty list when its fetch throws.
        /// </summary>
        private static List<string> _vehicleMakes, _vehicleModels, _vehicleCoverageCodes, _alertTypes, _alertLOBs, _counties;

        //gets the requested report data source
        public static Object ReturnDataSource(ReportDatasetCode resultCode, string whereClause, List<ParameterItem> listParameters, string orderByClause, bool letters, List<ReportExtraFilter> extraFilters, bool includeExtended = false)
        {
            Object dataSource = null;

            // The wait form is shown before any service call and closed just before the return, so
            // it covers trigger processing, SQL generation, the fetch and the letter steps.
            WaitFormManager.ShowWaitForm("Getting results", ShowFormOnTopMode.AboveAll);
            // Only the POLRR dataset runs ProcessFlaggedByTriggers before the SQL is built and
            // sent.
            if (resultCode.Code == "POLRR")
            {
                ProxyManager.ThinDataServiceProxy.ProcessFlaggedByTriggers();
            }

            // ReportHelper builds the full statement from the dataset code, the caller's where and
            // order-by text, the parameters and the extra filters.
            string strSQL = ReportHelper.GenerateSQL(resultCode, whereClause, listParameters, orderByClause, extraFilters);

            // The generated SQL is then narrowed by the current user's agency rights, keyed by the
            // dataset code; only this filtered text is sent, never strSQL itself.
            string filteredStrSQL = FilterMethods.InsertUserAgencyRightsQuerySection(strSQL, resultCode.Code, SystemGlobals.User);


            // The dataset code's Name and AlternativeName go to the service with the filtered SQL
            // and the same parameter list that was used to generate it.
            dataSource = ProxyManager.ReportingServiceProxy.GetReportResults(resultCode.Name, filteredStrSQL, listParameters, resultCode.AlternativeName);

            //this will update the tags for the service if they have been turned off in the report results
            ProxyManager.ThinDataServiceProxy.GetActionTag();

            // append extended letter information (Mailing and Billing) if requested.
            if (includeExtended)
                LetterMethods.AppendExtendedLetterInformation(dataSource);

            // The append step runs before SetUpLetters, so when both flags are true SetUpLetters
            // receives the data source after the extended information was added.
            if (letters)
                LetterMethods.SetUpLetters(dataSource);

            WaitFormManager.CloseWaitForm();

            return dataSource;
        }

        /// <summary>
        /// Runs a caller-supplied query as given. Unlike the overload above, it does not call
        /// ReportHelper.GenerateSQL, adds no user agency rights section and does not call
        /// GetActionTag afterwards.
        /// </summary>
        public static Object ReturnDataSource(String query, ReportDatasetCode resultCode, List<ParameterItem> listParameters, bool letters, bool includeExtended = false)
        {
            Object dataSource = null;

            WaitFormManager.ShowWaitForm("Getting results", ShowFormOnTopMode.AboveAll);
            // Same POLRR pre-step as the other overload.
            if (resultCode.Code == "POLRR")
            {
                ProxyManager.ThinDataServiceProxy.ProcessFlaggedByTriggers();
            }

            dataSource = ProxyManager.ReportingServiceProxy.GetReportResults(resultCode.Name, query, listParameters, resultCode.AlternativeName);

            // append extended letter information (Mailing and Billing) if requested.
            if (includeExtended)
                LetterMethods.AppendExtendedLetterInformation(dataSource);

            if (letters)
                LetterMethods.SetUpLetters(dataSource);

            WaitFormManager.CloseWaitForm();

            return dataSource;
        }

        /// <summary>
        /// Maps a summary report name to its data source. Customer-count reports query
        /// customersummaryreport directly, while policy and client counts go through
        /// ReturnDataSource with a fixed dataset code and where clause. An unknown name falls to
        /// default and returns null.
        /// </summary>
        public static Object ReturnSummaryReportDatasource(string reportName)
        {
            Object dataSource = null;

            switch (reportName)
            {
                case "ClientCountByActiveState":
                    {
                        // string.Format has no placeholders here, so the text is used as written;
                        // this case selects every row of customersummaryreport, active or not.
                        string strSQL = string.Format("SELECT * FROM customersummaryreport");
                        dataSource = ProxyManager.ReportingServiceProxy.GetCustomerSummaryReport(strSQL);
                    }
                    break;
                case "ClientCountByCSR":
                case "ClientCountByProducer":
                    {
                        // Both names share this query, restricted to IsActive rows, so any
                        // difference between the CSR and producer reports lies outside this
                        // method.
                        string strSQL = string.Format("SELECT * FROM customersummaryreport WHERE IsActive = 'true'");
                        dataSource = ProxyManager.ReportingServiceProxy.GetCustomerSummaryReport(strSQL);
                    }
                    break;
                case "PolicyCountByCarrierAndLine":
                    {
                        // Empty where and order-by text, no parameters, no letters and null extra
                        // filters; ReturnDataSource still applies agency rights to the generated
                        // SQL.
                        dataSource = ReturnDataSource(UtilityMethods.GetDatasetCode("CCLRR"), string.Empty, new List<ParameterItem>(), string.Empty, false, null);
                    }
                    break;
                case "PolicyCountByCarrier":
                    {
                        dataSource = ReturnDataSource(UtilityMethods.GetDatasetCode("CCARR"), string.Empty, new List<ParameterItem>(), string.Empty, false, null);
                    }
                    break;
                case "PolicyCountByLine":
                    {
                        dataSource = ReturnDataSource(UtilityMethods.GetDatasetCode("CPARR"), string.Empty, new List<ParameterItem>(), string.Empty, false, null);
                    }
                    break;
                case "PolicyCountByTransaction":
                    {
                        // Uses POLRR, so the trigger processing step in ReturnDataSource runs
                        // before this query.
                        dataSource = ReturnDataSource(UtilityMethods.GetDatasetCode("POLRR"), "WHERE policyactive = 'true'", new List<ParameterItem>(), string.Empty, false, null);
                    }
                    break;
                case "ClientPolicyCountAlphabeticalCompanyName":
                    {
                        // The count and premium reports for commercial customers use the same
                        // dataset and filter here and differ only in their name.
                        dataSource = ReturnDataSource(UtilityMethods.GetDatasetCode("CTARR"), "WHERE EntityUID in (SELECT CustomerUID FROM commercialcustomers)", new List<ParameterItem>(), string.Empty, false, null);
                    }
                    break;
                case "ClientPremiumAlphabeticalCompanyName":
                    {
                        dataSource = ReturnDataSource(UtilityMethods.GetDatasetCode("CTARR"), "WHERE EntityUID in (SELECT CustomerUID FROM commercialcustomers)", new List<ParameterItem>(), string.Empty, false, null);
                    }
                    break;
                case "ClientPolicyCountAlphabeticalLastname":
                    {
                        // The personal-customer pair mirrors the commercial one above, filtering
                        // on personalcustomers instead.
                        dataSource = ReturnDataSource(UtilityMethods.GetDatasetCode("CTARR"), "WHERE EntityUID in (SELECT CustomerUID FROM personalcustomers)", new List<ParameterItem>(), string.Empty, false, null);
                    }
                    break;
                case "ClientPremiumAlphabeticalLastname":
                    {
                        dataSource = ReturnDataSource(UtilityMethods.GetDatasetCode("CTARR"), "WHERE EntityUID in (SELECT CustomerUID FROM personalcustomers)", new List<ParameterItem>(), string.Empty, false, null);
                    }
                    break;
                default:
                    break;
            }

            return dataSource;
        }

        /// <summary>
        /// Shows the wait form, appends the user agency rights section to the caller's where clause
        /// and sends that combined text as the query for the result dataset. The rights section is
        /// keyed by searchCode while the results come from resultCode, so the two codes can differ.
        /// </summary>
        public static Object ReturnInvoiceReceiptDataSource(ReportDatasetCode searchCode, ReportDatasetCode resultCode, string whereClause, List<ParameterItem> listParameters, string orderByClause)
        {
            Object dataSource = null;

            //add the user agency rights where section
            WaitFormManager.ShowWaitForm("Getting results", ShowFormOnTopMode.AboveAll);
            // No SQL is generated here: the rights section is appended to the clause the caller
            // passed in, and the returned text replaces whereClause before it is sent.
            whereClause = FilterMethods.AppendUserAgencyRightsQuerySection(whereClause, searchCode.Code, false, true);

            dataSource = ProxyManager.ReportingServiceProxy.GetReportResults(resultCode.Name, whereClause, listParameters, resultCode.AlternativeName);

            WaitFormManager.CloseWaitForm();

            return dataSource;
        }

        // Save Report
        public static System.Guid SaveReport(Report report, bool newFlag)
        {
            //save the order by
            SaveOrderBys(report.ReportOrderBys, report.UID);

            //save the report, and it will return the new uid or the same one
            return ProxyManager.ReportingServiceProxy.SaveReport(report, newFlag, SystemGlobals.User.UID);
        }

        // Save Dataset
        public static void SaveDataset(ReportDataset dataset)
        {
            WaitFormManager.ShowWaitForm("Saving Data", ShowFormOnTopMode.AboveAll);

            // The dataset object is passed whole to the reporting proxy; no fields are changed
            // here.
            ProxyManager.ReportingServiceProxy.SaveDataset(dataset);

            WaitFormManager.CloseWaitForm();
        }

        // Save Category
        public static void SaveCategory(ReportCategory category)
        {
            WaitFormManager.ShowWaitForm("Saving Data", ShowFormOnTopMode.AboveAll);

            WaitFormManager.CloseWaitForm();
        }

        /// <summary>
        /// Brings a report's stored display fields in line with itemList by sending only the
        /// differences. Stored fields whose FieldName matches no item's Value text are marked
        /// Deleted, and items with no stored field become new records. Fields present in both are
        /// left out of the batch, so their sequence, alias and flags stay as stored. Example:
        /// stored A and B with items B and C sends A as Deleted plus a new C.
        /// </summary>
        public static void SaveDisplayFields(List<Item> itemList, Guid reportUID, String datasetCode)
        {
            List<ReportDisplayField> fields = new List<ReportDisplayField>();
            // The stored fields are read once and used for both passes.
            List<ReportDisplayField> reportFields = ProxyManager.ReportingServiceProxy.ReturnDisplayFields(reportUID);

            foreach (ReportDisplayField field in reportFields)
            {
                //check to find the field
                if (itemList.Where(i => i.Value.ToString() == field.FieldName).FirstOrDefault() == null)
                {
                    //delete the field, didn't find it
                    field.ChangeTracker.State = ObjectState.Deleted;
                    // The deleted field keeps its stored UID and values; only its tracker state
                    // tells the service to remove it.
                    fields.Add(field);

                    continue;
                }
            }

            // Matching uses item.Value.ToString(), so every item needs a non-null Value.
            foreach (Item item in itemList)
            {
                if (reportFields.Where(f => f.FieldName == item.Value.ToString()).FirstOrDefault() == null)
                {
                    //add the field, didn't find it
                    ReportDisplayField displayField = new ReportDisplayField();
                    {
                        displayField.DatasetCode = datasetCode;
                        displayField.DisplayInSearch = false;
                        displayField.DistinctField = false;
                        displayField.FieldName = item.Value.ToString();
                        displayField.Locked = false;
                        displayField.ReportUID = reportUID;
                        // New fields all get SequenceNumber 0, are never locked, distinct or shown
                        // in search, and get no alias.
                        displayField.SequenceNumber = 0;
                        displayField.UID = Guid.NewGuid();
                    };
                    fields.Add(displayField);

                    continue;
                }
            }

            // Only the differences are sent; when nothing differs the list is empty and the call
            // is still made.
            ProxyManager.ReportingServiceProxy.SaveDisplayFields(fields, reportUID);
        }

        /// <summary>
        /// Replaces a report's display fields wholesale. Every input is copied into a new record
        /// with a fresh UID, the stored fields are deleted, and the copies are saved. When
        /// FieldNames repeat, only the first occurrence is kept.
        /// </summary>
        public static void SaveDisplayFields(List<ReportDisplayField> displayFields, Guid reportUID, String datasetCode)
        {
            List<ReportDisplayField> fields = new List<ReportDisplayField>();

            //loop through all of these fields, and count the sequencenumber
            for (int i = 0; i < displayFields.Count; i++)
            {
                ReportDisplayField displayField = new ReportDisplayField();
                {
                    displayField.UID = Guid.NewGuid();
                    displayField.ReportUID = reportUID;
                    displayField.DatasetCode = datasetCode;
                    displayField.DisplayInSearch = false;
                    displayField.Locked = false;
                    // A negative SequenceNumber is replaced by the field's position in the input,
                    // while 0 or higher is kept; for example, sequences 5, -1, -1 become 5, 1, 2.
                    displayField.SequenceNumber = displayFields[i].SequenceNumber > -1 ? displayFields[i].SequenceNumber : i;
                    displayField.FieldName = displayFields[i].FieldName;
                    // DistinctField and AliasFieldName carry over from the input, but
                    // DisplayInSearch and Locked are always reset to false.
                    displayField.DistinctField = displayFields[i].DistinctField;
                    displayField.AliasFieldName = displayFields[i].AliasFieldName;
                }
                //only add the field if it isn't already in the list
                if (fields.Any(l => l.FieldName == displayField.FieldName) == false)
                    fields.Add(displayField);
            }

            // The delete runs before the save, so the copies with fresh UIDs replace the old rows
            // instead of sitting beside them.
            DeleteReportDisplayFields(reportUID);
            ProxyManager.ReportingServiceProxy.SaveDisplayFields(fields, reportUID);
        }

        /// <summary>
        /// Same delete-then-save order for order-bys, with the list sent as given; SaveReport calls
        /// this before saving the report itself.
        /// </summary>
        public static void SaveOrderBys(List<ReportOrderBy> orderBys, Guid reportUID)
        {
            DeleteReportOrderBys(reportUID);
            ProxyManager.ReportingServiceProxy.SaveOrderBys(orderBys, reportUID);
        }


        public static Report CreateReport()
        {
            return ProxyManager.ReportingServiceProxy.CreateNewReport();
        }

        public static void DeleteReport(Guid reportUID)
        {
            ProxyManager.ReportingServiceProxy.DeleteReport(reportUID);
        }

        public static void DeleteReportDisplayFields(Guid reportUID)
        {
            ProxyManager.ReportingServiceProxy.DeleteReportDisplayFields(reportUID);
        }

        public static void DeleteReportOrderBys(Guid reportUID)
        {
            ProxyManager.ReportingServiceProxy.DeleteReportOrderBys(reportUID);
        }

        /// <summary>
        /// Lazily fills the shared SystemTypes.Reports list. An empty list counts as unloaded, so
        /// it is fetched again on each call while the service returns none. RefreshData does not
        /// affect this cache; RefreshReports updates single entries in it.
        /// </summary>
        public static List<Report> GetReports()
        {
            if (SystemTypes.Reports == null || !SystemTypes.Reports.Any())
                SystemTypes.Reports = ProxyManager.ReportingServiceProxy.ReturnAllReports();

            return SystemTypes.Reports;
        }

        public static List<Report> GetReports(Guid dataset, bool find)
        {
            return ProxyManager.ReportingServiceProxy.ReturnReports(dataset, find);
        }

        /// <summary>
        /// For the fixed all-reports UID, takes the reports GetReportsByCategory returns for it
        /// and, when categories is given, drops those whose CategoryUID is not among them. Any
        /// other UID gathers the reports of that category and of the UIDs GetCategoryUIDs adds
        /// beneath it.
        /// </summary>
        public static List<Report> GetReports(Guid categoryUID, List<ReportCategory> categories = null)
        {
            if (categoryUID == Guid.Parse("cba792f4-89ca-4551-a4ef-166b484f880f"))  // All Reports...
            {
                List<Report> reports = DatasourceMethods.GetReportsByCategory(Guid.Parse("cba792f4-89ca-4551-a4ef-166b484f880f"));

                if (categories != null)
                {
                    // Walks backwards so removing an entry does not shift the indexes still to be
                    // visited.
                    for (int i = reports.Count - 1; i >= 0; i--)
                        if (categories.FirstOrDefault(c => c.UID == reports[i].CategoryUID) == null)
                            reports.Remove(reports[i]);
                }

                return reports;
            }
            else
            {
                List<Report> reports = new List<Report>();
                // The parent category's reports come first, then each child's, in the order
                // GetCategoryUIDs returns them.
                foreach (Guid uid in GetCategoryUIDs(categoryUID, categories))
                {
                    reports.AddRange(DatasourceMethods.GetReportsByCategory(uid));
                }
                return reports;
            }
        }

        /// <summary>
        /// The lock makes the first load of SystemTypes.Reports through GetReports, and the
        /// filtering, happen for one caller at a time.
        /// </summary>
        public static List<Report> GetReportsByCategory(Guid categoryUID)
        {
            lock (ReportConstants.LockObject)
            {
                // Guid.Empty is treated the same as the all-reports UID.
                if (categoryUID == Guid.Empty || categoryUID == Guid.Parse("cba792f4-89ca-4551-a4ef-166b484f880f"))
                {
                    // The all-reports view leaves out locked reports, find reports and any report
                    // with a null CategoryUID.
                    return GetReports().Where(r => r.Locked == false && r.IsFind == false && r.CategoryUID != null).ToList();
                }
                else
                {
                    return GetReports().Where(r => r.CategoryUID == categoryUID).ToList();
                }
            }
        }

        /// <summary>
        /// Starts the list with categoryUID itself, then appends what the recursive call returns
        /// for each child category found.
        /// </summary>
        public static List<Guid> GetCategoryUIDs(Guid categoryUID, List<ReportCategory> categories)
        {
            List<Guid> list = new List<Guid>();

            list.Add(categoryUID);
            // With a null or empty categories list, only categoryUID is returned and SystemTypes
            // is not searched.
            if (categories != null && categories.Any())
            {
                var cats = categories.Where(c => (c.ParentUID == categoryUID && c.UID != categoryUID)).ToList();
                // When the given list has no children of this UID, SystemTypes.ReportCategories is
                // searched instead, but each child's own subcategories are still taken from the
                // given list.
                if (cats.Count <= 0)
                    cats = SystemTypes.ReportCategories.Where(c => (c.ParentUID == categoryUID && c.UID != categoryUID)).ToList();

                foreach (ReportCategory cat in cats)
                {
                    list.AddRange(GetCategoryUIDs(cat.UID, categories.Where(c1 => c1.ParentUID == cat.UID).ToList()));
                }
            }

            return list;
        }


        public static List<Report> GetUnlockedReports()
        {
            return ProxyManager.ReportingServiceProxy.ReturnUnlockedReports();
        }

        public static List<Report> GetInvoiceReceiptReports()
        {
            return ProxyManager.ReportingServiceProxy.ReturnInvoiceReceiptReports();
        }

        public static List<ReportOrderBy> GetOrderBys(Guid? reportID)
        {
            return ProxyManager.ReportingServiceProxy.ReturnOrderBys(reportID);
        }

        public static List<ReportDataset> GetReportDatasets()
        {
            return ProxyManager.ReportingServiceProxy.ReturnDatasets();
        }

        /// <summary>
        /// Same lazy pattern as GetReports: SystemTypes.ReportLayouts is fetched while it is null
        /// or empty and is not cleared by RefreshData.
        /// </summary>
        public static List<ReportLayout> GetReportLayouts()
        {
            if (SystemTypes.ReportLayouts == null || SystemTypes.ReportLayouts.Any() == false)
                SystemTypes.ReportLayouts = ProxyManager.ReportingServiceProxy.ReturnLayouts();

            return SystemTypes.ReportLayouts;
        }

        /// <summary>
        /// The custom-field cache is filled from ReturnFilterChangeFields, using the same
        /// null-or-empty test.
        /// </summary>
        public static List<ReportCustomField> GetReportCustomFields()
        {
            if (SystemTypes.ReportCustomFields == null || SystemTypes.ReportCustomFields.Any() == false)
                SystemTypes.ReportCustomFields = ProxyManager.ReportingServiceProxy.ReturnFilterChangeFields();

            return SystemTypes.ReportCustomFields;
        }

        public static List<ReportDatasetCode> GetDatasetNameCodes()
        {
            return ProxyManager.ReportingServiceProxy.GetDatasetCodes();
        }

        /// <summary>
        /// Returns the report's stored display fields. When there are none and a categoryUID is
        /// given, it copies the fields of that category's ResultCode dataset, asked for with
        /// distinct false and displayInSearch true, into new unsaved records.
        /// </summary>
        public static List<ReportDisplayField> GetDisplayFields(Guid reportUID, Guid? categoryUID = null)
        {
            List<ReportDisplayField> fields = ProxyManager.ReportingServiceProxy.ReturnDisplayFields(reportUID);

            //if there aren't any fields, attemp to get some from the category
            if (fields.Any() == false && categoryUID != null)
            {
                // FirstOrDefault followed by .ResultCode means categoryUID must exist in
                // SystemTypes.ReportCategories, otherwise a NullReferenceException is thrown.
                List<ReportDisplayField> catFields = GetDisplayFields(SystemTypes.ReportCategories.Where(d => d.UID == categoryUID).FirstOrDefault().ResultCode, false, true);

                foreach (ReportDisplayField field in catFields)
                {
                    {
                        //add the field
                        ReportDisplayField toAdd = new ReportDisplayField();
                        // Each copy gets a new UID but no ReportUID, with DisplayInSearch,
                        // DistinctField and Locked reset to false; the alias, dataset code, name
                        // and sequence come from the category field.
                        toAdd.UID = Guid.NewGuid();
                        toAdd.AliasFieldName = field.AliasFieldName;
                        toAdd.DatasetCode = field.DatasetCode;
                        toAdd.DisplayInSearch = false;
                        toAdd.DistinctField = false;
                        toAdd.FieldName = field.FieldName;
                        toAdd.Locked = false;
                        toAdd.SequenceNumber = field.SequenceNumber;

                        fields.Add(toAdd);
                    }
                }
            }

            return fields;
        }

        public static List<ReportDisplayField> GetDisplayFields(Report report)
        {
            return DatasourceMethods.GetDisplayFields(report.UID, report.DatasetUID);
        }

        public static List<ReportDisplayField> GetDisplayFields(string datasetCode, bool distinct, bool displayInSearch)
        {
            return ProxyManager.ReportingServiceProxy.GetDisplayFields(datasetCode, distinct, displayInSearch);
        }

        public static List<ReportFavorite> GetReportFavorites(Guid userUID)
        {
            return ProxyManager.ReportingServiceProxy.ReturnReportFavorites(userUID);
        }
        #region table data

        /// <summary>
        /// While true, each getter that tests it fetches again on every call instead of returning
        /// its stored list; FillReportLists resets it to false.
        /// </summary>
        public static bool RefreshData { get; set; }

        /// <summary>
        /// Loads the cached lookups after SystemTypes has loaded its report types, passing true
        /// wherever a getter takes activeOnly. The returned lists are discarded because each getter
        /// stores its full list in its field. The contact, customer, file, note and policy tag
        /// getters need no call of their own, since GetAgencyRecordsTags fills the shared tag list.
        /// </summary>
        public static void FillReportLists()
        {
            SystemTypes.GetReportSystemTypes();
            DatasourceMethods.GetAgencies(true);
            DatasourceMethods.GetAgencyRecordsTags(true);
            DatasourceMethods.GetCSRs(true);
            DatasourceMethods.GetProducers(true);
            DatasourceMethods.GetPolicyLines(true);
            DatasourceMethods.GetAL3LobCodes();
            DatasourceMethods.GetPolicyTransactionTypes();
            DatasourceMethods.GetCarriers(true);
            DatasourceMethods.GetWritingCompanies(true);
            DatasourceMethods.GetUsers(true);
            DatasourceMethods.GetActivityTypes();
            DatasourceMethods.GetActivityTypesForExDates();
            DatasourceMethods.GetSections();
            DatasourceMethods.GetFileTypes();
            DatasourceMethods.GetCategories(true);
            DatasourceMethods.GetLossTypes();
            DatasourceMethods.GetVehicleMakes();
            DatasourceMethods.GetVehicleModels();
            DatasourceMethods.GetVehicleCoverageCodes();
            DatasourceMethods.GetAlertLOBs();
            DatasourceMethods.GetAlertTypes();
            DatasourceMethods.GetCounties();

            //because the user has to push refresh for new data
            RefreshData = false;
        }

        /// <summary>
        /// Caches the full list sorted by DisplayName. With activeOnly a new filtered list is
        /// returned; with false the cached list itself is returned, so changes made to it are seen
        /// by later callers.
        /// </summary>
        public static List<Agency> GetAgencies(bool activeOnly)
        {
            if (_agencies == null || RefreshData)
                _agencies = (from a in ProxyManager.ThinDataServiceProxy.GetAgencies(false)
                             orderby a.DisplayName
                             select a).ToList();

            if (activeOnly)
                return _agencies.Where(a => a.Active).ToList();

            return _agencies;
        }

        /// <summary>
        /// Filters the shared tag cache to tags shown in agency records, sorted by DisplayName, and
        /// drops inactive ones when activeOnly is true. A new list is returned every time, so
        /// callers cannot change the cache through it.
        /// </summary>
        public static List<TagsView> GetAgencyRecordsTags(bool activeOnly)
        {
            if (_tagsViews == null || RefreshData)
                _tagsViews = ProxyManager.ThinDataServiceProxy.GetTagsView(false);

            List<TagsView> Tags = (from t in _tagsViews
                                   where t.ShowInAgencyRecords == true
                                   orderby t.DisplayName
                                   select t).ToList();
            // The Any check only skips filtering an empty list; the result is the same either way.
            if (activeOnly && Tags.Any())
                Tags = Tags.Where(t => t.Active).ToList();

            return Tags;
        }

        /// <summary>
        /// Same as GetAgencyRecordsTags, keyed on ShowInContacts.
        /// </summary>
        public static List<TagsView> GetContactTags(bool activeOnly)
        {
            if (_tagsViews == null || RefreshData)
                _tagsViews = ProxyManager.ThinDataServiceProxy.GetTagsView(false);

            List<TagsView> Tags = (from t in _tagsViews
                                   where t.ShowInContacts == true
                                   orderby t.DisplayName
                                   select t).ToList();
            if (activeOnly && Tags.Any())
                Tags = Tags.Where(t => t.Active).ToList();

            return Tags;
        }

        /// <summary>
        /// Same pattern, keyed on ShowInCustomers.
        /// </summary>
        public static List<TagsView> GetCustomerTags(bool activeOnly)
        {
            if (_tagsViews == null || RefreshData)
                _tagsViews = ProxyManager.ThinDataServiceProxy.GetTagsView(false);

            List<TagsView> Tags = (from t in _tagsViews
                                   where t.ShowInCustomers == true
                                   orderby t.DisplayName
                                   select t).ToList();
            if (activeOnly && Tags.Any())
                Tags = Tags.Where(t => t.Active).ToList();

            return Tags;
        }

        /// <summary>
        /// Same pattern, keyed on ShowInFileCenter.
        /// </summary>
        public static List<TagsView> GetFileTags(bool activeOnly)
        {
            if (_tagsViews == null || RefreshData)
                _tagsViews = ProxyManager.ThinDataServiceProxy.GetTagsView(false);

            List<TagsView> Tags = (from t in _tagsViews
                                   where t.ShowInFileCenter == true
                                   orderby t.DisplayName
                                   select t).ToList();
            if (activeOnly && Tags.Any())
                Tags = Tags.Where(t => t.Active).ToList();

            return Tags;
        }

        /// <summary>
        /// Same pattern, keyed on ShowInNotes.
        /// </summary>
        public static List<TagsView> GetNoteTags(bool activeOnly)
        {
            if (_tagsViews == null || RefreshData)
                _tagsViews = ProxyManager.ThinDataServiceProxy.GetTagsView(false);

            List<TagsView> Tags = (from t in _tagsViews
                                   where t.ShowInNotes == true
                                   orderby t.DisplayName
                                   select t).ToList();
            if (activeOnly && Tags.Any())
                Tags = Tags.Where(t => t.Active).ToList();

            return Tags;
        }

        /// <summary>
        /// Same pattern, keyed on ShowInPolicies.
        /// </summary>
        public static List<TagsView> GetPolicyTags(bool activeOnly)
        {
            if (_tagsViews == null || RefreshData)
                _tagsViews = ProxyManager.ThinDataServiceProxy.GetTagsView(false);

            List<TagsView> Tags = (from t in _tagsViews
                                   where t.ShowInPolicies == true
                                   orderby t.DisplayName
                                   select t).ToList();
            if (activeOnly && Tags.Any())
                Tags = Tags.Where(t => t.Active).ToList();

            return Tags;
        }

        /// <summary>
        /// CSRs follow the agency pattern: cached sorted by DisplayName, with active filtering done
        /// on a copy.
        /// </summary>
        public static List<CSRsView> GetCSRs(bool activeOnly)
        {
            if (_csRsViews == null || RefreshData)
                _csRsViews = (from c in ProxyManager.ThinDataServiceProxy.GetCSRs(false)
                              orderby c.DisplayName
                              select c).ToList();

            if (activeOnly)
                return _csRsViews.Where(c => c.Active).ToList();

            return _csRsViews;
        }

        /// <summary>
        /// Fills _producersViews when it is null or RefreshData is set, the same field
        /// GetProducersForExDates reads and writes.
        /// </summary>
        public static List<ProducersView> GetProducers(bool activeOnly)
        {
            if (_producersViews == null || RefreshData)
                _producersViews = (from p in ProxyManager.ThinDataServiceProxy.GetProducers(false)
                                   orderby p.DisplayName
                                   select p).ToList();

            if (activeOnly)
                return _producersViews.Where(p => p.Active).ToList();

            return _producersViews;
        }

        public static List<PolicyLinesView> GetPolicyLines(bool activeOnly)
        {
            if (_policyLinesViews == null || RefreshData)
                _policyLinesViews = (from l in ProxyManager.ThinDataServiceProxy.GetPolicyLines(false)
                                     orderby l.DisplayName
                                     select l).ToList();

            if (activeOnly)
                return _policyLinesViews.Where(p => p.Active).ToList();

            return _policyLinesViews;
        }

        /// <summary>
        /// Has no activeOnly option; the list is cached ordered by AL3CodeDescription and returned
        /// as stored.
        /// </summary>
        public static List<AL3LOBCodesView> GetAL3LobCodes()
        {
            if (_al3LobCodesViews == null || RefreshData)
                _al3LobCodesViews = (from l in ProxyManager.ReportingServiceProxy.GetAL3Lines()
                                     orderby l.AL3CodeDescription
                                     select l).ToList();

            return _al3LobCodesViews;
        }

        /// <summary>
        /// Transaction codes come from the reporting proxy and are cached ordered by
        /// AL3CodeDescription.
        /// </summary>
        public static List<AL3TransactionCodes> GetPolicyTransactionTypes()
        {
            if (_al3TransactionCodes == null || RefreshData)
                _al3TransactionCodes = (from t in ProxyManager.ReportingServiceProxy.GetTransactionTypes()
                                        orderby t.AL3CodeDescription
                                        select t).ToList();

            return _al3TransactionCodes;
        }

        public static List<CarriersView> GetCarriers(bool activeOnly)
        {
            if (_carriersViews == null || RefreshData)
                _carriersViews = (from c in ProxyManager.ThinDataServiceProxy.GetCarriersView(false)
                                  orderby c.DisplayName
                                  select c).ToList();

            if (activeOnly)
                return _carriersViews.Where(p => p.Active).ToList();

            return _carriersViews;
        }

        /// <summary>
        /// Builds a sorted list of AL3 machine addresses, labelling each with the first carrier
        /// whose MachineAddress contains it. Example: address X123 found on a carrier displayed as
        /// Alpha gives the description "Alpha: X123". If the carrier's name already equals the
        /// address, ignoring case and outer spaces, the bare address is kept.
        /// </summary>
        public static List<Item> GetCarriersMachineAddresses()
        {
            List<Item> list = new List<Item>();

            List<CarriersView> carriers = GetCarriers(false);
            List<String> machineAddresses = ProxyManager.ReportingServiceProxy.GetAL3MachineAddresses();

            foreach (String address in machineAddresses)
            {
                Item item = new Item(address, address);
                // Contains is a substring test, so a carrier whose MachineAddress holds a longer
                // string that includes the address also matches; the first match in cached order
                // wins.
                CarriersView carrier = carriers.FirstOrDefault(c => c.MachineAddress != null && c.MachineAddress.Contains(address));
                if (carrier != null && carrier.DisplayName.ToLower().Trim() != item.Description.ToLower().Trim())
                    item.Description = string.Format("{0}: {1}", carrier.DisplayName, item.Description);

                // Empty addresses are dropped after the lookup; Value stays the raw address, not
                // the labelled description.
                if (!string.IsNullOrEmpty(item.Value.ToString()))
                    list.Add(item);
            }

            // List.Sort uses Item's default comparison and throws InvalidOperationException if
            // Item provides none.
            list.Sort();

            return list;
        }

        /// <summary>
        /// Writing companies come from the reporting proxy; passing false returns the cached list
        /// itself.
        /// </summary>
        public static List<WritingCompany> GetWritingCompanies(bool activeOnly)
        {
            if (_writingCompanies == null || RefreshData)
                _writingCompanies = (from w in ProxyManager.ReportingServiceProxy.GetWritingCompanies()
                                     orderby w.DisplayName
                                     select w).ToList();

            List<WritingCompany> list = _writingCompanies;
            if (activeOnly && list.Any())
                list = list.Where(t => t.Active).ToList();

            return list;
        }

        /// <summary>
        /// Users follow the agency pattern, sorted by DisplayName, with active filtering done on a
        /// copy.
        /// </summary>
        public static List<UsersView> GetUsers(bool activeOnly)
        {
            if (_usersViews == null || RefreshData)
                _usersViews = (from u in ProxyManager.ThinDataServiceProxy.GetUsers(false)
                               orderby u.DisplayName
                               select u).ToList();

            if (activeOnly)
                return _usersViews.Where(u => u.Active).ToList();


            return _usersViews;
        }

        /// <summary>
        /// Shares _producersViews with GetProducers; when this method fills it first, the cache
        /// keeps the proxy's order. Non-admin users get only producers whose UID equals their
        /// DefaultProducerUID.
        /// </summary>
        public static List<ProducersView> GetProducersForExDates(bool activeOnly)
        {
            if (_producersViews == null || RefreshData)
                _producersViews = ProxyManager.ThinDataServiceProxy.GetProducers(false);

            List<ProducersView> Producers = (activeOnly == true) ? _producersViews.Where(p => p.Active).ToList() : _producersViews;

            // The restriction is applied after activeOnly, so an inactive default producer yields
            // an empty list when activeOnly is true.
            if (!SystemGlobals.User.Profile.HasAdminRights)
                Producers = Producers.Where(p => p.UID == SystemGlobals.User.DefaultProducerUID).ToList();

            return Producers;
        }


        #region Activities

        /// <summary>
        /// Cached ordered by Description, with no active filter.
        /// </summary>
        public static List<ActivityType> GetActivityTypes()
        {
            if (_activityTypes == null || RefreshData)
                _activityTypes = (from t in ProxyManager.ReportingServiceProxy.GetActivityTypes()
                                  orderby t.Description
                                  select t).ToList();

            return _activityTypes;
        }

        /// <summary>
        /// Same ordering as GetActivityTypes, from the ex-date proxy call.
        /// </summary>
        public static List<ActivityType> GetActivityTypesForExDates()
        {
            if (_exDateActivityTypes == null || RefreshData)
                _exDateActivityTypes = (from t in ProxyManager.ReportingServiceProxy.GetExDateActivityTypes()
                                        orderby t.Description
                                        select t).ToList();

            return _exDateActivityTypes;
        }

        /// <summary>
        /// Sections are cached ordered by Description.
        /// </summary>
        public static List<Section> GetSections()
        {
            if (_sections == null || RefreshData)
                _sections = (from s in ProxyManager.ReportingServiceProxy.GetSections()
                             orderby s.Description
                             select s).ToList();

            return _sections;
        }

        #endregion

        #region File Center

        /// <summary>
        /// Stored exactly as the proxy returns them, with no sorting or active filter.
        /// </summary>
        public static List<AttachmentFileTypesView> GetFileTypes()
        {
            if (_attachmentFileTypesViews == null || RefreshData)
                _attachmentFileTypesViews = ProxyManager.ThinDataServiceProxy.GetAttachmentFileTypes();

            return _attachmentFileTypesViews;
        }

        /// <summary>
        /// Always calls the service, whatever RefreshData holds; the field only keeps the last
        /// result.
        /// </summary>
        public static List<FileFolder> GetFolders(string entityType)
        {
            _fileFolders = (from f in ProxyManager.ThinDataServiceProxy.GetFileFolders(entityType)
                            orderby f.DisplayName
                            select f).ToList();

            return _fileFolders;
        }

        #endregion

        /// <summary>
        /// Kept in the proxy's order, not sorted here as most other lookups are.
        /// </summary>
        public static List<CategoriesView> GetCategories(bool activeOnly)
        {
            if (_categoriesViews == null || RefreshData)
                _categoriesViews = ProxyManager.ThinDataServiceProxy.GetCategories(false);
            if (activeOnly)
                return _categoriesViews.Where(c => c.Active).ToList();
            return _categoriesViews;
        }

        public static List<LossTypesView> GetLossTypes()
        {
            if (_lossTypesViews == null || RefreshData)
                _lossTypesViews = ProxyManager.ThinDataServiceProxy.GetLossTypes();

            return _lossTypesViews;
        }

        /// <summary>
        /// The vehicle, alert and county getters return the cached list itself, so every caller
        /// shares one instance.
        /// </summary>
        public static List<String> GetVehicleMakes()
        {
            if (_vehicleMakes == null || RefreshData)
                _vehicleMakes = ProxyManager.ReportingServiceProxy.GetVehicleMakes();

            return _vehicleMakes;
        }

        public static List<String> GetVehicleModels()
        {
            if (_vehicleModels == null || RefreshData)
                _vehicleModels = ProxyManager.ReportingServiceProxy.GetVehicleModels();

            return _vehicleModels;
        }

        /// <summary>
        /// A failed fetch leaves an empty list cached; because that list is no longer null, it is
        /// only fetched again once RefreshData is set.
        /// </summary>
        public static List<String> GetVehicleCoverageCodes()
        {
            try
            {
                if (_vehicleCoverageCodes == null || RefreshData)
                    _vehicleCoverageCodes = ProxyManager.ReportingServiceProxy.GetVehicleCoverageCodes();
            }
            catch (Exception)
            {
                _vehicleCoverageCodes = new List<string>();
            }

            return _vehicleCoverageCodes;
        }

        public static List<String> GetAlertTypes()
        {
            if (_alertTypes == null || RefreshData)
                _alertTypes = ProxyManager.ReportingServiceProxy.GetAlertTypes();

            return _alertTypes;
        }

        public static List<String> GetAlertLOBs()
        {
            if (_alertLOBs == null ||  RefreshData)
                _alertLOBs = ProxyManager.ReportingServiceProxy.GetAlertLOBs();

            return _alertLOBs;
        }

        public static List<String> GetCounties()
        {
            if (_counties == null || RefreshData)
                _counties = ProxyManager.ReportingServiceProxy.GetCounties();

            return _counties;
        }

        public static EntitiesView GetSearchEntity(Guid entityUID)
        {
            return ProxyManager.ReportingServiceProxy.GetSearchEntity(entityUID);
        }

        #endregion

        /// <summary>
        /// Keeps SystemTypes.Reports current after one report changes. Every entry with that UID is
        /// removed, and unless delete is true a fresh copy from the service is appended at the end,
        /// so the list order changes after an update.
        /// </summary>
        public static void RefreshReports(Guid reportUID, bool delete = false)
        {
            // Needed before RemoveAll because SystemTypes.Reports may still be null at this point.
            GetReports();
            SystemTypes.Reports.RemoveAll(r => r.UID == reportUID);

            if (!delete)
                SystemTypes.Reports.Add(ProxyManager.ReportingServiceProxy.ReturnReport(reportUID));
        }
    }
}
