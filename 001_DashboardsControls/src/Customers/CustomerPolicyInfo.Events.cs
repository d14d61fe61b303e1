/*
 * Builds the summary section of a customer policy report by tallying the data one row at a time
 * and then printing the totals. The report-level BeforePrint zeroes every counter. Each Detail row
 * then adds its customer to one policy-count bucket and to one premium band. The footer and the
 * two pie charts read those shared fields to fill their labels and chart points, so the totals are
 * complete only if they print after the last Detail row. Clicking a count label in the preview
 * fetches the matching customers from the reporting service and shows them in a pop-out form.
 */
using System;

namespace Dashboards.Controls.Customers
{
    public partial class CustomerPolicyInfo : DevExpress.XtraReports.UI.XtraReport
    {

        
        /// <summary>
        /// Copies the counts and premiums gathered by Detail_BeforePrint into the footer labels and
        /// gives each label a full box border. It computes nothing itself, so it shows correct
        /// totals only once every Detail row since the last reset has been processed.
        /// </summary>
        private void ReportFooter_BeforePrint( 
            object sender,
            System.Drawing.Printing.PrintEventArgs e)
        {
            // The '#,#' format groups thousands and drops decimals, so 12345 prints as '12,345'.
            // Because '#' shows no insignificant digits, a count of 0 prints as an empty label.
            this.customers1PolLabel.Text = _onePolicyCount.ToString("#,#");
            this.customer2PolLabel.Text = _twoPolicyCount.ToString("#,#");
            this.customer3PolLabel.Text = _threePolicyCount.ToString("#,#");
            this.customers4PolLabel.Text = _fourPolicyCount.ToString("#,#");
            this.customers5PolLabel.Text = _fivePolicyCount.ToString("#,#");
            this.customers5MorePolLabel.Text = _fivePlusPolicyCount.ToString("#,#");

            // Chained assignment evaluates right to left, so every label in the chain gets the
            // same value: all four sides, which draws a closed box.
            this.customers1PolLabel.Borders = this.customer2PolLabel.Borders = this.customer3PolLabel.Borders = this.customers4PolLabel.Borders = this.customers5PolLabel.Borders = this.customers5MorePolLabel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                | DevExpress.XtraPrinting.BorderSide.Top
                | DevExpress.XtraPrinting.BorderSide.Right
                | DevExpress.XtraPrinting.BorderSide.Left;

            // The dollar sign is a literal in the custom format, so 1234567.5 prints as
            // '$1,234,567.50'. With only '#' before the point, a total of 0 has no leading digit
            // and prints as '$.00'.
            this.premium1PolLabel.Text = string.Format("{0:$#,#.00}", _onePolicyPremium);
            this.premium2PolLabel.Text = string.Format("{0:$#,#.00}", _twoPolicyPremium);
            this.premium3PolLabel.Text = string.Format("{0:$#,#.00}", _threePolicyPremium);
            this.premium4PolLabel.Text = string.Format("{0:$#,#.00}", _fourPolicyPremium);
            this.premium5PolLabel.Text = string.Format("{0:$#,#..00}", _fivePolicyPremium);
            this.premium5MorePolLabel.Text = string.Format("{0:$#,#.00}", _fivePlusPolicyPremium);

            this.premium1PolLabel.Borders = this.premium2PolLabel.Borders = this.premium3PolLabel.Borders = this.premium4PolLabel.Borders = this.premium5PolLabel.Borders = this.premium5MorePolLabel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                | DevExpress.XtraPrinting.BorderSide.Top
                | DevExpress.XtraPrinting.BorderSide.Right
                | DevExpress.XtraPrinting.BorderSide.Left;

            // The range counts follow the premium bands set in Detail_BeforePrint, from range1
            // (lowest) to range9 (highest), and use the same '#,#' format as the policy counts.
            this.range1Label.Text = _range1CustomerCount.ToString("#,#");
            this.range2Label.Text = _range2CustomerCount.ToString("#,#");
            this.range3Label.Text = _range3CustomerCount.ToString("#,#");
            this.range4Label.Text = _range4CustomerCount.ToString("#,#");
            this.range5Label.Text = _range5CustomerCount.ToString("#,#");
            this.range6Label.Text = _range6CustomerCount.ToString("#,#");
            this.range7Label.Text = _range7CustomerCount.ToString("#,#");
            this.range8Label.Text = _range8CustomerCount.ToString("#,#");
            this.range9Label.Text = _range9CustomerCount.ToString("#,#");
            this.range1Label.Borders = this.range2Label.Borders = this.range3Label.Borders = this.range4Label.Borders = this.range5Label.Borders = this.range6Label.Borders = this.range7Label.Borders = this.range8Label.Borders = this.range9Label.Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                | DevExpress.XtraPrinting.BorderSide.Top
                | DevExpress.XtraPrinting.BorderSide.Right
                | DevExpress.XtraPrinting.BorderSide.Left;

            // Each premium label shows the summed premium of the customers counted in the matching
            // range label above.
            this.range1PremiumLabel.Text = string.Format("{0:$#,#.00}", _range1Premium);
            this.range2PremiumLabel.Text = string.Format("{0:$#,#.00}", _range2Premium);
            this.range3PremiumLabel.Text = string.Format("{0:$#,#.00}", _range3Premium);
            this.range4PremiumLabel.Text = string.Format("{0:$#,#.00}", _range4Premium);
            this.range5PremiumLabel.Text = string.Format("{0:$#,#.00}", _range5Premium);
            this.range6PremiumLabel.Text = string.Format("{0:$#,#.00}", _range6Premium);
            this.range7PremiumLabel.Text = string.Format("{0:$#,#.00}", _range7Premium);
            this.range8PremiumLabel.Text = string.Format("{0:$#,#.00}", _range8Premium);
            this.range9PremiumLabel.Text = string.Format("{0:$#,#.00}", _range9Premium);
            this.range1PremiumLabel.Borders = this.range2PremiumLabel.Borders = this.range3PremiumLabel.Borders = this.range4PremiumLabel.Borders = this.range5PremiumLabel.Borders = this.range6PremiumLabel.Borders = this.range7PremiumLabel.Borders = this.range8PremiumLabel.Borders = this.range9PremiumLabel.Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                | DevExpress.XtraPrinting.BorderSide.Top
                | DevExpress.XtraPrinting.BorderSide.Right
                | DevExpress.XtraPrinting.BorderSide.Left;

            // These labels get the same closed box border as the value labels so the footer grid
            // lines up; their text is not set here.
            this.xrLabel4.Borders = this.xrLabel7.Borders = this.xrLabel10.Borders = this.xrLabel13.Borders = this.xrLabel16.Borders = this.xrLabel19.Borders
                = this.xrLabel12.Borders = this.xrLabel17.Borders = this.xrLabel21.Borders = this.xrLabel24.Borders = this.xrLabel27.Borders = this.xrLabel30.Borders =
                this.xrLabel33.Borders = this.xrLabel36.Borders = this.xrLabel39.Borders = DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Left;


        }

