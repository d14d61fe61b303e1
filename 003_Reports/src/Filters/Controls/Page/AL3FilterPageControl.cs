/*
 * Builds the filter page for the Downloads section. It offers only simple filtering, through an
 * AL3SimpleFilterControl, and can say whether that filter holds content. InitializeComponent runs
 * first. Outside a designer, the constructor then installs the simple filter and the presenter and
 * sets the AL3SR section and table codes. Callers then use SetupControl, which hands straight to
 * the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using IMSGlyphs;
using Reports.Filters.Classes;
using CustomControls;
using ReportEntities.Reports;

namespace Reports.Filters.Controls.Page
{
    public class AL3FilterPageControl : Reports.Filters.Controls.Base.BaseFilterPageControl
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        #endregion

        #region Class Properties

        /// <summary>
        /// This is worked out again on every read through DoesContentExist, so it always shows the
        /// simple filter's current state.
        /// </summary>
        public bool ContentExists
        {
            get
            {
                return DoesContentExist(); 
            }
        }

        #endregion

        #region Class Constructors
        public AL3FilterPageControl()
		{
            InitializeComponent();
            // In a designer this block is skipped, so the design surface gets only what
            // InitializeComponent sets.
            if (!CustomControls.CustomControlMethods.IsDesignerHosted(this))
            {
                SetUpSimpleFilter(new AL3SimpleFilterControl());

                FilterEditPresenter = new FilterEditPresenter(this);

                SimpleModeAvailable = true;
                // With advanced mode unavailable, the AL3SimpleFilterControl installed above is
                // the page's only filter editor.
                AdvancedModeAvailable = false;
                EnglishSectionName = "Downloads";

                SearchReportName = "AL3SearchReport";

                Section = "AL3SR";

                CurrentMode = FilterMethods.FilterMode.Simple;

                FilterControlManager.TableCode = "AL3SR";
            }
        }

        #endregion

        #region Class Methods

        public void SetupControl(bool activeFiltersOnly, Report report = null, bool isSearch = false)
        {
            base.SetupControl(activeFiltersOnly, report, isSearch);
        }

        /// <summary>
        /// Returns false when no simple filter is installed or when it is some other type.
        /// Otherwise it returns the AL3SimpleFilterControl's own ContentExists value.
        /// </summary>
        public bool DoesContentExist()
        {
            return (SimpleFilterControl != null &&
                    (SimpleFilterControl is AL3SimpleFilterControl && (SimpleFilterControl as AL3SimpleFilterControl).ContentExists));
        }

        #endregion

        #region Clean up

        /// <summary>
        /// Disposes the components container only on an explicit dispose with a container present,
        /// then always calls the base Dispose.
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
