/*
 * Shows new-business sales as a report in a document viewer, built from summaries of one list of
 * records. The parameterless RefreshData fetches records using the current filters and passes them
 * to RefreshData(object), which rebuilds the week, month, year and top-carrier summaries, hands
 * them to the report and keeps the list as SalesRecords. UpdateControl changes that list in place
 * and runs the same rebuild. LoadControls sets up the filter bar once and applies defaults. The
 * report's document is created through Methods.InvokeMethod against the main form.
 */
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Dashboards.Controls.Sales.Reports;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Common;
using ReportEntities.Classes;
using SystemShared;

namespace Dashboards.Controls.Sales {
    public partial class SalesMaximizedControl : BaseMaximizedControl {
        /// <summary>
        /// The same list object is given to the report as its data source. UpdateControl edits it
        /// in place, and SalesManager reads it when filtering.
        /// </summary>
        public List<NewBusinessSalesRecord> SalesRecords { get; private set; }

        /// <summary>
        /// Receives the summary lists before each CreateDocument call; its AfterPrint handler is
        /// detached in Dispose.
        /// </summary>
        private SalesReports _report;

        public SalesMaximizedControl() {
            InitializeComponent();

            _report = new SalesReports();

            documentViewer1.DocumentSource = _report;
            DocumentViewer = documentViewer1;
            Code = "SALES";

            // The control starts in the empty state until data arrives. The toggles below hide
            // filters and go-to actions this view does not offer.
            ShowEmptyControl(true);

            ToggleFilterCsr(false);
            ToggleFilterCustomerLine(false);
            ToggleFilterAgency(false);

            ToggleFilterDay(false);
            ToggleFilterHeader(false);

            ToggleGoToEntity(false);
            ToggleGoToRecord(false, false);
        }

        public override void RefreshData() {
            var sales = DashboardMethods.GetSalesRecords(ConvertFiltersToDashboardFilters(), Globals.InitialRefreshDone);

            RefreshData(sales);
        }

        public override void RefreshData(object data) {
            // The empty state is shown only when data is a non-null list with zero items; null
            // data does not show it.
            ShowEmptyControl(data != null && data is IList && (data as IList).Count <= 0);

            var weekSales = GetCurrentWeekSales(data as List<NewBusinessSalesRecord>);

            var monthSales = GetMonthSales(data as List<NewBusinessSalesRecord>);

            var yearSales = GetYearSales(data as List<NewBusinessSalesRecord>);

            var carrierSales = GetYearlyCarrierSales(data as List<NewBusinessSalesRecord>);

            var carrierTotals = GetTotalCarrierSales(data as List<NewBusinessSalesRecord>);

            // Only the 10 carriers with the largest all-year premium keep their per-year rows. For
            // example, with 15 carriers, 5 are dropped from the breakdown.
            var finalCarrierNumbers = GetFinalNumbers(carrierSales,
                carrierTotals.OrderByDescending(o => o.FullTermPremium).Take(10).ToList());

            // All summary fields are set before the data source and CreateDocument, so the
            // document is built from this refresh's numbers.
            _report._weekSales = weekSales;

            _report._monthSales = monthSales;

            _report._yearSales = yearSales;

            _report._carrierBreakdown = finalCarrierNumbers;

            _report.DataSource = SalesRecords = data as List<NewBusinessSalesRecord>;

            CreateReport();
        }

        public override void UpdateControl(object record) {
            var policy = record as NewBusinessSalesRecord;

            if(policy == null) return;

            // Expects SalesRecords to have been set by an earlier RefreshData(object). Every
            // record with the same policy term is removed and the new one is appended, so the term
            // appears once afterwards.
            if(SalesRecords.Any(a => a.PolicyTermUID == policy.PolicyTermUID))
                SalesRecords.RemoveAll(a => a.PolicyTermUID == policy.PolicyTermUID);

            SalesRecords.Add(policy);

            // The whole report is rebuilt from the edited list, not just the changed record.
            RefreshData(SalesRecords);
        }

        private void CreateReport() {
            Methods.InvokeMethod(new MethodInvoker(() => {
                // The handler is removed before it is added, so repeated report builds keep a
                // single subscription.
                _report.AfterPrint -= ViewerPrinted;
                _report.AfterPrint += ViewerPrinted;

                _report.CreateDocument();
            }), SystemGlobals.MainForm);
        }

        public override void LoadControls() {
            // Runs once; SalesManager calls it on every refresh and relies on this early return.
            if(IsSetup) return;

            LoadControls(false, true, false, false, false);

            SetDefaults();

            // Saved defaults are applied after the built-in ones.
            LoadSavedDefaults();

            IsSetup = true;
        }

        public override void SetDefaults() {
            SetDefaultDay(-1);

            SetDefaultCarrier(null);

            // Admins get no producer filter. Other users are filtered by their default producer if
            // they have one, and otherwise by their default CSR.
            if(SystemGlobals.User.Profile.HasAdminRights) {
                SetDefaultProducer(null);
                return;
            }

            if(SystemGlobals.User.DefaultProducerUID != null)
                SetDefaultProducer(SystemGlobals.User.DefaultProducerUID);
            else
                SetDefaultCsr(SystemGlobals.User.DefaultCSRUID);
        }

