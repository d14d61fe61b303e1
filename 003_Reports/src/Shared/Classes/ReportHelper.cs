/*
 * Runs a report definition in one of three forms: a printable layout report, a letter, or a data
 * grid. The branch depends on which of LayoutUID or LetterUID holds a non-empty value, and the
 * grid is the fallback. ReportHelper builds the data for a fresh or saved report from the filter
 * control, the order-by settings and the stored SQL. ExecuteReportFromAction skips the query and
 * replays compressed, serialized data instead. SetupMethods narrows the shared SystemTypes lists
 * of datasets, categories and layouts by code, area and the user's profile rights, loading the
 * dataset and layout lists on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CustomControls;
using DevExpress.XtraReports.UI;
using Reports.Filters.Classes;
using Reports.Filters.Controls;
using Reports.Letters.Classes;
using Reports.Merge.Classes;
using Reports.Shared.Forms;
using ReportEntities.Reports;
using ReportEntities;
using SystemShared;
using Common;
using ReportEntities.Classes;

namespace Reports.Shared.Classes
{
    public class ReportHelper
    {
        /// <summary>
        /// The definition being run; ExecuteGrid writes the chosen category back into its
        /// CategoryUID and DatasetUID.
        /// </summary>
        private readonly Report _report;
        /// <summary>
        /// Supplies the where clause, parameters, extra filters and section list. Only the
        /// four-argument constructor sets it, so ExecuteGrid and ExecuteLayout need that
        /// constructor.
        /// </summary>
        private readonly FilterControl2 _filterControl;
        private readonly OrderByForm _orderByForm;
        private readonly bool _orderByBar;
        /// <summary>
        /// Only the two-argument constructor sets this; the letter branch of ExecuteCompletedReport
        /// hands it to the letter processor.
        /// </summary>
        private readonly LetterSelectionForm _selectionForm;

        /// <summary>
        /// The filter control and order-by form stay null here, and _orderByBar stays false.
        /// </summary>
        public ReportHelper(Report report, LetterSelectionForm selectionForm)
        {
            _report = report;
            _selectionForm = selectionForm;
        }

        public ReportHelper(Report report, FilterControl2 filterControl, OrderByForm orderByForm, bool orderByBar)
        {
            _report = report;
            _filterControl = filterControl;
            _orderByForm = orderByForm;
            _orderByBar = orderByBar;
        }


        /// <summary>
        /// The section list is not read; the call forwards to the parameterless overload.
        /// </summary>
        public void ExecuteCompletedReport(List<string> sectionsWithContent)
        {
            ExecuteCompletedReport();
        }

        /// <summary>
        /// Replays a saved definition, checking the layout first, then the letter, then the grid.
        /// For example, a report with both LayoutUID and LetterUID set opens as a layout.
        /// </summary>
        public void ExecuteCompletedReport()
        {
            //If the data has been gathered in a different section and sent here to be formatted and 
            //displayed in the form of a report or letter, then use GetExternallyRetrievedData = true
            const bool getExternallyRetrievedData = true; 

            // The stored parameters are a serialized byte array, and the cast expects a
            // List<ParameterItem>.
            var parameters = (List<ParameterItem>) Methods.DeserializeByteArrayToObject(_report.Parameters);
            // CategoryUID must have a value; reading .Value from an empty nullable throws
            // InvalidOperationException.
            var category = UtilityMethods.GetCategory(_report.CategoryUID.Value);

            // Guid.Empty is treated the same as no layout, so the check falls through to the
            // letter test.
            if(_report.LayoutUID.HasValue && _report.LayoutUID != Guid.Empty)
            {
                var reportLayout = UtilityMethods.GetReportLayout(_report.LayoutUID.Value);

                
                var report = DisplayMethods.ReturnReport(reportLayout.ReportClass);
                var resultCode = UtilityMethods.GetDatasetCode(reportLayout.DatasetCode);
                // The saved SQL text goes through InsertUserAgencyRightsQuerySection with the
                // dataset code and current user before the data source is built, as in the grid
                // branch and ExecuteGrid.
                var source = DatasourceMethods.ReturnDataSource(FilterMethods.InsertUserAgencyRightsQuerySection(_report.SqlQueryText, resultCode.Code, SystemGlobals.User), resultCode, parameters, false, getExternallyRetrievedData);
                report.DataSource = source;
                // A null IncludeCoverPage counts as false, and the saved FilterString fills the
                // slot that ExecuteLayout fills with its memo argument.
                DisplayMethods.DisplayReport(report, (_report.IncludeCoverPage.GetValueOrDefault(false)), false, true, _report, _report.FilterString);
            }
            else if (_report.LetterUID.HasValue && _report.LetterUID != Guid.Empty)
            {
                // Whichever fields the chosen constructor left null are passed through as null.
                LetterProcessor letterHandler = new LetterProcessor(_report, _filterControl, _orderByForm, _orderByBar, true);
                letterHandler.OpenLetter(true, _selectionForm);
            }
            else
            {
                // The dataset code comes from the first display field, so this path needs at least
                // one display field.
                var resultCode = UtilityMethods.GetDatasetCode(_report.ReportDisplayFields.FirstOrDefault().DatasetCode);
                var source = DatasourceMethods.ReturnDataSource(FilterMethods.InsertUserAgencyRightsQuerySection(_report.SqlQueryText, resultCode.Code, SystemGlobals.User), resultCode, parameters, false, getExternallyRetrievedData);

                // No field selection form was used here, so that argument is null and the grid
                // uses the saved display fields instead.
                GridForm createdReport = new GridForm(_report.SqlQueryText, resultCode, parameters, getExternallyRetrievedData, _report.ReportDisplayFields.ToList(), category, null, _report);
                createdReport.Show();
            }
        }

        /// <summary>
        /// Builds an ad hoc grid after the field selection dialog. Any result other than OK returns
        /// before _report is changed or any query is built.
        /// </summary>
        public void ExecuteGrid(FieldSelectionForm fieldSelectionForm, bool skipShowForm = false)
        {
            var fieldSelectionResult = false;
            if (fieldSelectionForm.Open(_report, _filterControl.GetSectionsWithContent(), "", skipShowForm) == System.Windows.Forms.DialogResult.OK)
            {
                CustomControls.WaitFormManager.ShowWaitForm("Executing Report");
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // DoEvents pumps pending window messages so the wait form and cursor appear before
                // the blocking query work starts.
                System.Windows.Forms.Application.DoEvents();

                fieldSelectionResult = true;
            }

            if (!fieldSelectionResult) return;

            var resultCode = fieldSelectionForm.DatasetCode;
            var category = fieldSelectionForm.Category;
            var fieldsToInclude = fieldSelectionForm.DisplayFields;
            // The form's extended-fields choice becomes the externally-retrieved-data flag for
            // both the data source and the grid.
            var getExternallyRetrievedData = fieldSelectionForm.IncludeExtendedFields;


            // The second argument is false only for the dataset code "PLARR"; every other code
            // passes true.
            var whereClause = _filterControl.GetSqlQuery(resultCode.Code, resultCode.Code != "PLARR", true);
            var parameters = _filterControl.GetParameterItems();
            // Uses the order-by form only when orderByBar is set; otherwise the dataset's default
            // ordering applies.
            var orderByClause = GetOrderByQuery(_report, _orderByForm, resultCode.Code, _orderByBar);
            var extraFilters = _filterControl.GetExtraFilters();

            // The where clause, parameters, ordering and extra filters are merged into one SQL
            // text, and the grid receives that same text.
            string sql = GenerateSQL(resultCode, whereClause, parameters, orderByClause, extraFilters);
            var source = DatasourceMethods.ReturnDataSource(FilterMethods.InsertUserAgencyRightsQuerySection(sql, resultCode.Code, SystemGlobals.User), resultCode, parameters, false, getExternallyRetrievedData);

            _report.CategoryUID = category.UID;
            // DatasetUID receives the category UID, so after this line both fields hold the chosen
            // category's UID.
            _report.DatasetUID = _report.CategoryUID;

            GridForm createdReport = new GridForm(sql, resultCode, parameters, getExternallyRetrievedData, fieldsToInclude, category, fieldSelectionForm, _report);
            createdReport.Show();
        }

        /// <summary>
        /// Runs a chosen layout in three phases, each with its own wait message: selection, data
        /// retrieval and report building.
        /// </summary>
        public void ExecuteLayout(LayoutSelectionForm layoutForm, bool coverPageBar, bool customizeTitleBar, bool nameTitleBar, string memo, bool skipShowForm = false)
        {
            var layoutResult = false;
            // CategoryUID must have a value, and the current LayoutUID is passed to the dialog
            // along with the filter sections.
            if (layoutForm.Open(_report.CategoryUID.Value, _report.LayoutUID, _filterControl.GetSectionsWithContent(), skipShowForm) == System.Windows.Forms.DialogResult.OK)
            {
                CustomControls.WaitFormManager.ShowWaitForm("Executing Report");
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                System.Windows.Forms.Application.DoEvents();
                layoutResult = true;
            }

            if (!layoutResult) return;

            var resultCode = layoutForm.DatasetCode;
            var layout = layoutForm.SelectedLayout;

            CustomControls.WaitFormManager.ShowWaitForm("Returning Results");
            var whereClause = _filterControl.GetSqlQuery(resultCode.Code, resultCode.Code != "PLARR", true);
            var parameters = _filterControl.GetParameterItems();
            var orderByClause = GetOrderByQuery(_report, _orderByForm, resultCode.Code, _orderByBar);
            // This overload takes the where clause, ordering and extra filters as separate
            // arguments rather than one generated SQL text.
            var source = DatasourceMethods.ReturnDataSource(resultCode, whereClause, parameters, orderByClause, false, _filterControl.GetExtraFilters());
            CustomControls.WaitFormManager.CloseWaitForm();

            CustomControls.WaitFormManager.ShowWaitForm("Building Report");
            var report = DisplayMethods.ReturnReport(layout.ReportClass);
            report.DataSource = source;
            // The cover page and title flags come straight from the caller rather than from the
            // saved report.
            DisplayMethods.DisplayReport(report, coverPageBar, customizeTitleBar, nameTitleBar, _report, memo);
            CustomControls.WaitFormManager.CloseWaitForm();
        }

        public void ExecuteLetter(LetterSelectionForm selectionForm, bool orderByBar, bool skipShowForm = false)
        {
            // The orderByBar argument, not the stored field, decides the ordering behaviour for
            // the merge letter.
            MergeLetterHandler letterHandler = new MergeLetterHandler(_report, _filterControl, _orderByForm, orderByBar, skipShowForm);
            letterHandler.OpenLetter();
        }

        /// <summary>
        /// Example: with orderByBar false and code "X", the result is the default order-by for "X",
        /// and neither orderByForm nor report is read.
        /// </summary>
        public static string GetOrderByQuery(Report report, OrderByForm orderByForm, string datasetCode, bool orderByBar)
        {
            if (!orderByBar)
            {
                return FilterMethods.ReturnDefaultOrderBy(datasetCode);
            }

            return UtilityMethods.GetOrderBySQL(orderByForm, report, datasetCode);
        }

        /// <summary>
        /// Wraps query generation in a "Getting results" wait form. There is no try/finally, so if
        /// generation throws, CloseWaitForm is not reached.
        /// </summary>
        public static string GenerateSQL(ReportDatasetCode resultCode, string whereClause, List<ParameterItem> listParameters, string orderByClause,List<ReportEntities.ReportExtraFilter> extraFilters)
        {
            WaitFormManager.ShowWaitForm("Getting results");

            string sql = GenerateSQLQuery.GenerateSQL(resultCode, whereClause, listParameters, orderByClause, extraFilters);

            WaitFormManager.CloseWaitForm();

            return sql;
        }

        /// <summary>
        /// Shows a report from data stored with an action instead of running a query. Like
        /// ExecuteCompletedReport, it checks the layout first, then the letter, then the grid.
        /// </summary>
        public static void ExecuteReportFromAction(ReportActionForDisplayingReport reportFromAction, DateTime? runDate = null)
        {
            // Despite its name, this variable holds a category; only the grid branch uses it.
            var report = UtilityMethods.GetCategory(reportFromAction.Report.CategoryUID.Value);

            if (reportFromAction.LayoutUID.HasValue && reportFromAction.LayoutUID != Guid.Empty)
            {
                var layout = UtilityMethods.GetReportLayout(reportFromAction.LayoutUID.Value);
                var newReport = DisplayMethods.ReturnReport(layout.ReportClass);
                
                // RanDate is set only when runDate is supplied, and the cast requires the layout
                // class to derive from ReportTemplate, otherwise InvalidCastException is thrown.
                if (runDate != null)
                {
                    ((ReportLayouts.Templates.ReportTemplate)newReport).RanDate = (DateTime)runDate;
                }

                var dataArray = Common.Methods.Decompress(reportFromAction.Data);
                // The data is decompressed first and then deserialized as the type named in Type;
                // Type.GetType returns null when that name cannot be resolved.
                var source = Common.Methods.DeserializeDataContractByteArrayToObject(Type.GetType(reportFromAction.Type), dataArray);
                newReport.DataSource = source;
                DisplayMethods.DisplayReport(newReport, false, false, false, reportFromAction.Report, null);
            }
            else if (reportFromAction.LetterUID.HasValue && reportFromAction.LetterUID != Guid.Empty)
            {
                var dataArray = Common.Methods.Decompress(reportFromAction.Data);
                var source = Common.Methods.DeserializeDataContractByteArrayToObject(Type.GetType(reportFromAction.Type), dataArray);
                // This constructor takes the letter UID and already-loaded data, with an empty
                // string as the third argument.
                MergeLetterHandler letterHandler = new MergeLetterHandler(reportFromAction.LetterUID.Value, source, "");
                letterHandler.OpenLetter();
            }
            else
            {
                var dataArray = Common.Methods.Decompress(reportFromAction.Data);
                var source = Common.Methods.DeserializeDataContractByteArrayToObject(Type.GetType(reportFromAction.Type), dataArray);
                // The grid is built from the deserialized data rather than from SQL text.
                GridForm createdReport = new GridForm(source, reportFromAction.ReportDisplayFields.ToList(), report, null, reportFromAction.Report, false, true);
                createdReport.Show();
            }
        }

    }

    public static class SetupMethods
    {
        /// <summary>
        /// An empty or null dataset keeps every entry whose ResultCode ends in "R"; any other value
        /// keeps exact matches only. The INVSR, RECSR and AL3SR search codes are then dropped, and
        /// a null user skips the rights filter.
        /// </summary>
        public static List<ReportDataset> ReturnDatasets(Entities.User user, string dataset)
        {
            if (SystemTypes.ReportDatasets == null)
                SystemTypes.ReportDatasets = DatasourceMethods.GetReportDatasets();

            var list = SystemTypes.ReportDatasets;

            //Results format codes will end with 'R'
            if (string.IsNullOrEmpty(dataset))
                list = SystemTypes.ReportDatasets.Where(d => d.ResultCode.EndsWith("R")).ToList();
            else
                list = SystemTypes.ReportDatasets.Where(d => d.ResultCode == dataset).ToList();

            // search results format codes will end with 'SR'
            list = list.Where(d => d.SearchCode != "INVSR" && d.SearchCode != "RECSR" && d.SearchCode != "AL3SR").ToList();

            if (user != null)      
               return ProcessDatasetsWithUserRights(list, user);

            return list;
        }

        /// <summary>
        /// Keeps a dataset if any one of the given sections appears in its AvailableSections. The
        /// Contains check adds it once even when several sections match, and an empty section list
        /// returns an empty list.
        /// </summary>
        public static List<ReportDataset> ReturnDatasets(Entities.User user, List<string> sections, bool letters = false)
        {
            var datasets = ReturnDatasets(user, string.Empty).Where(d => d.AvailableSections != null);
            if (letters)
                datasets = datasets.Where(d => d.Letter == true);
            List<ReportDataset> reportDatasets = new List<ReportDataset>();
            foreach (var dataset in datasets)
            {
                foreach (var section in sections)
                {
                    if (dataset.AvailableSections.Contains(section) && !reportDatasets.Contains(dataset))
                        reportDatasets.Add(dataset);
                }
            }

            return reportDatasets;
        }


        /// <summary>
        /// Selects invoice and receipt search codes, plus any dataset whose display name contains
        /// "Saved"; Contains is case-sensitive here. These are the codes ReturnDatasets removes.
        /// </summary>
        public static List<ReportDataset> ReturnInvoiceReceiptDatasets()
        {
            if(SystemTypes.ReportDatasets == null)
                SystemTypes.ReportDatasets = DatasourceMethods.GetReportDatasets();

            return SystemTypes.ReportDatasets.Where(d => d.SearchCode == "INVSR" || d.SearchCode == "RECSR" || d.DisplayName.Contains("Saved")).ToList();
        }

        /// <summary>
        /// Builds the result by appending one group per rights section the user holds; datasets
        /// with no RightsSection always pass. Acord and Policy also need customer rights, and
        /// Commissions needs accounting rights with AllowCommission exactly true, so null counts as
        /// false.
        /// </summary>
        private static List<ReportDataset> ProcessDatasetsWithUserRights(List<ReportDataset> datasetList, Entities.User user)
        {
            List<ReportDataset> resultList = new List<ReportDataset>();
            resultList.AddRange(datasetList.Where(d => String.IsNullOrEmpty(d.RightsSection)));
            if (user.Profile.HasAgencyRecordRights)
                resultList.AddRange(datasetList.Where(d => d.RightsSection == "AgencyRecord"));
            if (user.Profile.HasCustomerRights)
            {
                resultList.AddRange(datasetList.Where(d => d.RightsSection == "Customer"));
                if (user.Profile.HasAcordRights)
                    resultList.AddRange(datasetList.Where(d => d.RightsSection == "Acord"));
                if (user.Profile.HasPolicyRights)
                    resultList.AddRange(datasetList.Where(d => d.RightsSection == "Policy"));
            }   
            if (user.Profile.HasAdminRights)
                resultList.AddRange(datasetList.Where(d => d.RightsSection == "Admin"));
            if (user.Profile.HasFileCenterRights)
                resultList.AddRange(datasetList.Where(d => d.RightsSection == "FileCenter"));
            if (user.Profile.HasNoteRights)
                resultList.AddRange(datasetList.Where(d => d.RightsSection == "Note"));
            if (user.Profile.HasAccountingRights)  
            {
                if (user.Profile.AccountingRights.AllowCommission == true)
                    resultList.AddRange(datasetList.Where(d => d.RightsSection == "Commissions"));
            }

            return resultList;
        }

        /// <summary>
        /// Example: with filterArea "G", a FilterArea of "GL" is kept but "GA" is dropped, because
        /// any FilterArea containing "A" is excluded. An AvailableArea of "B" matches every
        /// categoryArea.
        /// </summary>
        public static List<ReportCategory> GetReportCategories(string categoryArea, string filterArea)
        {
            var listResults = SystemTypes.ReportCategories.Where(c => (c.AvailableArea == categoryArea || c.AvailableArea == "B") &&
                                                (c.FilterArea != null && c.FilterArea.Contains(filterArea) && !c.FilterArea.Contains("A"))).ToList();

            // Uses the global signed-in user, unlike ReturnDatasets, which takes the user as an
            // argument.
            var user = SystemGlobals.User;

            var returnResults = new List<ReportCategory>();
            returnResults.AddRange(listResults.Where(d => String.IsNullOrEmpty(d.RightsSection)));
            // Admins return the whole filtered list at once, so every rights section is visible to
            // them.
            if (user.Profile.HasAdminRights)
                return listResults;
            if (user.Profile.HasAgencyRecordRights)
                returnResults.AddRange(listResults.Where(d => d.RightsSection == "AgencyRecord"));
            if (user.Profile.HasCustomerRights)
            {
                returnResults.AddRange(listResults.Where(d => d.RightsSection == "Customer"));
                if (user.Profile.HasAcordRights)
                    returnResults.AddRange(listResults.Where(d => d.RightsSection == "Acord"));
                if (user.Profile.HasPolicyRights)
                    returnResults.AddRange(listResults.Where(d => d.RightsSection == "Policy"));
                // AL3 and CallCenter categories are granted here, and neither is handled in the
                // dataset rights filter.
                if (user.Profile.HasAL3Rights)
                    returnResults.AddRange(listResults.Where(d => d.RightsSection == "AL3"));
            }
            if (user.Profile.HasFileCenterRights)
                returnResults.AddRange(listResults.Where(d => d.RightsSection == "FileCenter"));
            if (user.Profile.HasNoteRights)
            {
                returnResults.AddRange(listResults.Where(d => d.RightsSection == "Note"));
                returnResults.AddRange(listResults.Where(d => d.RightsSection == "CallCenter"));
            }
            if (user.Profile.HasAccountingRights)
            {
                if (user.Profile.AccountingRights.AllowCommission == true)
                    returnResults.AddRange(listResults.Where(d => d.RightsSection == "Commissions"));
            }

            return returnResults;
        }

        public static List<ReportLayout> ReturnLayouts(string dataset)
        {
            if (SystemTypes.ReportLayouts == null)
                SystemTypes.ReportLayouts = DatasourceMethods.GetReportLayouts();

            // Matches the dataset code exactly, so an unknown code returns an empty list.
            return SystemTypes.ReportLayouts.Where(l => l.DatasetCode == dataset).ToList();
        }

        /// <summary>
        /// Collects layouts for each category UID that GetCategoryUIDs returns, in that order. The
        /// optional categories list is passed through to that lookup unchanged.
        /// </summary>
        public static List<ReportLayout> ReturnLayouts(Guid categoryUID, List<ReportCategory> categories = null)
        {
            if (SystemTypes.ReportLayouts == null)
                SystemTypes.ReportLayouts = DatasourceMethods.GetReportLayouts();

            var list = new List<ReportLayout>();

            foreach (Guid itemGuid in DatasourceMethods.GetCategoryUIDs(categoryUID, categories))
               list.AddRange(SystemTypes.ReportLayouts.Where(l => l.CategoryUID == itemGuid));

            return list;
        }
    }

    /// <summary>
    /// Pairs a table name with its alias; both are settable strings with no checks.
    /// </summary>
    public class TableNameAlias
    {
        public string Table { get; set; }
        public string Alias { get; set; }
    }
}
