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

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.GridHeader = new DevExpress.XtraReports.UI.XRControlStyle { Name = "GridHeader" };
            this.GridDetails = new DevExpress.XtraReports.UI.XRControlStyle { Name = "GridDetails" };
            this.PageHeader = new DevExpress.XtraReports.UI.XRControlStyle { Name = "PageHeader" };
            this.SectionHeader = new DevExpress.XtraReports.UI.XRControlStyle { Name = "SectionHeader" };
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.customers1PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.premium1PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.customer2PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.premium2PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.customer3PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.premium3PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.customers4PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.premium4PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.customers5PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.premium5PolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            this.customers5MorePolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.premium5MorePolLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.range1Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range1PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.range2Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range2PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel21 = new DevExpress.XtraReports.UI.XRLabel();
            this.range3Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range3PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            this.range4Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range4PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel27 = new DevExpress.XtraReports.UI.XRLabel();
            this.range5Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range5PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel30 = new DevExpress.XtraReports.UI.XRLabel();
            this.range6Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range6PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
            this.range7Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range7PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel36 = new DevExpress.XtraReports.UI.XRLabel();
            this.range8Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range8PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
            this.range9Label = new DevExpress.XtraReports.UI.XRLabel();
            this.range9PremiumLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.activePolicyChart = new DevExpress.XtraReports.UI.XRChart();
            this.annualRanges = new DevExpress.XtraReports.UI.XRChart();
            // 
            // header labels
            // 
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Text = "Customers by Active Policy Count";
            this.xrLabel1.LocationFloat = new System.Drawing.PointF(0F, 0F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Text = "Customers";
            this.xrLabel2.LocationFloat = new System.Drawing.PointF(150F, 1F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Text = "Annual Premium";
            this.xrLabel3.LocationFloat = new System.Drawing.PointF(300F, 1F);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Text = "Customers by Annual Premium";
            this.xrLabel6.LocationFloat = new System.Drawing.PointF(0F, 20F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Text = "Range";
            this.xrLabel5.LocationFloat = new System.Drawing.PointF(0F, 21F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Text = "Customers";
            this.xrLabel8.LocationFloat = new System.Drawing.PointF(150F, 21F);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Text = "Annual Premium";
            this.xrLabel9.LocationFloat = new System.Drawing.PointF(300F, 21F);
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Text = "";
            this.xrLabel11.LocationFloat = new System.Drawing.PointF(0F, 40F);
            // 
            // policy count rows (customersNPolLabel, premiumNPolLabel) and premium range rows (rangeNLabel, rangeNPremiumLabel)
            // 
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Text = "One Policy";
            this.xrLabel4.LocationFloat = new System.Drawing.PointF(0F, 2F);
            this.customers1PolLabel.Name = "customers1PolLabel";
            this.customers1PolLabel.LocationFloat = new System.Drawing.PointF(150F, 2F);
            this.premium1PolLabel.Name = "premium1PolLabel";
            this.premium1PolLabel.LocationFloat = new System.Drawing.PointF(300F, 2F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Text = "Two Policies";
            this.xrLabel7.LocationFloat = new System.Drawing.PointF(0F, 3F);
            this.customer2PolLabel.Name = "customer2PolLabel";
            this.customer2PolLabel.LocationFloat = new System.Drawing.PointF(150F, 3F);
            this.premium2PolLabel.Name = "premium2PolLabel";
            this.premium2PolLabel.LocationFloat = new System.Drawing.PointF(300F, 3F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Text = "Three Policies";
            this.xrLabel10.LocationFloat = new System.Drawing.PointF(0F, 4F);
            this.customer3PolLabel.Name = "customer3PolLabel";
            this.customer3PolLabel.LocationFloat = new System.Drawing.PointF(150F, 4F);
            this.premium3PolLabel.Name = "premium3PolLabel";
            this.premium3PolLabel.LocationFloat = new System.Drawing.PointF(300F, 4F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Text = "Four Policies";
            this.xrLabel13.LocationFloat = new System.Drawing.PointF(0F, 5F);
            this.customers4PolLabel.Name = "customers4PolLabel";
            this.customers4PolLabel.LocationFloat = new System.Drawing.PointF(150F, 5F);
            this.premium4PolLabel.Name = "premium4PolLabel";
            this.premium4PolLabel.LocationFloat = new System.Drawing.PointF(300F, 5F);
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Text = "Five Policies";
            this.xrLabel16.LocationFloat = new System.Drawing.PointF(0F, 6F);
            this.customers5PolLabel.Name = "customers5PolLabel";
            this.customers5PolLabel.LocationFloat = new System.Drawing.PointF(150F, 6F);
            this.premium5PolLabel.Name = "premium5PolLabel";
            this.premium5PolLabel.LocationFloat = new System.Drawing.PointF(300F, 6F);
            this.xrLabel19.Name = "xrLabel19";
            this.xrLabel19.Text = "More Than Five";
            this.xrLabel19.LocationFloat = new System.Drawing.PointF(0F, 7F);
            this.customers5MorePolLabel.Name = "customers5MorePolLabel";
            this.customers5MorePolLabel.LocationFloat = new System.Drawing.PointF(150F, 7F);
            this.premium5MorePolLabel.Name = "premium5MorePolLabel";
            this.premium5MorePolLabel.LocationFloat = new System.Drawing.PointF(300F, 7F);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Text = "$0 - $1,000";
            this.xrLabel12.LocationFloat = new System.Drawing.PointF(0F, 22F);
            this.range1Label.Name = "range1Label";
            this.range1Label.LocationFloat = new System.Drawing.PointF(150F, 22F);
            this.range1PremiumLabel.Name = "range1PremiumLabel";
            this.range1PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 22F);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Text = "$1,001 - $2,500";
            this.xrLabel17.LocationFloat = new System.Drawing.PointF(0F, 23F);
            this.range2Label.Name = "range2Label";
            this.range2Label.LocationFloat = new System.Drawing.PointF(150F, 23F);
            this.range2PremiumLabel.Name = "range2PremiumLabel";
            this.range2PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 23F);
            this.xrLabel21.Name = "xrLabel21";
            this.xrLabel21.Text = "$2,501 - $5,000";
            this.xrLabel21.LocationFloat = new System.Drawing.PointF(0F, 24F);
            this.range3Label.Name = "range3Label";
            this.range3Label.LocationFloat = new System.Drawing.PointF(150F, 24F);
            this.range3PremiumLabel.Name = "range3PremiumLabel";
            this.range3PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 24F);
            this.xrLabel24.Name = "xrLabel24";
            this.xrLabel24.Text = "$5,001 - $10,000";
            this.xrLabel24.LocationFloat = new System.Drawing.PointF(0F, 25F);
            this.range4Label.Name = "range4Label";
            this.range4Label.LocationFloat = new System.Drawing.PointF(150F, 25F);
            this.range4PremiumLabel.Name = "range4PremiumLabel";
            this.range4PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 25F);
            this.xrLabel27.Name = "xrLabel27";
            this.xrLabel27.Text = "$10,001 - $25,000";
            this.xrLabel27.LocationFloat = new System.Drawing.PointF(0F, 26F);
            this.range5Label.Name = "range5Label";
            this.range5Label.LocationFloat = new System.Drawing.PointF(150F, 26F);
            this.range5PremiumLabel.Name = "range5PremiumLabel";
            this.range5PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 26F);
            this.xrLabel30.Name = "xrLabel30";
            this.xrLabel30.Text = "$25,001 - $50,000";
            this.xrLabel30.LocationFloat = new System.Drawing.PointF(0F, 27F);
            this.range6Label.Name = "range6Label";
            this.range6Label.LocationFloat = new System.Drawing.PointF(150F, 27F);
            this.range6PremiumLabel.Name = "range6PremiumLabel";
            this.range6PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 27F);
            this.xrLabel33.Name = "xrLabel33";
            this.xrLabel33.Text = "$50,001 - $100,000";
            this.xrLabel33.LocationFloat = new System.Drawing.PointF(0F, 28F);
            this.range7Label.Name = "range7Label";
            this.range7Label.LocationFloat = new System.Drawing.PointF(150F, 28F);
            this.range7PremiumLabel.Name = "range7PremiumLabel";
            this.range7PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 28F);
            this.xrLabel36.Name = "xrLabel36";
            this.xrLabel36.Text = "$100,001 - $250,000";
            this.xrLabel36.LocationFloat = new System.Drawing.PointF(0F, 29F);
            this.range8Label.Name = "range8Label";
            this.range8Label.LocationFloat = new System.Drawing.PointF(150F, 29F);
            this.range8PremiumLabel.Name = "range8PremiumLabel";
            this.range8PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 29F);
            this.xrLabel39.Name = "xrLabel39";
            this.xrLabel39.Text = "More than $250,000";
            this.xrLabel39.LocationFloat = new System.Drawing.PointF(0F, 30F);
            this.range9Label.Name = "range9Label";
            this.range9Label.LocationFloat = new System.Drawing.PointF(150F, 30F);
            this.range9PremiumLabel.Name = "range9PremiumLabel";
            this.range9PremiumLabel.LocationFloat = new System.Drawing.PointF(300F, 30F);
            this.activePolicyChart.Name = "activePolicyChart";
            this.activePolicyChart.LocationFloat = new System.Drawing.PointF(0F, 10F);
            this.activePolicyChart.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.activePolicyChart_BeforePrint);
            this.annualRanges.Name = "annualRanges";
            this.annualRanges.LocationFloat = new System.Drawing.PointF(0F, 33F);
            this.annualRanges.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.annualRanges_BeforePrint);
            // 
            // Detail: one customer per row, counted into the totals
            // 
            this.Detail.Name = "Detail";
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportFooter: the two tables and their charts
            // 
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.xrLabel2,
            this.xrLabel3,
            this.xrLabel6,
            this.xrLabel5,
            this.xrLabel8,
            this.xrLabel9,
            this.xrLabel11,
            this.xrLabel4,
            this.customers1PolLabel,
            this.premium1PolLabel,
            this.xrLabel7,
            this.customer2PolLabel,
            this.premium2PolLabel,
            this.xrLabel10,
            this.customer3PolLabel,
            this.premium3PolLabel,
            this.xrLabel13,
            this.customers4PolLabel,
            this.premium4PolLabel,
            this.xrLabel16,
            this.customers5PolLabel,
            this.premium5PolLabel,
            this.xrLabel19,
            this.customers5MorePolLabel,
            this.premium5MorePolLabel,
            this.xrLabel12,
            this.range1Label,
            this.range1PremiumLabel,
            this.xrLabel17,
            this.range2Label,
            this.range2PremiumLabel,
            this.xrLabel21,
            this.range3Label,
            this.range3PremiumLabel,
            this.xrLabel24,
            this.range4Label,
            this.range4PremiumLabel,
            this.xrLabel27,
            this.range5Label,
            this.range5PremiumLabel,
            this.xrLabel30,
            this.range6Label,
            this.range6PremiumLabel,
            this.xrLabel33,
            this.range7Label,
            this.range7PremiumLabel,
            this.xrLabel36,
            this.range8Label,
            this.range8PremiumLabel,
            this.xrLabel39,
            this.range9Label,
            this.range9PremiumLabel,
            this.activePolicyChart,
            this.annualRanges});
            this.ReportFooter.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ReportFooter_BeforePrint);
            this.objectDataSource1.DataSource = typeof(ReportEntities.Classes.SnapshotCustomer);
            this.objectDataSource1.Name = "objectDataSource1";
            // 
            // CustomerPolicyInfo
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportFooter});
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.GridHeader,
            this.GridDetails,
            this.PageHeader,
            this.SectionHeader});
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.CustomerPolicyInfo_BeforePrint);
        }

        #endregion
    }
}
