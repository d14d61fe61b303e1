using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CustomControls;
using Reports.Controls;
using Reports.Filters.Classes;
using ReportEntities;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Base
{
    /// <summary>
    /// One tab of the filter panel: a section's simple filter and its advanced filter control, of
    /// which the current mode shows one. The page turns either into SQL text, parameters, English
    /// text and a saved report piece through its FilterEditPresenter.
    /// </summary>
    public partial class BaseFilterPageControl : BaseDataContainerControl
    {
        private BaseSimpleFilterControl _simpleFilterControl;
        private FilterMethods.FilterMode _currentMode = FilterMethods.FilterMode.Simple;
        private ReportConstants.EntityScopeType _entityScope;

        public event EventHandler EnterKeyPressed;

        public event EventHandler FilterChanged;

        public BaseFilterPageControl()
        {
            InitializeComponent();

            FilterControlManager = new FilterControlManager(AdvancedFilterControl);
            AdvancedFilterControl.FilterChanged += (s, e) => OnFilterChanged(s, e);
            ShowCurrentMode();
        }

        #region Properties

        /// <summary>
        /// A null (what the designer saw, with no simple filter made there) keeps the page's own.
        /// </summary>
        public BaseSimpleFilterControl SimpleFilterControl
        {
            get { return _simpleFilterControl; }
            set { _simpleFilterControl = value ?? _simpleFilterControl; }
        }

        public CustomFilterControl AdvancedFilterControl => customFilterControl;

        public FilterControlManager FilterControlManager { get; private set; }

        public FilterEditPresenter FilterEditPresenter { get; set; }

        /// <summary>
        /// On unless a page turns it off before it creates its presenter (a page with no simple
        /// filter).
        /// </summary>
        public bool SimpleModeAvailable { get; set; } = true;

        public bool AdvancedModeAvailable { get; set; }

        public string EnglishSectionName { get; set; }

        public string SearchReportName { get; set; }

        public string Section { get; set; }

        public bool IsSetUp { get; set; }

        /// <summary>
        /// A page shows only a mode it has: asked for the other, it keeps the one it has.
        /// </summary>
        public FilterMethods.FilterMode CurrentMode
        {
            get { return _currentMode; }
            set
            {
                if (value == FilterMethods.FilterMode.Advanced && !AdvancedModeAvailable && SimpleModeAvailable)
                    value = FilterMethods.FilterMode.Simple;
                else if (value == FilterMethods.FilterMode.Simple && !SimpleModeAvailable && AdvancedModeAvailable)
                    value = FilterMethods.FilterMode.Advanced;

                _currentMode = value;
                ShowCurrentMode();
            }
        }

        /// <summary>
        /// The kind of record the page links to (the designer's AgencyRecordLinked). The advanced
        /// filter keeps its own entity scope, which covers every kind of entity.
        /// </summary>
        public ReportConstants.EntityScopeType EntityScope
        {
            get { return _entityScope; }
            set { _entityScope = value; }
        }

        public virtual bool ContentExists => CurrentMode == FilterMethods.FilterMode.Advanced
            ? FilterControlManager.DoesContentExist()
            : SimpleFilterControl != null && SimpleFilterControl.ContentExists;

        public bool DisplayErrorMessage => FilterEditPresenter != null && FilterEditPresenter.DisplayErrorMessage;

        #endregion

        #region Methods

        /// <summary>
        /// Places the section's simple filter on the page and passes its changes on.
        /// </summary>
        protected void SetUpSimpleFilter(BaseSimpleFilterControl control)
        {
            SimpleFilterControl = control;
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            control.ContentChanged += OnFilterChanged;
            ShowCurrentMode();
        }

        /// <summary>
        /// Loads the lists of both modes and restores the section's saved piece and required fields
        /// of the report, if any. A saved piece is restored into the simple filter and its condition
        /// tree, if it has one, into the advanced filter, which then shows; with none the tree is empty.
        /// </summary>
        public virtual void SetupControl(bool activeFiltersOnly, Report report = null, bool isSearch = false)
        {
            ReportPiece piece = report?.ReportPieces.FirstOrDefault(p => p.Section == Section);
            // The search screen rebuilds its pages for each category or saved search, so a hidden
            // page keeps no filter of the last one.
            if (isSearch)
            {
                ResetValues();
            }
            List<ReportRequiredField> requiredFields = report == null ? new List<ReportRequiredField>() : FilterMethods.GetRequiredFieldsBySection(report.ReportRequiredFields, Section);

            if (AdvancedModeAvailable)
            {
                FilterControlManager.DataBinding = FilterMethods.GetFilterBinding(FilterControlManager.TableCode);
                FilterControlManager.UpdateColumns(activeFiltersOnly);
                FilterControlManager.FilterString = piece?.FilterString;
            }

            if (SimpleModeAvailable && SimpleFilterControl != null)
            {
                SimpleFilterControl.SetupControl(activeFiltersOnly, piece, isSearch);
                SimpleFilterControl.SetRequiredFields(requiredFields);

                if (piece != null || requiredFields.Any())
                {
                    CurrentMode = string.IsNullOrEmpty(piece?.FilterString) ? FilterMethods.FilterMode.Simple : FilterMethods.FilterMode.Advanced;
                }
            }

            IsSetUp = true;
        }

        public bool ValidateFilters()
        {
            return FilterEditPresenter.Validate();
        }

        public string GetSqlQuery(string resultCode, int parameterStartNumber, bool appendAgencyRights)
        {
            return FilterEditPresenter.GetSqlQuery(resultCode, parameterStartNumber, false, appendAgencyRights);
        }

        public List<ParameterItem> GetParameters()
        {
            return FilterEditPresenter.GetParameters();
        }

        public List<ReportExtraFilter> GetExtraFilters()
        {
            if (CurrentMode == FilterMethods.FilterMode.Simple && SimpleFilterControl?.ListExtraFilters != null)
            {
                return SimpleFilterControl.ListExtraFilters;
            }

            return new List<ReportExtraFilter>();
        }

        /// <summary>
        /// The table codes the current mode's SQL needs joined to the result.
        /// </summary>
        public List<string> GetLinkedTables()
        {
            return CurrentMode == FilterMethods.FilterMode.Advanced ? FilterControlManager.LinkTables : SimpleFilterControl.LinkTables;
        }

        public void AddLinkedTable(string tableCode)
        {
            List<string> tables = GetLinkedTables();

            if (!tables.Contains(tableCode))
            {
                tables.Add(tableCode);
            }
        }

        /// <summary>
        /// The page's SQL and its parameters, and in advanced mode its condition tree, for saving with
        /// a report.
        /// </summary>
        public ReportPiece GetReportPiece(bool appendAgencyRights)
        {
            string query = GetSqlQuery(Section, 0, appendAgencyRights);

            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, GetParameters());

                return new ReportPiece
                {
                    UID = Guid.NewGuid(),
                    Section = Section,
                    QueryString = query,
                    SerializedData = stream.ToArray(),
                    FilterString = CurrentMode == FilterMethods.FilterMode.Advanced ? FilterControlManager.FilterString : null
                };
            }
        }

        public List<ReportRequiredField> GetRequiredFields()
        {
            if (CurrentMode != FilterMethods.FilterMode.Simple || SimpleFilterControl == null)
            {
                return new List<ReportRequiredField>();
            }

            List<ReportRequiredField> fields = SimpleFilterControl.ListRequiredFields;
            fields.ForEach(f => f.Section = Section);

            return fields;
        }

        public string GetEnglishText()
        {
            return FilterEditPresenter.GetEnglishText(false);
        }

        public void ResetValues()
        {
            FilterEditPresenter.ResetValues();
        }

        /// <summary>
        /// Handler for Enter in the simple filter: passed on as EnterKeyPressed.
        /// </summary>
        public void EnterKeyPress(object sender, EventArgs e)
        {
            EnterKeyPressed?.Invoke(this, e);
        }

        private void OnFilterChanged(object sender, EventArgs e)
        {
            FilterChanged?.Invoke(this, e);
        }

        private void ShowCurrentMode()
        {
            bool advanced = _currentMode == FilterMethods.FilterMode.Advanced;

            customFilterControl.Visible = advanced;

            if (_simpleFilterControl != null)
            {
                _simpleFilterControl.Visible = !advanced;
            }
        }

        #endregion
    }
}
