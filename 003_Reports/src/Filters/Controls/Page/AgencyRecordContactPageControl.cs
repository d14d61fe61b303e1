/*
 * Configures the Agency Record Contacts filter page with simple and advanced modes, starting in
 * simple mode with an AgencyRecordContactSimpleFilterControl. InitializeComponent runs first. The
 * runtime settings are applied only when the control is not hosted in a designer. SetupControl
 * passes its arguments unchanged to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
    public class AgencyRecordContactPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {

        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public AgencyRecordContactPageControl()
		{
            InitializeComponent();
            // In a designer this whole block is skipped, leaving just the InitializeComponent
            // state.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new AgencyRecordContactSimpleFilterControl());
                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Agency Record Contacts";

                // The report name has "Records" in the plural, while the class and section name
                // say "Record Contact(s)". It is used exactly as written.
                SearchReportName = "AgencyRecordsContactSearchReport";

                Section = "ACNSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                // Section and table code share the same ACNSR value.
                FilterControlManager.TableCode = "ACNSR";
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
        /// Disposes the components container only when disposing is true and it was created, then
        /// calls the base Dispose.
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
