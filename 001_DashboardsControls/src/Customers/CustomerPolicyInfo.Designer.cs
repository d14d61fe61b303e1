namespace Dashboards.Controls.Customers
{
    public partial class CustomerPolicyInfo : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void range6Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);
            var data = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(25001, 50000);
            if (data.Count == 0)
                data = null;
            var test = new Dashboards.Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            test.LoadControls();
            var test2 = new Dashboards.Forms.PopOutForm();
            test2.SetUpControl(test, data);
            test2.Show();
            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void range7Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);
            var data = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(50001, 100000);
            if (data.Count == 0)
                data = null;
            var test = new Dashboards.Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            test.LoadControls();
            var test2 = new Dashboards.Forms.PopOutForm();
            test2.SetUpControl(test, data);
            test2.Show();
            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void range8Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);
            var data = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(100001, 250000);
            if (data.Count == 0)
                data = null;
            var test = new Dashboards.Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            test.LoadControls();
            var test2 = new Dashboards.Forms.PopOutForm();
            test2.SetUpControl(test, data);
            test2.Show();
            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void range9Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveAll);
            var data = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(250001, int.MaxValue);
            if (data.Count == 0)
                data = null;
            var test = new Dashboards.Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            test.LoadControls();
            var test2 = new Dashboards.Forms.PopOutForm();
            test2.SetUpControl(test, data);
            test2.Show();
            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }
    }
}
