/*
 * Configures the Policy Alerts filter page with simple and advanced modes, opening in simple mode
 * on a PolicyAlertSimpleFilterControl. InitializeComponent styles the base class's
 * styleController. Outside a designer, the constructor applies the runtime settings, including the
 * PLASR section and table code. SetupControl forwards to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
	public class PolicyAlertPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public PolicyAlertPageControl()
		{
            InitializeComponent();
            // Skipped when designer-hosted, so only the InitializeComponent styling applies there.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new Reports.Filters.Controls.Simple.PolicyAlertSimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Policy Alerts";

                SearchReportName = "PolicyAlertSearchReport";

                Section = "PLASR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "PLASR";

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
        /// No code in this class assigns components, so the null check skips it and only the base
        /// Dispose runs.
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

        /// <summary>
        /// Styles the base styleController: white/black normally, light yellow/blue when focused,
        /// white/dark grey when read-only. This is done inside BeginInit/EndInit and suspended
        /// layout. CurrentMode is set to Simple here and again in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            this.SuspendLayout();
            // 
            // styleController
            // 
            this.styleController.Appearance.BackColor = System.Drawing.Color.White;
            this.styleController.Appearance.ForeColor = System.Drawing.Color.Black;
            this.styleController.Appearance.Options.UseBackColor = true;
            this.styleController.Appearance.Options.UseForeColor = true;
            this.styleController.AppearanceFocused.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.styleController.AppearanceFocused.ForeColor = System.Drawing.Color.Blue;
            this.styleController.AppearanceFocused.Options.UseBackColor = true;
            this.styleController.AppearanceFocused.Options.UseForeColor = true;
            this.styleController.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.styleController.AppearanceReadOnly.ForeColor = System.Drawing.Color.DarkGray;
            this.styleController.AppearanceReadOnly.Options.UseBackColor = true;
            this.styleController.AppearanceReadOnly.Options.UseForeColor = true;
            // 
            // PolicyAlertPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CurrentMode = Reports.Filters.Classes.FilterMethods.FilterMode.Simple;
            this.Name = "PolicyAlertPageControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
