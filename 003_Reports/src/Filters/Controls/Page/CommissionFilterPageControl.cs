/*
 * Configures the Commissions filter page, which offers only simple filtering through a
 * CommissionSimpleFilterControl. InitializeComponent runs first. The runtime settings, including
 * the CMMSR section and table code, are applied only when the control is not hosted in a designer.
 * SetupControl passes its arguments straight to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
    public class CommissionFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public CommissionFilterPageControl()
		{
            InitializeComponent();
            // In a designer this is skipped, so the control has only what InitializeComponent
            // gives it.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new CommissionSimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                // Advanced mode is off, so the simple filter installed above is this page's only
                // filter editor.
                AdvancedModeAvailable = false;
                EnglishSectionName = "Commissions";

                SearchReportName = "CommissionSearchReport";

                Section = "CMMSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "CMMSR";
            }
		}

        #endregion

        #region Class Methods

        public void SetupControl(bool activeFiltersOnly, Report report = null, bool isSearch = false)
        {
            base.SetupControl(activeFiltersOnly, report, isSearch);
        }

        #endregion

        #region Clean up

        /// <summary>
        /// The container is disposed only on an explicit dispose, and the base Dispose always runs.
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
