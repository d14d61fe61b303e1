/*
 * Configures the Customers filter page with simple and advanced modes, opening in simple mode on a
 * CustomerSimpleFilterControl. InitializeComponent runs first. The runtime settings are applied
 * only when the control is not hosted in a designer, and they use CISR for both Section and
 * FilterControlManager.TableCode. SetupControl just forwards to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
    public class CustomerFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion
        #region Class Constructors

        public CustomerFilterPageControl()
		{
            InitializeComponent();
            // A designer sees only the InitializeComponent state, because this block is skipped
            // there.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new CustomerSimpleFilterControl());
                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Customers";

                SearchReportName = "CustomerSearchReport";

                Section = "CISR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "CISR";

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
        /// The components container is released only on an explicit dispose, and the base Dispose
        /// always follows.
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
