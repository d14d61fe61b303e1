/*
 * Configures the Activity filter page with both simple and advanced filtering, opening in simple
 * mode on an ActivitySimpleFilterControl. InitializeComponent runs first. The runtime settings are
 * applied only outside a designer, and they include the ACTSR code shared by Section and
 * FilterControlManager.TableCode. SetupControl hands its arguments to the base class as given.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
    public class ActivityFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public ActivityFilterPageControl()
		{
            InitializeComponent();
            // Skipped in a designer, so the design surface shows only what InitializeComponent
            // sets.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new ActivitySimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Activity";

                SearchReportName = "ActivitySearchReport";

                Section = "ACTSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                // The table code matches Section, so both refer to the same ACTSR code.
                FilterControlManager.TableCode = "ACTSR";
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
        /// The container is disposed only on an explicit dispose and only if it exists, and the
        /// base Dispose always follows.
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
