/*
 * Configures the X Dates filter page with simple and advanced modes, opening in simple mode on an
 * ExDateSimpleFilterControl. InitializeComponent runs first. The runtime settings are applied only
 * outside a designer, and they include the EXDSR code shared by Section and
 * FilterControlManager.TableCode. SetupControl forwards to the base class unchanged.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
    public class ExDateFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {

        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public ExDateFilterPageControl()
		{
            InitializeComponent();

            // When designer-hosted, the control keeps only its InitializeComponent state, because
            // this is skipped.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new ExDateSimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "X Dates";

                SearchReportName = "ExDateSearchReport";

                Section = "EXDSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "EXDSR";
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
        /// The container is disposed only on an explicit dispose, and the base Dispose always runs
        /// afterwards.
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
