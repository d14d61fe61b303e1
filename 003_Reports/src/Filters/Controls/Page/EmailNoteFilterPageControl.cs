/*
 * Configures the Emails filter page with simple and advanced modes, opening in simple mode on an
 * EmailNoteSimpleFilterControl. InitializeComponent runs first. The runtime settings, including
 * the EMLSR section and table code, are applied only when no designer hosts the control.
 * SetupControl passes its arguments unchanged to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
    public class EmailNoteFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public EmailNoteFilterPageControl()
		{
            InitializeComponent();
            // Skipped in a designer, so the design surface shows only what InitializeComponent
            // sets.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new EmailNoteSimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                // The section name is "Emails", although the class and its simple filter are named
                // EmailNote.
                EnglishSectionName = "Emails";

                SearchReportName = "EmailSearchReport";

                Section = "EMLSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "EMLSR";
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
        /// Disposes components only when disposing is true and the container was created, then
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