        /// <summary>
        /// Returns this week's rows for this year and last year (same week number), plus last
        /// week's rows for its own year only. Week numbers come from the current culture's calendar
        /// rule and first day of week. In week 1, last week is the last week of last year.
        /// </summary>
        private List<WeekSales> GetCurrentWeekSales(List<NewBusinessSalesRecord> originalList) {
            var cultureInfo = CultureInfo.CurrentCulture;

            // Only the records' stored Week and Year fields are compared; no dates are recomputed.
            // Current-week rows set Week, while last-week rows set PreviousWeek instead, so the
            // report can tell the two apart.
            var currenWeek = cultureInfo.Calendar.GetWeekOfYear(DateTime.Today, cultureInfo.DateTimeFormat.CalendarWeekRule,
                cultureInfo.DateTimeFormat.FirstDayOfWeek);

            var currentYear = DateTime.Today.Year;

            var previousWeekYear = currenWeek == 1 ? currentYear - 1 : currentYear;

            // The 31 December of the previous year gives that year's last week number under the
            // same culture rules.
            var previousWeek = currenWeek == 1 ? cultureInfo.Calendar.GetWeekOfYear(new DateTime(previousWeekYear, 12, 31),
                cultureInfo.DateTimeFormat.CalendarWeekRule, cultureInfo.DateTimeFormat.FirstDayOfWeek) : currenWeek - 1;

            var newList = new List<WeekSales>();

            foreach(var item in originalList) {
                if(item.Week == currenWeek) {
                    if(item.Year == currentYear || item.Year == currentYear - 1) {
                        var myItem = new WeekSales();

                        myItem.EntityUID = item.EntityUID;
                        myItem.PolicyUID = item.PolicyUID;
                        myItem.CustomerName = item.CustomerName;
                        myItem.PolicyNumber = item.PolicyNumber;
                        myItem.Carrier = item.Carrier;
                        myItem.PolicyLOB = item.PolicyLine;
                        myItem.EffectiveDate = item.EffectiveDate;
                        myItem.ExpirationDate = item.ExpirationDate;
                        myItem.FullTermPremium = item.FullTermPremium;
                        myItem.Month = item.Month.ToString();
                        myItem.Week = Convert.ToInt32(item.Week);
                        myItem.Year = item.Year.ToString();

                        newList.Add(myItem);
                    }
                }

                if(item.Week == previousWeek && item.Year == previousWeekYear) {
                    var myItem = new WeekSales();

                    myItem.EntityUID = item.EntityUID;
                    myItem.PolicyUID = item.PolicyUID;
                    myItem.CustomerName = item.CustomerName;
                    myItem.PolicyNumber = item.PolicyNumber;
                    myItem.Carrier = item.Carrier;
                    myItem.PolicyLOB = item.PolicyLine;
                    myItem.EffectiveDate = item.EffectiveDate;
                    myItem.ExpirationDate = item.ExpirationDate;
                    myItem.FullTermPremium = item.FullTermPremium;
                    myItem.Month = item.Month.ToString();
                    myItem.PreviousWeek = Convert.ToInt32(item.Week);
                    myItem.Year = item.Year.ToString();

                    newList.Add(myItem);
                }
            }

            return newList;
        }

        /// <summary>
        /// Returns current-month rows for this year and last year, and previous-month rows for the
        /// previous month's year and the year before. In January the previous month is December.
        /// </summary>
        private List<MonthSales> GetMonthSales(List<NewBusinessSalesRecord> originalList) {
            var currentMonth = DateTime.Today.Month;

            var currentYear = DateTime.Today.Year;

            // Using AddMonths means the year rolls back too. For example, when the current month
            // is 3, current rows come from month 3 of this year and last year, and previous rows
            // from month 2 of this year and last year.
            var previousMonth = DateTime.Today.AddMonths(-1);

            var newList = new List<MonthSales>();

            foreach(var item in originalList) {
                if(item.Month == currentMonth) {
                    if(item.Year == currentYear || item.Year == currentYear - 1) {
                        var myItem = new MonthSales();

                        myItem.EntityUID = item.EntityUID;
                        myItem.PolicyUID = item.PolicyUID;
                        myItem.FullTermPremium = item.FullTermPremium;
                        myItem.Month = Convert.ToInt32(item.Month);
                        myItem.Week = Convert.ToInt32(item.Week);
                        myItem.Year = item.Year.ToString();

                        newList.Add(myItem);
                    }
                }

                if(item.Month == previousMonth.Month) {
                    if(item.Year == previousMonth.Year || item.Year == previousMonth.Year - 1) {
                        var myItem = new MonthSales();

                        myItem.EntityUID = item.EntityUID;
                        myItem.PolicyUID = item.PolicyUID;
                        myItem.FullTermPremium = item.FullTermPremium;
                        // PreviousMonth is set instead of Month, so previous-month rows stay
                        // separate from current-month rows.
                        myItem.PreviousMonth = Convert.ToInt32(item.Month);
                        myItem.Week = Convert.ToInt32(item.Week);
                        myItem.Year = item.Year.ToString();

                        newList.Add(myItem);
                    }
                }
            }

            return newList;
        }

