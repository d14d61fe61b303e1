/*
 * Sets up the Acord filter page, the only page here with no simple filter. It offers advanced
 * filtering alone and opens in that mode. InitializeComponent runs first, and the runtime settings
 * are applied only when the control is not hosted in a designer. SetupControl forwards its
 * arguments to the base class unchanged.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
    public class AcordFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {

        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public AcordFilterPageControl()
		{
            InitializeComponent();
            // In a designer none of these settings are applied, and the control keeps only its
            // InitializeComponent state.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                // SetUpSimpleFilter is never called and simple mode is off, so the advanced mode
                // set below is the only way to edit filters.
                SimpleModeAvailable = false;
				AdvancedModeAvailable = true;
                FilterEditPresenter = new FilterEditPresenter(this);

                EnglishSectionName = "Acord";

                SearchReportName = "AcordFormSearchReport";

                Section = "ACDSR"; 

                CurrentMode = FilterMethods.FilterMode.Advanced;

                FilterControlManager.TableCode = "ACDSR";
            }
		}
        #endregion

        #region Class Methods

        /// <summary>
        /// A call with just activeFiltersOnly passes a null report and isSearch false to the base.
        /// </summary>
        public void SetupControl(bool activeFiltersOnly, Report report = null, bool isSearch = false)
        {
            base.SetupControl(activeFiltersOnly, report, isSearch);
        }

        #endregion

        #region Clean up

        /// <summary>
        /// Releases the components container only when disposing is true, then hands on to the base
        /// Dispose.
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
