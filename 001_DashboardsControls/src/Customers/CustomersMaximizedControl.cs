using System.Windows.Forms;
using Common;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using SystemShared;

namespace Dashboards.Controls.Customers
{
    /// <summary>
    /// The full view of the customers tile: the active customers on the chosen date counted by
    /// number of policies and by annual premium (CustomerPolicyInfo), each count opening its list.
    /// </summary>
    public class CustomersMaximizedControl : BaseMaximizedControl
    {
        private readonly CustomerPolicyInfo _report;
        private readonly DocumentViewer documentViewer1;

        public CustomersMaximizedControl(bool popOut)
        {
            documentViewer1 = new DocumentViewer { Dock = DockStyle.Fill, Name = "documentViewer1" };
            Controls.Add(documentViewer1);
            Controls.SetChildIndex(documentViewer1, 0);

            SnapshotContainer = new SnapshotContainer();
            // A pop-out shows the counts as plain text; the main view's counts open their lists.
            _report = new CustomerPolicyInfo(popOut);
            documentViewer1.DocumentSource = _report;
            DocumentViewer = documentViewer1;

            ToggleGoToEntity(false);
            ToggleGoToRecord(false);
            ToggleFilterAgency(false);
            ToggleFilterCsr(false);
            ToggleFilterCustomerLine(false);
            ToggleFilterProducer(false);
            ToggleFilterLob(false);
            ToggleFilterCarrier(false);
            ToggleFilterHeader(false);
            ToggleFilterByDateButton(true);

            Code = "CUST";
            ShowEmptyControl(true);
        }

        public SnapshotContainer SnapshotContainer { get; set; }

        /// <summary>The report, for following its count links.</summary>
        public CustomerPolicyInfo Report { get { return _report; } }

        /// <summary>
        /// Fetches the snapshot also for a refresh that does not display it (the tiles' reload after
        /// changes), so the tile's total follows; only a displayed one sets the date picker.
        /// </summary>
        public void GetData(bool displayData)
        {
            if (displayData)
            {
                SetMinDateFilter(DashboardMethods.GetSnapshotCustomerDateForDatePicker());
            }
            SnapshotContainer.SnapshotCustomerContainer = DashboardMethods.GetSnapshotCustomerContainer(FilterDate.Date, Globals.InitialRefreshDone);
        }

        public override void RefreshData(object data)
        {
            var snapshotContainer = data as SnapshotContainer;
            var customers = snapshotContainer == null || snapshotContainer.SnapshotCustomerContainer == null ? null : snapshotContainer.SnapshotCustomerContainer.CurrentCustomers;
            DataCount = customers == null ? 0 : customers.Count;
            ShowEmptyControl(customers != null && customers.Count <= 0);

            if (customers != null)
            {
                _report.DataSource = customers;
                Methods.InvokeMethod(new MethodInvoker(() =>
                {
                    _report.AfterPrint -= ViewerPrinted;
                    _report.AfterPrint += ViewerPrinted;
                    _report.CreateDocument();
                    _report.PrintingSystem.ExecCommand(PrintingSystemCommand.ShowMarginalHeaders, new object[] { false });
                    _report.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.ShowMarginalHeaders, CommandVisibility.None);
                }), SystemGlobals.MainForm);
            }
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, false, false, false, false);
            IsSetup = true;
        }

        protected override void Dispose(bool disposing)
        {
            _report.AfterPrint -= ViewerPrinted;
            base.Dispose(disposing);
        }
    }
}
