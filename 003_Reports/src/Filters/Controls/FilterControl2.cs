/*
 * Hosts one filter page per record section in a tabbed layout and turns their combined criteria
 * into a SQL fragment, a parameter list and a plain-text summary for a report. SetUpFilter must
 * run first: it records the report, category and entity scope, decides which tabs the user's
 * rights and the scope allow, sets up only the pages the report uses, and picks the starting tab
 * (or, in search mode, shows the default page alone). Whenever a page reports a change, the memo
 * below the tabs is rebuilt from every page's English text, and tabs holding criteria get an
 * asterisk. GetSqlQuery walks the pages in order, prepends INNER JOINs taken from
 * SystemTypes.ReportTableLinks to their filter text, and collects parameters and extra filters,
 * which GetParameterItems and GetExtraFilters hand back afterwards. The Search split button and
 * its Grid, Report Layout and Letter items raise events so the host can run the report with the
 * chosen display type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraWaitForm;
using Reports.Filters.Controls.Base;
using Reports.Filters.Controls.Page;
using Reports.Filters.Classes;
using Reports.Properties;
using Reports.Shared.Classes;
using ReportEntities;
using ReportEntities.Reports;
using System.Collections;
using SystemShared;

namespace Reports.Filters.Controls
{
    public partial class FilterControl2 : BaseDataContainerControl
    {
        #region Variables

        /// <summary>
        /// Set from activeFiltersOnly by both SetUpFilter overloads and passed to the SetupControl
        /// call of every page that gets set up.
        /// </summary>
        private bool _activeFilters;
        /// <summary>
        /// The report given to the full SetUpFilter. When null, SetUpControls sets up every page
        /// regardless of the category's sections.
        /// </summary>
        private Report _report;
        /// <summary>
        /// Rebuilt from scratch on each GetSqlQuery call. Its Count is passed to each page as the
        /// starting parameter index, so placeholders from later pages follow those already
        /// collected.
        /// </summary>
        private List<ParameterItem> _parameters;
        /// <summary>
        /// Also rebuilt on each GetSqlQuery call. It holds the extra filters of every page whose
        /// SQL was non-empty.
        /// </summary>
        private List<ReportExtraFilter> _reportExtraFilters;
        /// <summary>
        /// Read by SetAvailablePages to hide either the agency record tabs or the customer and
        /// policy side tabs.
        /// </summary>
        private ReportConstants.EntityScopeType _entityScopeType;
        /// <summary>
        /// Supplies the available sections and the default section. SetAvailablePages and
        /// GetDefaultPage need it, and so does SetUpControls when a report is set.
        /// </summary>
        private ReportCategory _reportCategory;
        private DevExpress.Skins.SkinElement _skinElement;
        /// <summary>
        /// True only while DoValidation runs, so the tab switches it makes do not raise
        /// FilterPageChanged.
        /// </summary>
        private bool _validating;
        /// <summary>
        /// Search mode passed to each page's SetupControl. The second SetUpFilter overload keeps
        /// the value from the last full call.
        /// </summary>
        private bool _isSearch;
        private bool _disableDisplayTypeEvent;
        private bool _isEnglish = true;

        #endregion

        #region Public Variables

        public bool Distinct { get; set; }
        /// <summary>
        /// Set by DoValidation: true after every page validates, false when one fails. It keeps its
        /// previous value when no page holds content.
        /// </summary>
        public bool IsValidated { get; set; }
        /// <summary>
        /// Resolved from the selected tab on each read, so it follows tab changes without caching.
        /// </summary>
        public BaseFilterPageControl CurrentFilterPageControl => GetCurrentFilterPageControl();
        /// <summary>
        /// True only when the current page offers both simple and advanced modes.
        /// </summary>
        public bool DualModesAvailable => IsDualModeAvailable();
        public FilterMethods.FilterMode CurrentMode => CurrentFilterPageControl.CurrentMode;
        public string MemoText => TextMemoEdit.Text;

        [Browsable(true)]
        [DefaultValue(false)]
        public bool ShowFindButton
        {
            // Only LayoutVisibility.Always reads as shown; any other visibility reads as false.
            get { return findControlItem.Visibility == LayoutVisibility.Always; }
            set { findControlItem.Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never; }
        }

        /// <summary>
        /// Write-only; sets the caption of the Search split button.
        /// </summary>
        public string ExecuteButtonText
        {
            set { findButton.Text = value; }
        }

        #endregion

        #region Events/Handlers

        /// <summary>
        /// Raised by the button's main click with a null sender, and by a page's Enter key with
        /// that page as the sender.
        /// </summary>
        [Browsable(true)]
        public event EventHandler FindButtonClicked;

        /// <summary>
        /// Raised after a display type is picked from the button's drop-down, right after
        /// DisplayTypeChanged.
        /// </summary>
        [Browsable(true)]
        public event EventHandler FindButtonBarItemClicked;

        /// <summary>
        /// Raised on every tab change except those made while DoValidation runs.
        /// </summary>
        [Browsable(true)]
        public event EventHandler FilterPageChanged;

        /// <summary>
        /// Raised after every rebuild of the memo text, even when the text did not change.
        /// </summary>
        [Browsable(true)]
        public event EventHandler MemoTextChanged;

        [Browsable(true)]
        public event EventHandler DisplayTypeChanged;

        protected virtual void OnFindButtonClicked(object sender, EventArgs e)
        {
            FindButtonClicked?.Invoke(sender, e);
        }

        #endregion

        #region Constructor

        public FilterControl2()
        {
            InitializeComponent();

            // Page events are wired only at run time, so in the designer the pages are left
            // unhooked.
            if(!CustomControlMethods.IsDesignerHosted(this))
            {
                SetSimpleFilterControlEvents();
            }
        }

        #endregion

        #region Methods

        #region General

        /// <summary>
        /// Full setup for one report. The steps run in a fixed order. Scope and category are stored
        /// first because SetAvailablePages and GetDefaultPage read them. The default tab is
        /// selected before the pages are set up, and only then is the final tab chosen. When
        /// category is null it is looked up from report.CategoryUID, so report must then be
        /// non-null.
        /// </summary>
        public void SetUpFilter(Report report, ReportCategory category, ReportConstants.EntityScopeType entityScope, bool activeFiltersOnly, bool search = false)
        {
            WaitFormManager.ShowWaitForm("Updating Filters", ShowFormOnTopMode.AboveParent);

            // The memo is cleared here and refilled only when a page raises FilterChanged.
            TextMemoEdit.Text = string.Empty;

            _report = report;
            _activeFilters = activeFiltersOnly;
            _isSearch = search;

            SetEntityScopeType(entityScope);
            SetReportCategory(category, report);
            SetAvailablePages();
            // The default tab is selected first. Outside search mode, the choice below may replace
            // it once the pages hold their values.
            SetCurrentTab(GetDefaultPage());
            SetUpControls();

            // Outside of search mode, show the filter page that has content.
            if(!search)
            {
                // Runs after SetUpControls so it sees each page as set up or reset there.
                SetCurrentTab(GetCurrentTabWithContent());
            }
            else // In search mode, show only the default page.
            {
                SetSearchPage();
            }

            WaitFormManager.CloseWaitForm();
        }

        /// <summary>
        /// For refreshing the filter after the servers are changed. 
        /// </summary>
        public void SetUpFilter(bool activeFiltersOnly = false, bool refreshLists = false)
        {
            WaitFormManager.ShowWaitForm("Updating Filters", ShowFormOnTopMode.AboveParent);

            _activeFilters = activeFiltersOnly;

            // Refresh the lists in the filter controls if requested.
            DatasourceMethods.RefreshData = refreshLists;
            SetUpControls();
            // Reset right after SetUpControls so the refresh request covers only this one setup
            // pass.
            DatasourceMethods.RefreshData = false;

            WaitFormManager.CloseWaitForm();
        }

        /// <summary>
        /// Clears each page through ResetValues. The memo and tab asterisks change only if
        /// ResetValues makes the pages raise FilterChanged.
        /// </summary>
        public void ResetSimpleFilterValues()
        {
            FilterMethods.GetFilterPageControls(this).ForEach(f =>f.ResetValues());
        }

        /// <summary>
        /// Walks the pages in order and stops at the first failure. It returns false before any
        /// page check when no page holds content, and DoesContentExist has already shown its own
        /// message. On failure the failing page's tab is selected. On success, when
        /// visualPromptNeeded is true, the tab that was current on entry is selected again. With
        /// visualPromptNeeded false, the incomplete-criteria message is skipped.
        /// </summary>
        public bool DoValidation(bool visualPromptNeeded = true)
        {
            // Set before any tab switch so FilterPageChanged stays silent; every return path
            // resets it.
            _validating = true;

            if(!DoesContentExist())
            {
                _validating = false;

                return false;
            }

            // Remembered so the user's tab can be restored after a successful pass.
            BaseFilterPageControl current = GetCurrentFilterPageControl();

            foreach(BaseFilterPageControl control in FilterMethods.GetFilterPageControls(this))
            {
                if (!control.ValidateFilters())
                {
                    _validating = false;

                    // The failing page's tab is selected before the message appears, so the
                    // incomplete page is the one on screen.
                    SetCurrentTab(GetLayoutControlGroupFromPageControl(control));

                    // Both flags must be true. The & evaluates both operands but gives the same
                    // result as && here.
                    if(control.DisplayErrorMessage & visualPromptNeeded)
                    {
                        MessageBox.Show($"One or more of the filter criteria is not complete");
                    }

                    IsValidated = false;

                    return false;
                }
            }

            _validating = false;

            // Only the interactive path restores the entry tab. A silent validation leaves the tab
            // where it is on success.
            if(visualPromptNeeded)
            {
                SetCurrentTab(GetLayoutControlGroupFromPageControl(current));
            }

            IsValidated = true;

            return true;
        }

        /// <summary>
        /// Returns true as soon as any page reports content. Otherwise the AL3 page is checked on
        /// its own, and only if it also has none is the no-filter message shown. The message box is
        /// a side effect, so callers get both the prompt and the false result.
        /// </summary>
        private bool DoesContentExist()
        {
            bool hasContent = false;

            foreach (BaseFilterPageControl control in FilterMethods.GetFilterPageControls(this))
            {
                if (control.ContentExists)
                {
                    hasContent = true;

                    break;
                }
            }

            if(!hasContent)
            {
                hasContent = aL3FilterPageControl1.ContentExists;
            }

            if(!hasContent)
            {
                MessageBox.Show("No filters are set. Please choose filters before continuing.");
            }

            return hasContent;
        }

        /// <summary>
        /// Lazily creates an empty list so callers never get null. After GetSqlQuery it holds the
        /// extra filters gathered there.
        /// </summary>
        public List<ReportExtraFilter> GetExtraFilters()
        {
            return _reportExtraFilters ?? ( _reportExtraFilters = new List<ReportExtraFilter>());
        }

        /// <summary>
        /// Same pattern for parameters. Reading this before any GetSqlQuery call yields an empty
        /// list.
        /// </summary>
        public List<ParameterItem> GetParameterItems()
        {
            return _parameters ?? (_parameters = new List<ParameterItem>());
        }

        /// <summary>
        /// Builds the report's SQL from every page in order. Each page's text goes into one
        /// builder. The joins its linked tables need go into a separate builder, which is prepended
        /// at the end so every INNER JOIN comes before the filter text. Example: if the first page
        /// yields two parameters, the second page is asked for SQL with 2 as its starting index.
        /// </summary>
        public string GetSqlQuery(string resultCode, bool mustHaveEntity, bool appendAgencyRights = true)
        {
            StringBuilder joinBuilder = new StringBuilder();
            StringBuilder sqlQueryBuilder = new StringBuilder();

            // Reset on every call, even when the early return below is taken, so values from an
            // earlier query never carry over.
            _parameters = new List<ParameterItem>();
            _reportExtraFilters = new List<ReportExtraFilter>();

            // No query is built for agency record results.
            if(resultCode == "AGCRR")
            {
                return string.Empty;
            }

            foreach (BaseFilterPageControl control in FilterMethods.GetFilterPageControls(this))
            {
                // Orphan pages build their own IN and NOT IN subqueries and bring no linked
                // tables.
                if (control is OrphanFilterPageControl)
                {
                    BuildOrphanQuery(control as OrphanFilterPageControl, resultCode, sqlQueryBuilder);
                }
                else
                {
                    // _parameters.Count is the offset for this page's placeholders, which keeps
                    // their numbering unique across pages.
                    var sqlQuery = control.GetSqlQuery(resultCode, _parameters.Count, appendAgencyRights);
                    if (!string.IsNullOrEmpty(sqlQuery))
                    {
                        // Joins are added only for pages that contribute SQL, so pages without
                        // criteria bring in no tables.
                        BuildJoinQuery(resultCode, control.GetLinkedTables(), joinBuilder, sqlQueryBuilder);
                        sqlQueryBuilder.AppendLine(sqlQuery);

                        // Added after the page's SQL is built, so the list order matches the
                        // offsets handed out.
                        _parameters.AddRange(control.GetParameters());
                        _reportExtraFilters.AddRange(control.GetExtraFilters());
                    }
                }
            }

            // All joins go in front of the filter text; the filter text itself stays in page
            // order.
            sqlQueryBuilder.Insert(0, joinBuilder.ToString());

            return sqlQueryBuilder.ToString();
        }

        /// <summary>
        /// For each linked table code, finds the SystemTypes.ReportTableLinks entry for this result
        /// code and adds what is needed to reach that table. That is an INNER JOIN in linkBuilder
        /// the first time a table alias appears, or an AND condition in queryBuilder when the alias
        /// is already joined. Whether something is already present is tested by searching the built
        /// text for a substring. Codes with no matching link are skipped.
        /// </summary>
        private void BuildJoinQuery(string resultCode, List<string> linkedTables, StringBuilder linkBuilder, StringBuilder queryBuilder)
        {
            foreach (string tableCode in linkedTables)
            {
                // The first link matching both the result code and the table code is used; any
                // further matching entries are ignored.
                ReportTableLink toProcess = SystemTypes.ReportTableLinks.Where(t => t.ResultCode == resultCode && t.TableCode == tableCode).FirstOrDefault();

                if (toProcess != null)
                {
                    string tableName = UtilityMethods.GetDatasetCode(toProcess.TableCode).Name;

                    string joinString;

                    // No intermediate table: the target table is joined straight to the result
                    // alias.
                    if (string.IsNullOrEmpty(toProcess.InterTableCode))
                    {
                        // The alias test looks for "name code", the form BuildJoinString writes;
                        // for example, "Tbl T" for a table Tbl with code T.
                        if (!linkBuilder.ToString().Contains($"{tableName} {toProcess.TableCode}")) 
                        {
                            joinString = BuildJoinString(tableName, toProcess.TableCode, toProcess.TableField, resultCode, toProcess.ResultField);

                            if (!linkBuilder.ToString().Contains(joinString))
                            {
                                linkBuilder.AppendLine(joinString);
                            }
                        }
                        else
                        {
                            // The table is already joined, so its link to the result becomes an
                            // extra condition rather than a second join of the same alias.
                            queryBuilder.AppendLine($" AND {resultCode}.{toProcess.ResultField} = {toProcess.TableCode}.{toProcess.TableField}");
                        }
                    }
                    else
                    {
                        // Two hops: from the result to the intermediate table, then from the
                        // intermediate table to the target table.
                        string interTableName = UtilityMethods.GetDatasetCode(toProcess.InterTableCode).Name;

                        // Check if we already have a join from the result to intertable
                        if (!linkBuilder.ToString().Contains($"{interTableName} {toProcess.InterTableCode}"))
                        {
                            // The result side is joined first, so the intermediate alias exists
                            // before the target is joined to it.
                            joinString = BuildJoinString(interTableName, toProcess.InterTableCode, toProcess.InterTableResultField, resultCode, toProcess.ResultField);

                            if (!linkBuilder.ToString().Contains(joinString))
                            {
                                linkBuilder.AppendLine(joinString);
                            }

                            // Check if we already have a join from the table to intertable
                            if (!linkBuilder.ToString().Contains($"{tableName} {toProcess.TableCode}")) 
                            {
                                joinString = BuildJoinString(tableName, toProcess.TableCode, toProcess.TableField, toProcess.InterTableCode, toProcess.InterTableField);

                                if (!linkBuilder.ToString().Contains(joinString))
                                {
                                    linkBuilder.AppendLine(joinString);
                                }
                            }
                            else
                            {
                                // Checked against queryBuilder before appending, so the same
                                // condition is not added twice.
                                joinString = $" AND {toProcess.TableCode}.{toProcess.TableField} = {toProcess.InterTableCode}.{toProcess.InterTableField}";

                                if (!queryBuilder.ToString().Contains(joinString))
                                {
                                    queryBuilder.AppendLine(joinString);
                                }
                            }
                        }
                        else
                        {
                            // The intermediate table is already joined, so only its link to the
                            // result is added, as a condition.
                            queryBuilder.AppendLine($" AND {resultCode}.{toProcess.ResultField} = {toProcess.InterTableCode}.{toProcess.InterTableResultField}");

                            if (!linkBuilder.ToString().Contains($"{tableName} {toProcess.TableCode}"))
                            {
                                joinString = BuildJoinString(tableName, toProcess.TableCode, toProcess.TableField, toProcess.InterTableCode, toProcess.InterTableField);

                                if (!linkBuilder.ToString().Contains(joinString))
                                {
                                    linkBuilder.AppendLine(joinString);
                                }
                            }
                            else
                            {
                                queryBuilder.AppendLine($" AND {toProcess.TableCode}.{toProcess.TableField} = {toProcess.InterTableCode}.{toProcess.InterTableField}");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Example: ("Tbl", "T", "Id", "R", "TId") gives "INNER JOIN Tbl T ON T.Id = R.TId". The
        /// resultCode argument is whatever alias the new table joins to; for the second hop it is
        /// the intermediate table's code.
        /// </summary>
        string BuildJoinString(string tableName, string tableCode, string tableField, string resultCode, string resultField)
        {
            return $"INNER JOIN {tableName} {tableCode} ON {tableCode}.{tableField} = {resultCode}.{resultField}";
        }

        /// <summary>
        /// Adds the orphan page's screens to builder as subqueries on the EntityUID of the result
        /// alias. With result code R and positive SQL S, the text is "(R.EntityUID IN (SELECT
        /// EntityUID S))"; the negative screen gives the same with NOT IN. Each screen is prefixed
        /// with "WHERE " while builder is still empty, and with a conjunction from
        /// FilterMethods.AppendSqlConjunction otherwise.
        /// </summary>
        private void BuildOrphanQuery(OrphanFilterPageControl control, string keyfield, StringBuilder builder)
        {
            string keyfield_raw = "EntityUID";

            // keyfield arrives as the result code and becomes the qualified key column, such as
            // R.EntityUID.
            keyfield = keyfield + "." + keyfield_raw;

            // Positive and negative screens are each added as their own condition.
            string positiveSqlString = control.GeneratePositiveSqlString(_parameters.Count);
            if (!string.IsNullOrEmpty(positiveSqlString))
            {
                if (builder.Length > 0)
                {
                    FilterMethods.AppendSqlConjunction(builder, false);
                }
                else
                {
                    builder.Append("WHERE ");
                }

                builder.AppendFormat("({0} IN (SELECT {1} {2}))", 
                    keyfield, 
                    keyfield_raw,
                    positiveSqlString);

                // The page's parameters are added right after the positive screen, so the negative
                // screen's offset below counts them.
                _parameters.AddRange(control.GetParameters());
            }

            // Generated after the positive screen's parameters were added, so its placeholders
            // start after them.
            string negativeSqlString = control.GenerateNegativeSqlString(_parameters.Count);

            if (!string.IsNullOrEmpty(negativeSqlString))
            {
                if (builder.Length > 0)
                {
                    FilterMethods.AppendSqlConjunction(builder, false);
                }
                else
                {
                    builder.Append("WHERE ");
                }

                builder.AppendFormat("({0} NOT IN (SELECT {1} {2}))", 
                    keyfield, 
                    keyfield_raw,
                    negativeSqlString);

                _parameters.AddRange(control.GetParameters());
            }
        }

        /// <summary>
        /// Section codes of the pages holding criteria, in the page order that
        /// FilterMethods.GetFilterPageControls returns.
        /// </summary>
        public List<string> GetSectionsWithContent()
        {
            List<string> sections = new List<string>();

            foreach(BaseFilterPageControl page in FilterMethods.GetFilterPageControls(this))
            {
                if(page.ContentExists)
                {
                    sections.Add(page.Section);
                }
            }

            return sections;
        }

        /// <summary>
        /// One piece for each page with content. The AL3 page's piece is added after the loop
        /// whenever that page has content.
        /// </summary>
        public List<ReportPiece> GetReportPieces(bool appendAgencyRights)
        {
            List<ReportPiece> result = new List<ReportPiece>();

            foreach(BaseFilterPageControl page in FilterMethods.GetFilterPageControls(this))
            {
                if(page.ContentExists)
                {
                    result.Add(page.GetReportPiece(appendAgencyRights));
                }
            }

            if(aL3FilterPageControl1.ContentExists)
            {
                result.Add(aL3FilterPageControl1.GetReportPiece(appendAgencyRights));
            }

            return result;
        }

        /// <summary>
        /// Pages that return null or an empty list add nothing.
        /// </summary>
        public List<ReportRequiredField> GetRequiredFields()
        {
            List<ReportRequiredField> fields = new List<ReportRequiredField>();

            foreach(BaseFilterPageControl control in FilterMethods.GetFilterPageControls(this))
            {
                List<ReportRequiredField> controlFields = control.GetRequiredFields();

                if(controlFields != null && controlFields.Any())
                {
                    fields.AddRange(controlFields);
                }
            }

            return fields;
        }

        /// <summary>
        /// Index 0 checks Grid, 1 checks Report Layout and 2 checks Letter, clearing the other two.
        /// Any other index clears all three. No events are raised.
        /// </summary>
        public void SetDisplayType(int index)
        {
            gridBarCheckItem.Checked = index == 0;
            layoutBarCheckItem.Checked = index == 1;
            letterBarCheckItem.Checked = index == 2;
        }

        /// <summary>
        /// Categories whose display name contains "Summ" offer only Report Layout; all others offer
        /// all three. Checked states are left as they are, so a hidden item can stay checked.
        /// </summary>
        public void SetDisplayOptions(ReportCategory reportCategory)
        {
            layoutBarCheckItem.Visibility = BarItemVisibility.Always;
            letterBarCheckItem.Visibility = reportCategory.DisplayName.Contains("Summ") ? BarItemVisibility.Never : BarItemVisibility.Always;
            gridBarCheckItem.Visibility = reportCategory.DisplayName.Contains("Summ") ? BarItemVisibility.Never : BarItemVisibility.Always;
        }

        /// <summary>
        /// The reverse of SetDisplayType. Any state with neither Grid nor Report Layout checked,
        /// including none checked, reads as 2.
        /// </summary>
        public int GetDisplayType()
        {
            if(gridBarCheckItem.Checked)
            {
                return 0;
            }
            if(layoutBarCheckItem.Checked)
            {
                return 1;
            }

            return 2;
        }

        #endregion

        #region Local

        /// <summary>
        /// Hooks each page so that Enter raises FindButtonClicked and any change rebuilds the memo
        /// and the tab marks.
        /// </summary>
        private void SetSimpleFilterControlEvents()
        {
            FilterMethods.GetFilterPageControls(this).ForEach(c => c.EnterKeyPressed += OnFindButtonClicked);
            FilterMethods.GetFilterPageControls(this).ForEach(c => c.FilterChanged += FilterChanged);
        }

        private void FilterChanged(object sender, EventArgs e)
        {
            BuildMemoText();
            MarkTabs();
        }

        /// <summary>
        /// Joins every page's English text in page order with no separator, so any spacing between
        /// pages comes from the texts themselves.
        /// </summary>
        private void BuildMemoText()
        {
            StringBuilder builder = new StringBuilder();

            foreach(BaseFilterPageControl control in FilterMethods.GetFilterPageControls(this))
            {
                string text = control.GetEnglishText();

                if(!string.IsNullOrEmpty(text))
                {
                    builder.Append(text);
                }
            }

            TextMemoEdit.Text = string.Empty;
            TextMemoEdit.Text = builder.ToString();

            // Raised with a new EventArgs each time, whether or not the text changed.
            MemoTextChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Every tab is re-marked on each change, not just the tab of the page that raised it.
        /// </summary>
        private void MarkTabs()
        {
            MarkTab(agencyRecordsLayoutControlGroup, agencyRecordFilterPageControl1.ContentExists);
            MarkTab(agencyRecordsContactsLayoutControlGroup, agencyRecordContactPageControl1.ContentExists);
            MarkTab(customerLayoutControlGroup, customerFilterPageControl1.ContentExists);
            MarkTab(contactLayoutControlGroup, contactFilterPageControl1.ContentExists);
            MarkTab(policiesLayoutControlGroup, policyFilterPageControl1.ContentExists);
            MarkTab(notesLayoutControlGroup, noteFilterPageControl1.ContentExists);
            MarkTab(tasksLayoutControlGroup, taskFilterPageControl1.ContentExists);
            MarkTab(filesLayoutControlGroup, fileFilterPageControl1.ContentExists);
            MarkTab(activityLayoutControlGroup, activityFilterPageControl1.ContentExists);
            MarkTab(commissionLayoutControlGroup, commissionFilterPageControl1.ContentExists);
            MarkTab(claimLayoutControlGroup, claimFilterPageControl1.ContentExists);
            MarkTab(vehicleLayoutControlGroup, vehicleFilterPageControl1.ContentExists);
            MarkTab(al3LayoutControlGroup, aL3FilterPageControl1.ContentExists);
            MarkTab(acordLayoutControlGroup, acordFilterPageControl1.ContentExists);
            MarkTab(conversationLayoutControlGroup, conversationFilterPageControl1.ContentExists);
            MarkTab(orphanLayoutControlGroup, orphanFilterPageControl1.ContentExists);
            MarkTab(callcenterLayoutControlGroup, callCenterFilterPageControl1.ContentExists);
            MarkTab(exDatesLayoutControlGroup, exDateFilterPageControl1.ContentExists);
            MarkTab(alertLayoutControlGroup, policyAlertPageControl1.ContentExists);
        }

        /// <summary>
        /// Keeps at most one asterisk added: "Notes" becomes "Notes*" once and stays that way on
        /// repeat calls. With no content, every asterisk in the caption is removed.
        /// </summary>
        private void MarkTab(LayoutControlGroup group, bool contentExists)
        {
            if(contentExists)
            {
                if(!group.Text.Contains("*"))
                {
                    group.Text = group.Text + "*";
                }
            }
            else
            {
                group.Text = group.Text.Replace("*", "");
            }
        }

        /// <summary>
        /// Pages used by the report, through its pieces or required fields in a section its
        /// category offers, are set up. With no report, every page is set up. Unused pages that
        /// still hold criteria are cleared so stale values do not reach the query.
        /// </summary>
        private void SetUpControls()
        {
            foreach(BaseFilterPageControl control in FilterMethods.GetFilterPageControls(this))
            {
                // && binds tighter than ||, so this reads: no report, or (the section is offered
                // by the category and (a piece or a required field is in that section)).
                if(_report == null || _reportCategory.AvailableSections.Contains(control.Section) && (_report.ReportPieces.Any(r=> r.Section == control.Section) || _report.ReportRequiredFields.Any(r => r.Section == control.Section)))
                {
                    control.SetupControl(_activeFilters, _report, _isSearch);
                }
                else if(control.ContentExists)
                {
                    // Only pages that hold values are reset; empty pages are left untouched.
                    control.ResetValues();
                }
            }
        }

        private BaseFilterPageControl GetCurrentFilterPageControl()
        {
            // Relies on each tab page's first item being the layout item that hosts its filter
            // page, as InitializeComponent builds them.
            return (tabbedControlGroup1.SelectedTabPage.Items[0] as LayoutControlItem).Control as BaseFilterPageControl;
        }

        private bool IsDualModeAvailable()
        {
            return CurrentFilterPageControl.SimpleModeAvailable && CurrentFilterPageControl.AdvancedModeAvailable;
        }

        private void SetEntityScopeType(ReportConstants.EntityScopeType entityScopeType)
        {
            _entityScopeType = entityScopeType;
        }

        private void SetReportCategory(ReportCategory category, Report report)
        {
            // A passed category wins. Otherwise it is looked up by the report's CategoryUID, which
            // leaves null when no category matches.
            if(category != null)
            {
                _reportCategory = category;
            }
            else
            {
                _reportCategory = SystemTypes.ReportCategories.FirstOrDefault(c => c.UID == report.CategoryUID);
            }
        }

        /// <summary>
        /// Each tab is shown only when the category offers its section and the user's profile has
        /// the matching rights; Activities needs only the section. Scope then hides more. Any scope
        /// other than AgencyRecordLinked or NotLinked hides both agency record tabs.
        /// AgencyRecordLinked hides the customer, contact, policy, commission, claim, vehicle,
        /// download, ACORD, orphan, X date and alert tabs. NotLinked keeps everything the rights
        /// allow.
        /// </summary>
        private void SetAvailablePages()
        {
            agencyRecordsLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("ARSR") && SystemGlobals.User.Profile.HasAgencyRecordRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            agencyRecordsContactsLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("ACNSR") && SystemGlobals.User.Profile.HasAgencyRecordRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            customerLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("CISR") && SystemGlobals.User.Profile.HasCustomerRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            contactLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("CONSR") && SystemGlobals.User.Profile.HasCustomerRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            policiesLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("POLSR") && SystemGlobals.User.Profile.HasCustomerRights && SystemGlobals.User.Profile.HasPolicyRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            notesLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("NOTSR") && SystemGlobals.User.Profile.HasNoteRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            tasksLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("TSKSR") && SystemGlobals.User.Profile.HasNoteRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            filesLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("FILSR") && SystemGlobals.User.Profile.HasFileCenterRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            activityLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("ACTSR") ? LayoutVisibility.Always : LayoutVisibility.Never;
            // Commissions needs admin rights, or accounting rights that allow commissions.
            commissionLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("CMMSR") && (SystemGlobals.User.Profile.HasAdminRights || 
            (SystemGlobals.User.Profile.HasAccountingRights && SystemGlobals.User.Profile.AccountingRights.AllowCommission)) ? LayoutVisibility.Always : LayoutVisibility.Never;
            claimLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("CLMSR") && SystemGlobals.User.Profile.HasCustomerRights && SystemGlobals.User.Profile.HasPolicyRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            vehicleLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("VEHSR") && SystemGlobals.User.Profile.HasCustomerRights && SystemGlobals.User.Profile.HasPolicyRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            al3LayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("AL3SR") && SystemGlobals.User.Profile.HasAL3Rights ? LayoutVisibility.Always : LayoutVisibility.Never;
            acordLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("ACDSR") && SystemGlobals.User.Profile.HasCustomerRights && SystemGlobals.User.Profile.HasAcordRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            conversationLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("CNVSR") && SystemGlobals.User.Profile.HasAdminRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            orphanLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("APLSR") && SystemGlobals.User.Profile.HasCustomerRights && SystemGlobals.User.Profile.HasPolicyRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            callcenterLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("CLCSR") && SystemGlobals.User.Profile.HasNoteRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            exDatesLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("EXDSR") && SystemGlobals.User.Profile.HasPolicyRights ? LayoutVisibility.Always : LayoutVisibility.Never;
            alertLayoutControlGroup.Visibility = _reportCategory.AvailableSections.Contains("PLASR") && SystemGlobals.User.Profile.HasPolicyRights ? LayoutVisibility.Always : LayoutVisibility.Never;

            if (_entityScopeType != ReportConstants.EntityScopeType.AgencyRecordLinked && _entityScopeType != ReportConstants.EntityScopeType.NotLinked)
            {
                agencyRecordsContactsLayoutControlGroup.Visibility = agencyRecordsLayoutControlGroup.Visibility = LayoutVisibility.Never;
            }
            else if(_entityScopeType != ReportConstants.EntityScopeType.UserLinked && _entityScopeType != ReportConstants.EntityScopeType.NotLinked)
            {
                customerLayoutControlGroup.Visibility = contactLayoutControlGroup.Visibility = policiesLayoutControlGroup.Visibility = commissionLayoutControlGroup.Visibility = claimLayoutControlGroup.Visibility = vehicleLayoutControlGroup.Visibility=
                al3LayoutControlGroup.Visibility = acordLayoutControlGroup.Visibility = orphanLayoutControlGroup.Visibility = exDatesLayoutControlGroup.Visibility = alertLayoutControlGroup.Visibility = LayoutVisibility.Never;
            }
        }

        private void SetCurrentTab(LayoutControlGroup tabControlGroup)
        {
            tabbedControlGroup1.SelectedTabPage = tabControlGroup;
        }

        /// <summary>
        /// With one page holding values, that page's tab is chosen. With several, the default tab
        /// wins if the default section is among them; otherwise the first in page order wins. With
        /// none, the default tab is used. Example: values on Notes and Policies, with POLSR as the
        /// default section, selects Policies.
        /// </summary>
        private LayoutControlGroup GetCurrentTabWithContent()
        {
            IEnumerable<BaseFilterPageControl> filtersWithContent = FilterMethods.GetFilterPageControls(this).Where(c => c.ContentExists);

            if(filtersWithContent.Any())
            {
                if(filtersWithContent.Count() == 1)
                {
                    return GetLayoutControlGroupFromPageControl(filtersWithContent.FirstOrDefault());
                }

                foreach(BaseFilterPageControl control in filtersWithContent)
                {
                    if (control.Section == _reportCategory.DefaultSection)
                    {
                        return GetDefaultPage();
                    }
                }

                return GetLayoutControlGroupFromPageControl(filtersWithContent.FirstOrDefault());
            }
            return GetDefaultPage();
        }

        /// <summary>
        /// Maps the category's default section code to its tab. An unknown or null code falls back
        /// to Customers.
        /// </summary>
        private LayoutControlGroup GetDefaultPage()
        {
            switch (_reportCategory.DefaultSection)
            {
                case "CISR":
                    return customerLayoutControlGroup;
                case "CONSR":
                    return contactLayoutControlGroup;
                case "POLSR":
                    return policiesLayoutControlGroup;
                case "NOTSR":
                    return notesLayoutControlGroup;
                case "TSKSR":
                    return tasksLayoutControlGroup;
                case "FILSR":
                    return filesLayoutControlGroup;
                case "ACTSR":
                    return activityLayoutControlGroup;
                case "CMMSR":
                    return commissionLayoutControlGroup;
                case "CLMSR":
                    return claimLayoutControlGroup;
                case "VEHSR":
                    return vehicleLayoutControlGroup;
                case "AL3SR":
                    return al3LayoutControlGroup;
                case "ACDSR":
                    return acordLayoutControlGroup;
                case "ARSR":
                    return agencyRecordsLayoutControlGroup;
                case "ACNSR":
                    return agencyRecordsContactsLayoutControlGroup;
                case "CNVSR":
                    return conversationLayoutControlGroup;
                case "APLSR":
                    return orphanLayoutControlGroup;
                case "CLCSR":
                    return callcenterLayoutControlGroup;
                case "EXDSR":
                    return exDatesLayoutControlGroup;
                case "PLASR":
                    return alertLayoutControlGroup;
                default:
                    return customerLayoutControlGroup;
            }
        }

        private LayoutControlGroup GetLayoutControlGroupFromPageControl(BaseFilterPageControl pageControl)
        {
            // Tests the page type in a fixed order; a page of any other type gives null.
            if (pageControl is ActivityFilterPageControl)
            {
                return activityLayoutControlGroup;
            }

            if (pageControl is AcordFilterPageControl)
            {
                return acordLayoutControlGroup;
            }

            if (pageControl is AgencyRecordContactPageControl)
            {
                return agencyRecordsContactsLayoutControlGroup;
            }

            if (pageControl is AgencyRecordFilterPageControl)
            {
                return agencyRecordsLayoutControlGroup;
            }

            if (pageControl is AL3FilterPageControl)
            {
                return al3LayoutControlGroup;
            }

            if (pageControl is ClaimFilterPageControl)
            {
                return claimLayoutControlGroup;
            }

            if (pageControl is CommissionFilterPageControl)
            {
                return commissionLayoutControlGroup;
            }

            if (pageControl is ContactFilterPageControl)
            {
                return contactLayoutControlGroup;
            }

            if (pageControl is CustomerFilterPageControl)
            {
                return customerLayoutControlGroup;
            }

            if (pageControl is FileFilterPageControl)
            {
                return filesLayoutControlGroup;
            }

            if (pageControl is NoteFilterPageControl)
            {
                return notesLayoutControlGroup;
            }

            if (pageControl is PolicyFilterPageControl)
            {
                return policiesLayoutControlGroup;
            }

            if (pageControl is TaskFilterPageControl)
            {
                return tasksLayoutControlGroup;
            }

            if (pageControl is VehicleFilterPageControl)
            {
                return vehicleLayoutControlGroup;
            }

            if (pageControl is ConversationFilterPageControl)
            {
                return conversationLayoutControlGroup;
            }

            if (pageControl is OrphanFilterPageControl)
            {
                return orphanLayoutControlGroup;
            }

            if (pageControl is CallCenterFilterPageControl)
            {
                return callcenterLayoutControlGroup;
            }

            if (pageControl is ExDateFilterPageControl)
            {
                return exDatesLayoutControlGroup;
            }

            if (pageControl is PolicyAlertPageControl)
            {
                return alertLayoutControlGroup;
            }

            return null;
        }

        /// <summary>
        /// Search mode shows only the default page. Every other tab is hidden, the tab headers are
        /// turned off, and the memo and Search row and the splitter are hidden. A later
        /// SetAvailablePages resets each tab's visibility, but the headers, that row and the
        /// splitter stay hidden.
        /// </summary>
        private void SetSearchPage()
        {
            LayoutControlGroup defaultControlGroup = GetDefaultPage();

            foreach(object item in tabbedControlGroup1.TabPages)
            {
                // Every tab page added in InitializeComponent is a LayoutControlGroup, so the cast
                // holds.
                LayoutControlGroup group = item as LayoutControlGroup;

                //Shows the default LayoutControlGroup. Hides all others.
                group.Visibility = defaultControlGroup == group ? LayoutVisibility.Always : LayoutVisibility.Never;
            }

            tabbedControlGroup1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup2.Visibility = LayoutVisibility.Never;
            splitterItem1.Visibility = LayoutVisibility.Never;
        }

        #endregion

        #region Flat Button

        private void flatButton1_Click(object sender, EventArgs e)
        {
            // The main part of the split button raises FindButtonClicked with a null sender; the
            // drop-down part opens popupMenu1 instead.
            OnFindButtonClicked(null, EventArgs.Empty);
        }

        #endregion

        #region Tabbed Control Group

        private void tabbedControlGroup1_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            // Only raise event when the Tab is changed from the User Interface
            if(FilterPageChanged != null && !_validating)
            {
                FilterPageChanged.Invoke(this, new EventArgs());
            }
        }
        #endregion

        #region Display Combo Box

        private void displayTrimComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!_disableDisplayTypeEvent && DisplayTypeChanged != null)
            {
                DisplayTypeChanged.Invoke(sender, e);
            }
        }

        /// <summary>
        /// The three check items act as one choice. The clicked item is forced to checked, whatever
        /// state the click left it in, and the other two are cleared. DisplayTypeChanged and then
        /// FindButtonBarItemClicked are raised, so picking a display type also asks the host to run
        /// the search.
        /// </summary>
        private void gridBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(!gridBarCheckItem.Checked)
            {
                gridBarCheckItem.Checked = true;
            }

            layoutBarCheckItem.Checked = letterBarCheckItem.Checked = !gridBarCheckItem.Checked;

            DisplayTypeChanged?.Invoke(sender, e);
            FindButtonBarItemClicked?.Invoke(sender, e);

        }

        /// <summary>
        /// Same pattern as Grid, with Report Layout as the chosen item, which GetDisplayType reads
        /// as 1.
        /// </summary>
        private void layoutBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(!layoutBarCheckItem.Checked)
            {
                layoutBarCheckItem.Checked = true;
            }

            letterBarCheckItem.Checked = gridBarCheckItem.Checked = !layoutBarCheckItem.Checked;

            DisplayTypeChanged?.Invoke(sender, e);
            FindButtonBarItemClicked?.Invoke(sender, e);

        }

        /// <summary>
        /// Same pattern with Letter chosen, which GetDisplayType reads as 2.
        /// </summary>
        private void letterBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(!letterBarCheckItem.Checked)
            {
                letterBarCheckItem.Checked = true;
            }

            gridBarCheckItem.Checked = layoutBarCheckItem.Checked = !letterBarCheckItem.Checked;

            DisplayTypeChanged?.Invoke(sender, e);
            FindButtonBarItemClicked?.Invoke(sender, e);

        }

        #endregion

        #endregion
    }
}
