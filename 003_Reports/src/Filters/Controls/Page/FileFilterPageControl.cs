/*
 * Configures the Files filter page with simple and advanced modes, opening in simple mode on a
 * FileSimpleFilterControl. InitializeComponent only sets scaling and the control name. The runtime
 * settings, including the FILSR section and table code, are applied only outside a designer.
 * SetupControl forwards its arguments to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;
using ReportEntities.Reports;


namespace Reports.Filters.Controls.Page
{
	public class FileFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
	{
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public FileFilterPageControl()
		{
            InitializeComponent();
            // Skipped in a designer, leaving just the scaling and name from InitializeComponent.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new FileSimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                AdvancedModeAvailable = true;
                EnglishSectionName = "Files";

                SearchReportName = "FileSearchReport";

                Section = "FILSR"; 

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "FILSR";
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
        /// components is never assigned in this class, so the check skips it and only the base
        /// Dispose does work.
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
        /// Sets font-based scaling for a 6x13 design font and the control name inside
        /// SuspendLayout/ResumeLayout. It creates no components container.
        /// </summary>
        private void InitializeComponent()
        {
			this.SuspendLayout();
			// 
			// FileFilterPageControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FileFilterPageControl";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