        /// <summary>
        /// This year's records fill Year and last year's fill PreviousYear. Records from older
        /// years are dropped.
        /// </summary>
        private List<YearSales> GetYearSales(List<NewBusinessSalesRecord> originalList) {
            var currentYear = DateTime.Today.Year;

            var newList = new List<YearSales>();

            foreach(var item in originalList) {
                if(item.Year == currentYear) {
                    var myItem = new YearSales();

                    myItem.EntityUID = item.EntityUID;
                    myItem.PolicyUID = item.PolicyUID;
                    myItem.FullTermPremium = item.FullTermPremium;
                    myItem.Month = Convert.ToInt32(item.Month);
                    myItem.Week = Convert.ToInt32(item.Week);
                    myItem.Year = item.Year.ToString();

                    newList.Add(myItem);
                }
                
                if(item.Year == (currentYear - 1)) {
                    var myItem = new YearSales();

                    myItem.EntityUID = item.EntityUID;
                    myItem.PolicyUID = item.PolicyUID;
                    myItem.FullTermPremium = item.FullTermPremium;
                    myItem.Month = Convert.ToInt32(item.Month);
                    myItem.Week = Convert.ToInt32(item.Week);
                    myItem.PreviousYear = item.Year.ToString();

                    newList.Add(myItem);
                }
            }

            return newList;
        }

        private List<YearlyCarrierBreakdown> GetFinalNumbers(List<YearlyCarrierBreakdown> carrierSales, List<YearlyCarrierBreakdown> carrierTotals) {
            var newList = new List<YearlyCarrierBreakdown>();

            // Carrier UIDs are made distinct, so each per-year row is copied at most once and
            // keeps its order from carrierSales.
            var ourCarrier = carrierTotals.Select(o => o.CarrierUID).Distinct().ToList();

            foreach (var item in carrierSales) {
                foreach (var carrier in ourCarrier) {
                    if (item.CarrierUID == carrier) {
                        var yearBreak = new YearlyCarrierBreakdown() {
                            CarrierUID = item.CarrierUID,
                            Carrier = item.Carrier,
                            Year = item.Year,
                            FullTermPremium = item.FullTermPremium
                        };

                        newList.Add(yearBreak);
                    }
                }
            }

            return newList;
        }

        private List<YearlyCarrierBreakdown> GetTotalCarrierSales(List<NewBusinessSalesRecord> originalList) {
            var newBreakdown = new List<YearlyCarrierBreakdown>();

            // Builds one row per distinct carrier, summing premium across every year in the list.
            // The name comes from the first matching record, and Year is left unset.
            foreach(var carrier in originalList.Select(o => o.CarrierUID).Distinct().ToList()) {
                var totalBreakDown = new YearlyCarrierBreakdown() {
                    CarrierUID = carrier,
                    Carrier = originalList.FirstOrDefault(o => o.CarrierUID == carrier).Carrier,
                    FullTermPremium = originalList.Where(o => o.CarrierUID == carrier).Sum(o => o.FullTermPremium)
                };

                newBreakdown.Add(totalBreakDown);
            }

            return newBreakdown;
        }

        private List<YearlyCarrierBreakdown> GetYearlyCarrierSales(List<NewBusinessSalesRecord> originalList) {
            var newBreakdown = new List<YearlyCarrierBreakdown>();

            var ourCarrier = originalList.Select(o => o.CarrierUID).Distinct().ToList();

            var ourYears = originalList.Select(y => y.Year).Distinct().ToList();

            // Builds one row for every carrier and year in the list, including pairs with no
            // sales, which sum to 0. For example, 2 carriers and 3 years give 6 rows; an empty
            // list gives none.
            foreach(var carrier in ourCarrier) {
                foreach(var year in ourYears) {
                    var onlyBreakdown = new YearlyCarrierBreakdown() {
                        CarrierUID = carrier,
                        Carrier = originalList.FirstOrDefault(o => o.CarrierUID == carrier).Carrier,
                        Year = originalList.FirstOrDefault(y => y.Year == year).Year,
                        FullTermPremium = originalList.Where(o => o.CarrierUID == carrier && o.Year == year).Sum(o => o.FullTermPremium)
                    };

                    newBreakdown.Add(onlyBreakdown);
                }
            }

            return newBreakdown;
        }

        protected override void Dispose(bool disposing) {
            // The report outlives nothing here, but its AfterPrint handler is removed before the
            // components are disposed.
            _report.AfterPrint -= ViewerPrinted;

            if(disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
