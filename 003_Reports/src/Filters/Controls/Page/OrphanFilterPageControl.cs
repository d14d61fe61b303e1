/*
 * Builds a policy filter page that offers only simple filtering, through an
 * OrphanSimpleFilterControl. It reuses the Policies section name and the policy table code, but
 * has its own APLSR section and search report. Beyond the shared setup, it exposes the simple
 * filter's positive and negative SQL fragments, taking a parameter start number for each.
 */
using System.ComponentModel;
using System.Windows.Forms;
using IMSGlyphs;
using Reports.Filters.Classes;
using CustomControls;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Page
{
	public class OrphanFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors

        public OrphanFilterPageControl()
		{
            InitializeComponent();
            // Skipped in a designer, which then shows only the InitializeComponent state.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new Reports.Filters.Controls.Simple.OrphanSimpleFilterControl());
                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = false;
                EnglishSectionName = "Policies";

                SearchReportName = "ActivePolicySearchReport";

                Section = "APLSR";

                CurrentMode = FilterMethods.FilterMode.Simple;

                // Unlike every other page here, the table code differs from Section. The section
                // is APLSR, but the table code is POLSR, the same value PolicyFilterPageControl
                // uses.
                FilterControlManager.TableCode = "POLSR";
            }
        }

        #endregion

        #region Class Methods

        public void SetupControl(bool activeFiltersOnly, Report report = null, bool isSearch = false)
        {
            base.SetupControl(activeFiltersOnly, report, isSearch);
        }

        /// <summary>
        /// Returns an empty string when the simple filter is missing or is not an
        /// OrphanSimpleFilterControl. Otherwise it returns what AppendPositiveString produces from
        /// parameterStartNumber.
        /// </summary>
        public string GeneratePositiveSqlString(int parameterStartNumber)
        {
            Reports.Filters.Controls.Simple.OrphanSimpleFilterControl control = SimpleFilterControl as Reports.Filters.Controls.Simple.OrphanSimpleFilterControl;

            return control == null ? string.Empty : control.AppendPositiveString(parameterStartNumber);
        }

        /// <summary>
        /// Works the same way as the positive version, but calls AppendNegativeString. A missing or
        /// different simple filter also gives an empty string.
        /// </summary>
        public string GenerateNegativeSqlString(int parameterStartNumber)
        {
            Reports.Filters.Controls.Simple.OrphanSimpleFilterControl control = SimpleFilterControl as Reports.Filters.Controls.Simple.OrphanSimpleFilterControl;

            return control == null ? string.Empty : control.AppendNegativeString(parameterStartNumber);
        }

        #endregion

        #region Clean up

        /// <summary>
        /// The components container is released only on an explicit dispose, and the base Dispose
        /// always runs.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion
    }
}
