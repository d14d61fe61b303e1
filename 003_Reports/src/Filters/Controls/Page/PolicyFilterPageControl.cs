/*
 * Configures the Policies filter page with simple and advanced modes, opening in simple mode on a
 * PolicySimpleFilterControl from the Reports.Controls namespace. InitializeComponent runs first.
 * The runtime settings, including the POLSR section and table code, are applied only outside a
 * designer. SetupControl hands its arguments unchanged to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
	public class PolicyFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
	{
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public PolicyFilterPageControl()
		{
            InitializeComponent();
            // In a designer this is skipped, leaving only the InitializeComponent state.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new Reports.Controls.PolicySimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Policies";

                SearchReportName = "PolicySearchReport";

                Section = "POLSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                // OrphanFilterPageControl sets this same POLSR table code, although its Section
                // differs.
                FilterControlManager.TableCode = "POLSR";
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
        /// Disposes components only when disposing is true and the container exists, then calls the
        /// base Dispose.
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