        /// <summary>
        /// Runs once per data row and puts the row into exactly one policy-count bucket and exactly
        /// one premium band, adding to that bucket's count and to its premium sum. The fields keep
        /// growing across rows and are zeroed only by CustomerPolicyInfo_BeforePrint.
        /// </summary>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Convert.ToInt32 turns a null column value into 0 but throws on DBNull or non-numeric
            // text, so PolicyCount must hold a number for every row.
            int policyCount = Convert.ToInt32(GetCurrentColumnValue("PolicyCount"));
            // The premium is read as decimal so sums of currency amounts keep exact cents. The
            // same amount feeds both the policy-count totals and the premium-band totals.
            decimal premiumAmount = Convert.ToDecimal(GetCurrentColumnValue("FullTermPremium"));

            // Counts 1 through 5 each have their own case; the switch is on an int, so a row with
            // 5 policies goes to case 5, not to the default.
            switch (policyCount)
            {
                case 1:
                    _onePolicyCount++;
                    _onePolicyPremium += premiumAmount;
                    break;

                case 2:
                    _twoPolicyCount++;
                    _twoPolicyPremium += premiumAmount;
                    break;

                case 3:
                    _threePolicyCount++;
                    _threePolicyPremium += premiumAmount;
                    break;

                case 4:
                    _fourPolicyCount++;
                    _fourPolicyPremium += premiumAmount;
                    break;

                case 5:
                    _fivePolicyCount++;
                    _fivePolicyPremium += premiumAmount;
                    break;

                // Any value other than 1 through 5 lands here. This matches the 'More Than Five'
                // chart point and the 6 to Int32.MaxValue lookup in
                // customers5MorePolLabel_PreviewClick.
                default:
                    _fivePlusPolicyCount++;
                    _fivePlusPolicyPremium += premiumAmount;
                    break;
            }

