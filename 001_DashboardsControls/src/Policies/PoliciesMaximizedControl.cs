/*
 * Hosts the policies report in a document viewer inside a maximized dashboard view. GetData loads
 * a snapshot policy container and carrier list for the chosen filter date into SnapshotContainer.
 * RefreshData copies those into the PoliciesGrid report and rebuilds its document through
 * CreateReport. The constructor creates the container and report, hides every filter except the
 * date button and starts in the empty state, so data appears only after GetData and RefreshData
 * have run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using SystemShared;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using ReportEntities.Classes;

namespace Dashboards.Controls.Policies
{
    public class PoliciesMaximizedControl : BaseMaximizedControl
    {
        #region Fields

        /// <summary>
        /// The report bound to the viewer; its data lists and filter date are replaced on each
        /// RefreshData.
        /// </summary>
        private PoliciesGrid _report;
        private IContainer components;
        private DocumentViewer documentViewer1;

        #endregion //Fields

        #region Initiation

        public PoliciesMaximizedControl()
        {
            InitializeComponent();

            //Instantiations.
            SnapshotContainer = new SnapshotContainer();
            // The report receives the filter date as it stands at construction, and RefreshData
            // hands it the current one later.
            _report = new PoliciesGrid(FilterDate);
            documentViewer1.DocumentSource = _report;

            //Mandatory values.
            DocumentViewer = documentViewer1;
            ToggleGoToEntity(false);
            ToggleGoToRecord(false);
            ToggleFilterAgency(false);
            ToggleFilterCsr(false);
            ToggleFilterCustomerLine(false);
            ToggleFilterProducer(false);
            ToggleFilterHeader(false);
            ToggleFilterByDateButton(true);

            Code = "POL";

            // The control starts in the empty state until RefreshData is given data.
            ShowEmptyControl(true);
        }

        #endregion //Initiation

        #region Properties

        public SnapshotContainer SnapshotContainer { get; set; }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// With displayData false nothing is fetched and the existing container is kept. When it is
        /// true, the date picker's lower bound is set first, then policies and carriers are loaded
        /// for the date portion of FilterDate.
        /// </summary>
        public void GetData(bool displayData)
        {
            if (displayData)
            {
                SetMinDateFilter(DashboardMethods.GetSnapshotPoliciesDateForDatePicker());
                SnapshotContainer.SnapshotPolicyContainer = DashboardMethods.GetSnapshotPolicyContainer(Globals.InitialRefreshDone, FilterDate.Date);
                SnapshotContainer.SnapshotCarriers = DashboardMethods.GetSnapshotCarriers(Globals.InitialRefreshDone, FilterDate.Date);
            }
        }

        public override void RefreshData(object data)
        {
            SnapshotContainer snapshotContainer = data as SnapshotContainer;

            // The empty state is shown only for a container whose current-policy list exists and
            // has no entries; a null container or a null list leaves it hidden.
            ShowEmptyControl(
                snapshotContainer != null &&
                snapshotContainer.SnapshotPolicyContainer.CurrentPolicies != null &&
                snapshotContainer.SnapshotPolicyContainer.CurrentPolicies.Count <= 0
            );

            if (snapshotContainer != null)
            {
                // Current and prior policies are merged for SnapshotAll, so 3 current and 2 prior
                // give 5 rows, while SnapshotCurrent keeps the 3.
                List<SnapshotPolicy> policies = new List<SnapshotPolicy>();
                if (snapshotContainer.SnapshotPolicyContainer.CurrentPolicies != null)
                    policies.AddRange(snapshotContainer.SnapshotPolicyContainer.CurrentPolicies);
                policies.AddRange(snapshotContainer.SnapshotPolicyContainer.PriorPolicies);

                _report.SnapshotAll = policies;
                _report.SnapshotCurrent = snapshotContainer.SnapshotPolicyContainer.CurrentPolicies;
                _report.BoBSource = snapshotContainer.SnapshotCarriers;
                _report.FilterDate = FilterDate;
                _report.HideShowHyperlink();
            }

            // The report is rebuilt even when no container was passed, so it is redrawn with
            // whatever data it already holds.
            CreateReport();
        }

        private void CreateReport()
        {
            // The build is passed to Methods.InvokeMethod together with the main form rather than
            // run directly.
            Methods.InvokeMethod(new MethodInvoker(
                () =>
                {
                    // Removing the handler before adding it keeps ViewerPrinted attached once,
                    // however many times the report is rebuilt.
                    _report.AfterPrint -= ViewerPrinted;
                    _report.AfterPrint += ViewerPrinted;
                    _report.CreateDocument();

                    // Marginal headers are switched off and the command is hidden after each
                    // build, so the viewer offers no way to turn them back on.
                    _report.PrintingSystem.ExecCommand(PrintingSystemCommand.ShowMarginalHeaders, new object[] { false });
                    _report.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ShowMarginalHeaders, DevExpress.XtraPrinting.CommandVisibility.None);
                }
            ),
                SystemGlobals.MainForm
            );
        }

        public override void LoadControls()
        {
            // IsSetup makes setup run once per instance, and the five flags choose which base
            // controls are loaded.
            if (IsSetup) return;
            LoadControls(false, true, false, false, false);
            IsSetup = true;
        }

        #endregion //Methods

        #region Child Class Methods

        protected override void Dispose(bool disposing)
        {
            // The handler is detached so the report no longer calls back into a disposed control.
            _report.AfterPrint -= ViewerPrinted;

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion //Child Class Methods

        #region Component Designer generated code

        /// <summary>
        /// Adds the viewer docked to fill the control and moves it to child index 0 within the base
        /// toolbar and status bar layout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PoliciesMaximizedControl));
            this.documentViewer1 = new DocumentViewer();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            // 
            // statusBar
            // 
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            // 
            // documentViewer1
            // 
            this.documentViewer1.Dock = DockStyle.Fill;
            this.documentViewer1.IsMetric = false;
            this.documentViewer1.Location = new Point(0, 31);
            this.documentViewer1.Name = "documentViewer1";
            this.documentViewer1.Size = new Size(540, 258);
            this.documentViewer1.TabIndex = 5;
            // 
            // PoliciesMaximizedControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.documentViewer1);
            this.Name = "PoliciesMaximizedControl";
            this.Controls.SetChildIndex(this.documentViewer1, 0);
            ((ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion //Component Designer generated code
    }
}
