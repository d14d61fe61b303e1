/*
 * Configures the Contacts filter page with simple and advanced modes, opening in simple mode on a
 * ContactSimpleFilterControl. InitializeComponent runs first. The runtime settings, among them the
 * CONSR code used for both Section and TableCode, are applied only outside a designer.
 * SetupControl forwards its arguments to the base class unchanged.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
	public class ContactFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
	{
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public ContactFilterPageControl()
		{
            InitializeComponent();
            // Skipped when designer-hosted, leaving only the InitializeComponent state on the
            // design surface.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new ContactSimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Contacts";

                SearchReportName = "ContactSearchReport";

                Section = "CONSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "CONSR";
            }
		}

        #endregion

        #region Class Methods

        /// <summary>
        /// A call with just activeFiltersOnly sends a null report and isSearch false to the base.
        /// </summary>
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