            // Bands are tested in ascending order with inclusive upper bounds, so 1000 goes to
            // range1, 2500 to range2 and 2500.01 to range3. Each later lower bound is already
            // guaranteed by the earlier tests failing. Any amount at or below 1000, including 0 or
            // a negative, counts in range1.
            if (premiumAmount <= Convert.ToDecimal(1000))
            {
                _range1CustomerCount++;
                _range1Premium += premiumAmount;
            }
            else if (premiumAmount > Convert.ToDecimal(1000) && premiumAmount <= Convert.ToDecimal(2500))
            {
                // Covers amounts above 1000 up to and including 2500; for example, 1000.50 lands
                // here.
                _range2CustomerCount++;
                _range2Premium += premiumAmount;
            }
            else if (premiumAmount > Convert.ToDecimal(2500) && premiumAmount <= Convert.ToDecimal(5000))
            {
                _range3CustomerCount++;
                _range3Premium += premiumAmount;
            }
            else if (premiumAmount > Convert.ToDecimal(5000) && premiumAmount <= Convert.ToDecimal(10000))
            {
                _range4CustomerCount++;
                _range4Premium += premiumAmount;
            }
            else if (premiumAmount > Convert.ToDecimal(10000) && premiumAmount <= Convert.ToDecimal(25000))
            {
                _range5CustomerCount++;
                _range5Premium += premiumAmount;
            }
            else if (premiumAmount > Convert.ToDecimal(25000) && premiumAmount <= Convert.ToDecimal(50000))
            {
                _range6CustomerCount++;
                _range6Premium += premiumAmount;
            }
            else if (premiumAmount > Convert.ToDecimal(50000) && premiumAmount <= Convert.ToDecimal(100000))
            {
                _range7CustomerCount++;
                _range7Premium += premiumAmount;
            }
            else if (premiumAmount > Convert.ToDecimal(100000) && premiumAmount <= Convert.ToDecimal(250000))
            {
                _range8CustomerCount++;
                _range8Premium += premiumAmount;
            }
            else 
            {
                // Every amount above 250000 ends up here, matching the 'More than $250,000' chart
                // point.
                _range9CustomerCount++;
                _range9Premium += premiumAmount;
            }

        }

        /// <summary>
        /// Rebuilds the first pie chart from the six policy-count premium sums each time the chart
        /// prints, with one slice per bucket in the same order as the footer labels.
        /// </summary>
        private void activePolicyChart_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            // ViewType.Pie is what makes the later casts of Label to PieSeriesLabel and of View to
            // PieSeriesView valid.
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series("activePolicies", DevExpress.XtraCharts.ViewType.Pie);

