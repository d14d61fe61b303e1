/*
 * Configures the Call Center filter page with simple and advanced modes, opening in simple mode on
 * a CallCenterSimpleFilterControl. InitializeComponent runs first. The runtime settings are
 * applied only when the control is not designer-hosted, and they include the CLCSR code used for
 * both Section and FilterControlManager.TableCode. SetupControl forwards its arguments to the base
 * class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
	public class CallCenterFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
	{
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public CallCenterFilterPageControl()
		{
            InitializeComponent();
            // A designer gets only the InitializeComponent state, because this block is skipped
            // there.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new CallCenterSimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Call Center";

                SearchReportName = "CallCenterSearchReport";

                Section = "CLCSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "CLCSR";
            }
		}

        #endregion

        #region Class Methods

        /// <summary>
        /// Omitted arguments reach the base as a null report and isSearch false.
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion


    }
}
