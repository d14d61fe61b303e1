using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Controls.Retention.Reports;

namespace Dashboards.Controls.Retention {
    public partial class RetentionMaximizedControl : Base.BaseMaximizedControl {
        #region Variables
        /// <summary>
        /// One report instance is reused for every refresh, and only its data is replaced.
        /// </summary>
        private RetentionReport _report;
        #endregion

        #region Properties
        /// <summary>
        /// List of retentions
        /// </summary>
        public List<ReportEntities.Classes.PolicyRetention> Retentions { get; private set; }

        /// <summary>
        /// Producer guids for filtering
        /// </summary>
        public List<Guid> DistinctProducerUIDs { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public RetentionMaximizedControl() {
            // This must run first, because documentViewer1 and retentionGridControl1 are created
            // here.
            InitializeComponent();
            //new instance of report
            _report = new RetentionReport();
            //set document viewer source
            documentViewer1.DocumentSource = _report;
            //controls in maximized control
            GridControl = retentionGridControl1;
            DocumentViewer = documentViewer1;
            //dashboard code
            Code = "RTNTP";
            //toggle visible filters
            ToggleFilterDay(true);
        }
        #endregion

        #region Public Implementations

        /// <summary>
        /// Refreshes data
        /// </summary>
        public override void RefreshData() {
            //get retentions
            List<ReportEntities.Classes.PolicyRetention> retentions = Classes.DashboardMethods.GetPolicyRetentions(ConvertFiltersToDashboardFilters(),
                Classes.Globals.InitialRefreshDone);
            //base method
            RefreshData(retentions);
        }

        /// <summary>
        /// Refreshes data
        /// </summary>
        /// <param name="data">List of retentions</param>
        public override void RefreshData(object data) {
            //base method
            base.RefreshData(data);
            //set datasource
            retentionGridControl1.DataSource = Retentions = data as List<ReportEntities.Classes.PolicyRetention>;
            //carrier retentions
            List<Classes.CarrierPolicyRetention> carrierRetentions = GetCarrierRetentions(data as List<ReportEntities.Classes.PolicyRetention>);
            //producer retentions
            List<Classes.ProducerPolicyRetention> producerRetentions = GetProducerRetentions(data as List<ReportEntities.Classes.PolicyRetention>);
            //set report variables
            _report._carrierPolicyRetention = carrierRetentions;
            // The summaries must be set before DataSource and CreateDocument, so the document is
            // built from the current data.
            _report._producerPolicyRetention = producerRetentions;
            //set report datasource
            _report.DataSource = data;
            //create report
            CreateReport();
            //toggle display
            FireBaseToggleDisplay();
            //show empty control
            ShowEmptyControl(data is System.Collections.IList && !((data as System.Collections.IList).Count > 0));
        }

        /// <summary>
        /// Updates controls
        /// </summary>
        /// <param name="record">Policy retention record</param>
        public override void UpdateControl(object record) {
            //get retention
            var retention = record as ReportEntities.Classes.PolicyRetention;
            //check for null policy and list of retentions
            if (retention == null || Retentions == null) { return; }
            //check if contains
            if(Retentions.Any(a=> a.PolicyTermUID == retention.PolicyTermUID)) {
                //remove saved
                Retentions.RemoveAll(a => a.PolicyTermUID == retention.PolicyTermUID);
            }
            //add new policy retention
            Retentions.Add(retention);
            //refresh control
            RefreshData(Retentions);
        }
        #endregion

        #region Private Implementations

        /// <summary>
        /// Creates report
        /// </summary>
        private void CreateReport() {
            //invoke method
            Common.Methods.InvokeMethod(new MethodInvoker(delegate {
                //subscribe to printing events once
                _report.AfterPrint -= ViewerPrinted;
                // Removing the handler before adding it keeps exactly one subscription, although
                // CreateReport runs on every refresh; without the removal each refresh would add
                // another handler and ViewerPrinted would fire once per refresh. Dispose removes
                // the last one.
                _report.AfterPrint += ViewerPrinted;
                //create documenet
                _report.CreateDocument();
            }), SystemShared.SystemGlobals.MainForm);
        }

        /// <summary>
        /// Toggles display
        /// </summary>
        private void FireBaseToggleDisplay() {
            //invoke threaded method
            Common.Methods.InvokeMethod(new MethodInvoker(delegate {
                // This goes through InvokeMethod on the main form, the same way the report build
                // does.
                ToggleDisplay();
            }), SystemShared.SystemGlobals.MainForm);
        }

        /// <summary>
        /// Loads the default control
        /// </summary>
        public override void LoadControls() {
            //check if loaded
            if (IsSetup) { return; }
            //load controls
            LoadControls(false, true, false, false, false);
            //set defaults
            SetDefaults();
            //load saved defaults
            LoadSavedDefaults();
            //setup
            IsSetup = true;
        }

        /// <summary>
        /// Sets the control to default filter values
        /// </summary>
        public override void SetDefaults() {
            //set default days
            SetDefaultDay(15);
            //reset all values
            SetDefaultCsr(null);
            SetDefaultAgency(null);
            SetDefaultCarrier(null);
            SetDefaultCustomerLine(null);
            SetDefaultCustomerLine(string.Empty);
            //check if admin
            if (SystemShared.SystemGlobals.User.Profile.HasAdminRights) {
                // Admins get no producer filter. Other users are limited to their default
                // producer, or failing that to their default CSR. These settings must come after
                // the resets above, or the resets would clear them.
                SetDefaultProducer(null);
            }else if (SystemShared.SystemGlobals.User.DefaultProducerUID != null) {
                //set default producer
                SetDefaultProducer(SystemShared.SystemGlobals.User.DefaultProducerUID);
            } else {
                //set to csr
                SetDefaultCsr(SystemShared.SystemGlobals.User.DefaultCSRUID);
            }
        }

        /// <summary>
        /// Gets the list of carrier retentions
        /// </summary>
        /// <param name="originalList">Orginal retention list</param>
        /// <returns>List of carrier retentions</returns>
        private List<Classes.CarrierPolicyRetention> GetCarrierRetentions(List<ReportEntities.Classes.PolicyRetention> originalList) {
            // Expects a non-null list. An empty list gives an empty result.
            List<Classes.CarrierPolicyRetention> carrierRetentions = new List<Classes.CarrierPolicyRetention>();
            //loop through carrier uids
            foreach (var carrierUID in 
                originalList.Select(o=> o.CarrierUID).Distinct().ToList()) {
                //create carrier retention
                var carrierRetention = new Classes.CarrierPolicyRetention();
                //set carrier information
                carrierRetention.CarrierUID = carrierUID;
                // Never null, because carrierUID was taken from this list. If rows disagree on the
                // carrier name, the first row's name is used.
                carrierRetention.CarrierName = originalList.FirstOrDefault(o => o.CarrierUID == carrierUID).Carrier;
                carrierRetention.TotalRetained = originalList.Count(o => o.CarrierUID == carrierUID && o.Renewed);
                carrierRetention.TotalLost = originalList.Count(o => o.CarrierUID == carrierUID && !o.Renewed);
                // The denominator is at least 1, because each carrier UID comes from a row of the
                // list. Example: 2 renewed and 2 lost gives 50.
                carrierRetention.PercentRetained = ((double)carrierRetention.TotalRetained / ((double)carrierRetention.TotalRetained + (double)carrierRetention.TotalLost) * 100);
                // Renewed splits every row into one of the two sums, so retained plus lost equals
                // the carrier's full-term premium total.
                carrierRetention.PremiumRetained = originalList.Where(o => o.CarrierUID == carrierUID && o.Renewed).Sum(o => o.FullTermPremium);
                carrierRetention.PremiumLost = originalList.Where(o => o.CarrierUID == carrierUID && !o.Renewed).Sum(o => o.FullTermPremium);
                //add to list
                carrierRetentions.Add(carrierRetention);
            }
            // Carriers come out in the order they first appear in the list.
            return carrierRetentions;
        }

        /// <summary>
        /// Gets the list of producer retentions
        /// </summary>
        /// <param name="originalList">Orginal retention list</param>
        /// <returns>List of producer retentions</returns>
        private List<Classes.ProducerPolicyRetention> GetProducerRetentions(List<ReportEntities.Classes.PolicyRetention> originalList) {
            // Only producers in DistinctProducerUIDs are summed. A null or empty set gives an
            // empty list, so the report shows no producer rows.
            List<Classes.ProducerPolicyRetention> producerRetentions = new List<Classes.ProducerPolicyRetention>();
            //check declared producers
            if (DistinctProducerUIDs == null || !DistinctProducerUIDs.Any()) { return producerRetentions; }
            //loop through producer uids
            foreach (var producerUID in 
                DistinctProducerUIDs) {
                //set policy list
                var policyList = originalList.Where(o => o.PolicyProducers.Any(p => p.ProducerUID == producerUID)).ToList();
                //check policy list
                if (!policyList.Any()) { continue; }
                //create producer retention
                var producerRetention = new Classes.ProducerPolicyRetention();
                //set producer information
                producerRetention.ProducerUID = producerUID;
                // First() cannot throw and FirstOrDefault finds a match, because every policy in
                // policyList has this producer.
                producerRetention.ProducerName = policyList.First().PolicyProducers.FirstOrDefault(p => p.ProducerUID == producerUID).ProducerName;
                // A policy with several producers counts toward each of them, so the producer
                // totals can add up to more than the number of policies.
                producerRetention.TotalRetained = policyList.Count(o => o.Renewed);
                producerRetention.TotalLost = policyList.Count(o => !o.Renewed);
                // Never divides by zero, because empty policy lists were skipped above. Example: 3
                // renewed and 1 lost gives 3 / 4 * 100 = 75.
                producerRetention.PercentRetained = ((double)producerRetention.TotalRetained / ((double)producerRetention.TotalRetained + (double)producerRetention.TotalLost) * 100);
                producerRetention.PremiumRetained = policyList.Where(o => o.Renewed).Sum(o => o.FullTermPremium);
                producerRetention.PremiumLost = policyList.Where(o => !o.Renewed).Sum(o => o.FullTermPremium);
                //add to list
                producerRetentions.Add(producerRetention);
            }
            // Producers come out in the order of DistinctProducerUIDs, minus those with no
            // policies.
            return producerRetentions;
        }
        #endregion
    }
}
