/*
 * Configures a base filter page for task searches so that it offers and opens only the advanced
 * mode, and names the section, search report and table code it uses. All setup happens in the
 * constructor; the page adds only the designer container of its own.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;

namespace Reports.Filters.Controls.Page
{
    /// <summary>
    /// Advanced-only filter page for task searches.
    /// </summary>
    public class TaskFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public TaskFilterPageControl()
        {
            InitializeComponent();
            // Skipped when the designer hosts the control, so at design time the page keeps the
            // base defaults.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SimpleModeAvailable = false;
                AdvancedModeAvailable = true;
                FilterEditPresenter = new FilterEditPresenter(this);

                EnglishSectionName = "Tasks";

                SearchReportName = "TaskSearchReport";

                Section = "TSKSR";

                CurrentMode = FilterMethods.FilterMode.Advanced;

                // Given the same code as Section above.
                FilterControlManager.TableCode = "TSKSR";
            }
        }
        #endregion

        #region Clean up

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
