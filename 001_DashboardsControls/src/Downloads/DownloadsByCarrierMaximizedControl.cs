/*
 * Displays snapshot download records as a report inside a document viewer on a maximized dashboard
 * control. The constructor binds one MasterReport to the viewer, switches off the entity, record,
 * agency, CSR, customer-line and producer controls, and starts in the empty state. RefreshData()
 * builds dashboard filters and fetches records, then passes them to RefreshData(object), which
 * stores the list, makes it the report's data source and rebuilds the document. UpdateControl
 * merges one record into the stored list by UID without rebuilding the document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Controls.Base;
using Dashboards.Downloads.Reports;
using ReportEntities.Classes;
using SystemShared;
using Common;
using Dashboards.Classes;

namespace Dashboards.Controls.Downloads
{
    public class DownloadsByCarrierMaximizedControl : BaseMaximizedControl
    {
        /// <summary>
        /// Single report shown by the viewer; its data source is reassigned on every refresh and
        /// update.
        /// </summary>
        private MasterReport _report;

        /// <summary>
        /// List from the last RefreshData(object) call, or null if that data was not a
        /// List&lt;SnapshotDownload&gt;; the downloads manager filters from this list.
        /// </summary>
        public List<SnapshotDownload> SnapshotDownloads { get; private set; }

        public DownloadsByCarrierMaximizedControl()
        {
            InitializeComponent();
            _report = new MasterReport();
            documentViewer1.DocumentSource = _report;
            DocumentViewer = documentViewer1;
            ToggleGoToEntity(false);
            ToggleGoToRecord(false, false);
            ToggleFilterAgency(false);
            ToggleFilterCsr(false);
            ToggleFilterCustomerLine(false);
            ToggleFilterProducer(false);
            Code = "DOWNC";

            // Stays empty until RefreshData supplies a non-empty list.
            ShowEmptyControl(true);
        }


        /// <summary>
        /// Makes LoadControls apply its setup, defaults and saved defaults only once per instance.
        /// </summary>
        private bool _isSetup;
        public override void SetDefaults()
        {
            // The download managers' filtering treats a day value of -1 as today only.
            SetDefaultDay(-1);
            SetDefaultAgency(null);
            SetDefaultCarrier(null);
            SetDefaultCsr(null);
            // The customer line default is an empty string, while the other defaults are null.
            SetDefaultCustomerLine(string.Empty);
            SetDefaultPolicyLine(null);
            SetDefaultProducer(null);
        }

        public override void RefreshData()
        {
            var dashboardFilters = ConvertFiltersToDashboardFilters();
            var snapshotDownloads = DashboardMethods.GetSnapshotDownloads(dashboardFilters, Globals.InitialRefreshDone);
            RefreshData(snapshotDownloads);
        }

        public override void RefreshData(object data)
        {
            // The empty view shows only for a list with zero items, so null or non-list data
            // leaves it hidden.
            ShowEmptyControl(data is IList && (((data as IList)).Count <= 0));
            // The as-cast gives null for any other type, so both the property and the report data
            // become null.
            _report.DataSource = SnapshotDownloads = data as List<SnapshotDownload>;
            CreateReport();
        }

        public override void UpdateControl(object record)
        {
            if (!(record is SnapshotDownload snapshotDownload))
                return;
            // Removing every entry with the same UID before adding keeps one entry per UID, so an
            // updated record replaces its older copy.
            if (SnapshotDownloads.Any(a => a.UID == snapshotDownload.UID))
                SnapshotDownloads.RemoveAll(a => a.UID == snapshotDownload.UID);
            SnapshotDownloads.Add(snapshotDownload);
            // CreateDocument is not called here, so this method does not rebuild the document.
            _report.DataSource = SnapshotDownloads;
        }

        private void CreateReport()
        {
            Methods.InvokeMethod(new MethodInvoker(() =>
            {
                // Detaching before attaching keeps a single ViewerPrinted handler, however often
                // the report is rebuilt.
                _report.AfterPrint -= ViewerPrinted;
                _report.AfterPrint += ViewerPrinted;
                _report.CreateDocument();
                // After the document is built, parameters are submitted with false and the submit
                // command is hidden, so the viewer shows no parameter submit button.
                _report.PrintingSystem.ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.SubmitParameters,
                    new object[] { false });
                _report.PrintingSystem.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.SubmitParameters, DevExpress.XtraPrinting.CommandVisibility.None);
            }), SystemGlobals.MainForm);
        }

        public override void LoadControls()
        {
            if (_isSetup)
                return;
            base.LoadControls(false, true, false, false, false);
            SetDefaults();
            // Runs after SetDefaults so that saved values override the hard-coded defaults.
            LoadSavedDefaults();
            _isSetup = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches the handler that CreateReport attaches.
            _report.AfterPrint -= ViewerPrinted;
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private IContainer components = null;
        private DevExpress.XtraPrinting.Preview.DocumentViewer documentViewer1;

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DownloadsByCarrierMaximizedControl));
            this.documentViewer1 = new DevExpress.XtraPrinting.Preview.DocumentViewer();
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
            this.documentViewer1.Location = new System.Drawing.Point(0, 31);
            this.documentViewer1.Name = "documentViewer1";
            this.documentViewer1.Size = new System.Drawing.Size(534, 258);
            this.documentViewer1.TabIndex = 4;
            // 
            // DownloadsByCarrierMaximizedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.documentViewer1);
            this.Name = "DownloadsByCarrierMaximizedControl";
            this.Controls.SetChildIndex(this.documentViewer1, 0);
            ((ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
