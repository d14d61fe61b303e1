/*
 * Sets up a base filter page for vehicle searches with simple mode turned off and advanced mode as
 * the only mode offered and the one shown at start. The constructor also fills in the section
 * name, search report name and section code. Disposal releases the designer container before the
 * base page.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Reports.Filters.Classes;

namespace Reports.Filters.Controls.Page
{
    /// <summary>
    /// Advanced-only filter page for vehicle searches.
    /// </summary>
    public class VehicleFilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Constructors
        public VehicleFilterPageControl()
        {
            InitializeComponent();
            // This block is skipped when the control is hosted in the designer, which then sees an
            // unconfigured page.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SimpleModeAvailable = false;
                AdvancedModeAvailable = true;
                FilterEditPresenter = new FilterEditPresenter(this);

                EnglishSectionName = "Vehicles";

                SearchReportName = "VehicleSearchReport";

                Section = "VEHSR";

                CurrentMode = FilterMethods.FilterMode.Advanced;

                // Matches the Section code set above.
                FilterControlManager.TableCode = "VEHSR";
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
