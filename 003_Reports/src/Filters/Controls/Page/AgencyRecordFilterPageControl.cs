/*
 * Configures the Agency Records filter page, offering both simple and advanced modes and opening
 * in simple mode with an AgencyRecordSimpleFilterControl. InitializeComponent runs first. The
 * runtime settings, including the ARSR section and table code, are applied only when no designer
 * hosts the control. SetupControl hands everything to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Page
{
    public class AgencyRecordFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {

        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public AgencyRecordFilterPageControl()
		{
            InitializeComponent();

            // Only outside a designer: there, the control keeps just the InitializeComponent
            // state.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new AgencyRecordSimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Agency Records";

                SearchReportName = "AgencyRecordSearchReport";

                Section = "ARSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "ARSR";
            }
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// With only activeFiltersOnly given, the base receives a null report and isSearch false.
        /// </summary>
        public void SetupControl(bool activeFiltersOnly, Report report = null, bool isSearch = false)
        {
            base.SetupControl(activeFiltersOnly, report, isSearch);
        }

        #endregion

        #region Clean up

        /// <summary>
        /// The components container is released only on an explicit dispose, and the base Dispose
        /// always runs afterwards.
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