            // Each point's argument is the slice name and its single value is the bucket's premium
            // sum, so slice size shows share of premium, not number of customers.
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("One Policy", new object[] { _onePolicyPremium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("Two Policies", new object[] { _twoPolicyPremium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("Three Policies", new object[] { _threePolicyPremium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("Four Policies", new object[] { _fourPolicyPremium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("Five Policies", new object[] { _fivePolicyPremium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("More Than Five", new object[] { _fivePlusPolicyPremium }));

            // Clearing first keeps a repeated print from stacking a second series onto the chart.
            this.activePolicyChart.Series.Clear();
            this.activePolicyChart.Series.Add(series1);

            // {A} is the point argument and {V:$0,0.00} its value, so a slice reads as its name
            // with an amount such as '$12,345.00' on the next line.
            series1.Label.TextPattern = "{A}" + System.Environment.NewLine + "{V:$0,0.00}";
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel = (DevExpress.XtraCharts.PieSeriesLabel)series1.Label;
            // TwoColumns places the labels in columns beside the pie instead of on the slices; the
            // overlap mode is left at its default.
            pieSeriesLabel.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
            DevExpress.XtraCharts.PieSeriesView series1View = (DevExpress.XtraCharts.PieSeriesView)series1.View;
            series1View.Titles.Add(new DevExpress.XtraCharts.SeriesTitle());
            series1View.Titles[0].Text = "Active Policy Premiums";
            // The legend is hidden because each label already carries its slice name.
            activePolicyChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;

        }

        /// <summary>
        /// Builds the second pie chart the same way from the nine premium-band sums; the slice
        /// captions restate the band limits used in Detail_BeforePrint.
        /// </summary>
        private void annualRanges_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series("annualRanges", DevExpress.XtraCharts.ViewType.Pie);

            // The captions show whole-dollar bounds, while Detail_BeforePrint splits at inclusive
            // upper limits, so an amount such as 1000.50 is counted in the '$1,001 - $2,500'
            // slice.
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("$0 - $1,000", new object[] { _range1Premium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("$1,001 - $2,500", new object[] { _range2Premium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("$2,501 - $5,000", new object[] { _range3Premium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("$5,001 - $10,000", new object[] { _range4Premium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("$10,001 - $25,000", new object[] { _range5Premium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("$25,001 - $50,000", new object[] { _range6Premium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("$50,001 - $100,000", new object[] { _range7Premium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("$100,001 - $250,000", new object[] { _range8Premium }));
            series1.Points.Add(new DevExpress.XtraCharts.SeriesPoint("More than $250,000", new object[] { _range9Premium }));

            // Cleared before adding for the same reason as the policy chart: a second print must
            // replace the series, not add to it.
            this.annualRanges.Series.Clear();
            this.annualRanges.Series.Add(series1);

            // Uses the same label pattern, label position and hidden legend as the policy chart,
            // so the two pies look alike.
            series1.Label.TextPattern = "{A}" + System.Environment.NewLine + "{V:$0,0.00}";
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel = (DevExpress.XtraCharts.PieSeriesLabel)series1.Label;
            pieSeriesLabel.Position = DevExpress.XtraCharts.PieSeriesLabelPosition.TwoColumns;
            pieSeriesLabel.ResolveOverlappingMode = DevExpress.XtraCharts.ResolveOverlappingMode.Default;
            DevExpress.XtraCharts.PieSeriesView series1View = (DevExpress.XtraCharts.PieSeriesView)series1.View;
            series1View.Titles.Add(new DevExpress.XtraCharts.SeriesTitle());
            series1View.Titles[0].Text = "Annual Premium Ranges";
            annualRanges.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Fires when the report starts printing and zeroes all shared counters and sums, so that
        /// regenerating the document does not add the new rows on top of the previous run's totals.
        /// It has to run before the first Detail row.
        /// </summary>
        private void CustomerPolicyInfo_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            _onePolicyCount = 0;
            _twoPolicyCount = 0;
            _threePolicyCount = 0;
            _fourPolicyCount = 0;
            _fivePolicyCount = 0;
            _fivePlusPolicyCount = 0;

            _onePolicyPremium = 0;
            _twoPolicyPremium = 0;
            _threePolicyPremium = 0;
            _fourPolicyPremium = 0;
            _fivePolicyPremium = 0;
            _fivePlusPolicyPremium = 0;

            _range1CustomerCount = 0;
            _range2CustomerCount = 0;
            _range3CustomerCount = 0;
            _range4CustomerCount = 0;
            _range5CustomerCount = 0;
            _range6CustomerCount = 0;
            _range7CustomerCount = 0;
            _range8CustomerCount = 0;
            _range9CustomerCount = 0;

            _range1Premium = 0;
            _range2Premium = 0;
            _range3Premium = 0;
            _range4Premium = 0;
            _range5Premium = 0;
            _range6Premium = 0;
            _range7Premium = 0;
            _range8Premium = 0;
            _range9Premium = 0;


        }

        /// <summary>
        /// Runs when the one-policy count is clicked in the preview. It shows a wait form, asks the
        /// reporting service for customers by policy count, and opens the result in a new pop-out
        /// form. The other PreviewClick handlers below follow the same steps and differ only in the
        /// two arguments and the service method.
        /// </summary>
        private void customers1PolLabel_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {

            // The wait form opens before the service call and closes only after the pop-out form
            // is shown, so it covers both the lookup and the form setup.
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // Passing 1 as both arguments matches case 1 in Detail_BeforePrint.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPolicyCount(1, 1);
            // An empty result is passed on as null rather than as an empty collection; a null
            // returned by the service would throw here on Count.
            if (searchResults.Count == 0) searchResults = null;

            // LoadControls is called on the new control before SetUpControl receives it together
            // with the search results.
            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void customer2PolLabel_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // Same steps as customers1PolLabel_PreviewClick, with 2 as both arguments for the
            // two-policy bucket.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPolicyCount(2, 2);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void customer3PolLabel_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // Uses 3 as both arguments, matching case 3 in Detail_BeforePrint.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPolicyCount(3, 3);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void customers4PolLabel_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // Uses 4 as both arguments, matching case 4 in Detail_BeforePrint.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPolicyCount(4, 4);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void customers5PolLabel_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // Uses 5 as both arguments, matching case 5 in Detail_BeforePrint.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPolicyCount(5, 5);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void customers5MorePolLabel_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // Passing Int32.MaxValue as the second argument leaves the top open, so 6 and up lines
            // up with the default case in Detail_BeforePrint.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPolicyCount(6, Int32.MaxValue);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void range1Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // Asks for premium amounts from 0 to 1000, the range1 band whose count label was
            // clicked.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(0, 1000);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void range2Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // 1001 and 2500 are the whole-dollar limits of range2, the band Detail_BeforePrint
            // fills for amounts above 1000 up to 2500.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(1001, 2500);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void range3Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // 2501 and 5000 are the whole-dollar limits of range3.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(2501, 5000);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void range4Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // 5001 and 10000 are the whole-dollar limits of range4.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(5001, 10000);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }

        private void range5Label_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e)
        {
            SoldeLin.Core.Shared.UpdateManager.ShowWaitForm("Loading Data", DevExpress.XtraWaitForm.ShowFormOnTopMode.AboveParent);

            // 10001 and 25000 are the whole-dollar limits of range5.
            var searchResults = Proxies.ProxyManager.ReportingServiceProxy.GetCustomersByPremiumAmount(10001, 25000);
            if (searchResults.Count == 0) searchResults = null;

            Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl control = new Controls.Shared.Hyperlinks.CustomerHyperlinkMaximizedControl();
            control.LoadControls();
            Forms.PopOutForm detailForm = new Forms.PopOutForm();
            detailForm.SetUpControl(control, searchResults);
            detailForm.Show();

            SoldeLin.Core.Shared.UpdateManager.CloseWaitForm();
        }



    }
}
