/*
 * Builds the program's main window and wires it to the rest of the program. The constructor passes
 * the designer's side-bar controls and the wait-form manager to the static UpdateManager,
 * registers UpdateManager handlers with the message switchboard, and then fills the menu strip.
 * AddMenuItem creates each menu at run time and groups items under top-level menus by their exact
 * text. Most items first find a target (the side-bar customer or agency record, a policy from a
 * dialog, the claim on the Claims dashboard, or a pick list) and then call another part's entry
 * point with that UID. PickFromList and ShowInWindow supply the modal pick list and the non-modal
 * window that those screens use. On close, the switchboard registrations are dropped and the
 * dashboard scheduler is stopped before the base close runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SoldeLin.Core.Shared;
using SystemShared;

namespace SoldeLin
{
    /// <summary>
    /// The main window of the program: the list of open windows, the wait form, a menu that
    /// opens each screen, and a status line.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created the first time "Create or Edit Report..." is chosen and reused on later choices
        /// through the ?? in that item's action.
        /// </summary>
        private Reports.Main.Forms.ReportMainForm reportMainForm;

        public MainForm()
        {
            // Runs before InitializeComponent, so no designer-created control exists yet at this
            // point.
            SetUpDashboards();
            InitializeComponent();
            // Needs InitializeComponent to have run first, because it creates userStatusLabel.
            userStatusLabel.Text = SystemGlobals.User.DisplayName;
            // These references are assigned before RegisterMessageHandlers below, so they are
            // already set when any registered UpdateManager handler runs.
            UpdateManager.FMC = formManagerControl;
            UpdateManager.SplashScreenManager = splashScreenManager;
            CustomControls.WaitFormManager.SetUpManager(splashScreenManager);
            UpdateManager.CustomerSearchControl = customerSearchControl;
            UpdateManager.AgencyRecordSearchControl = agencyRecordSearchControl;
            UpdateManager.TaskOnSideBar = taskFilterControl;
            UpdateManager.TasksInScheduler = taskFilterControl.TaskGrid;
            // A new, separate LayoutControlGroup, not a control placed on this form.
            UpdateManager.ActionRequired = new DevExpress.XtraLayout.LayoutControlGroup();
            UpdateManager.AppointmentDesktop = appointmentDesktopControl;
            UpdateManager.CloudPhoneSystem = new CloudPhoneSystems.PlainPhoneSystem();
            RegisterMessageHandlers();
            // Runs last because it uses mainMenuStrip and subscribes to events of the side-bar
            // search controls, which InitializeComponent creates.
            BuildScreenMenus();
        }

        /// <summary>
        /// The screens whose opener lies outside the parts of the program: each item calls the
        /// part's own entry point, for the customer picked in the side bar where it needs one.
        /// </summary>
        private void BuildScreenMenus()
        {
            // Needs no selection. The callback unboxes its object argument to Guid before
            // refreshing customers, so any other value type would throw InvalidCastException.
            AddMenuItem("&Customer", "&New Customer", () => SoldeLin.Customers.Classes.FormManager.NewCustomer(v => UpdateManager.UpdateCustomers((Guid)v)));
            AddMenuItem("&Customer", "&Edit Customer", () => SelectedCustomer(uid => SoldeLin.Customers.Classes.FormManager.EditCustomer(uid, v => UpdateManager.UpdateCustomers((Guid)v))));
            AddMenuItem("&Customer", "&Open Customer", () => SelectedCustomer(uid => SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(uid)));
            // ShowLinkGroups is passed as a method group because its signature already matches
            // Action<Guid>.
            AddMenuItem("&Customer", "Customer &Links", () => SelectedCustomer(SoldeLin.Customers.Classes.FormManager.ShowLinkGroups));
            AddMenuItem("&Customer", "New &Policy", () => SelectedCustomer(uid => SoldeLin.Policies.Classes.FormManager.NewTransaction(Entities.Constants.PolicyTransactionType.NewBusiness, uid, null)));
            AddMenuItem("&Customer", "New &X-Date", () => SelectedCustomer(uid => SoldeLin.Policies.Classes.FormManager.NewExDate(uid, null)));
            AddMenuItem("&Customer", "New &Quote", () => SelectedCustomer(uid => SoldeLin.Quotes.Classes.FormManager.NewQuote(uid, null)));
            AddMenuItem("&Customer", "New &Third-Party Quote", () => SelectedCustomer(uid => SoldeLin.Quotes.Classes.FormManager.New3rdPartyQuote(uid, null)));
            // The pick list is keyed by quote UID and shows entry date, rater code, transaction
            // type and effective date. ToDictionary throws if two quotes share a UID.
            AddMenuItem("&Customer", "Open Quote...", () => SelectedCustomer(customerUID => PickFromList("Quotes", Proxies.ProxyManager.ThinDataServiceProxy.GetQuotes(customerUID)
                .ToDictionary(q => q.UID, q => string.Format("{0:MM/dd/yyyy}  {1}  {2}  effective {3:MM/dd/yyyy}", q.EntryStamp, q.RaterCode, q.TransactionType, q.EffectiveDate)),
                uid => SoldeLin.Quotes.Classes.FormManager.EditQuote(uid, null))));
            // The thin customer is fetched before the control is shown, so CustomerLine is set
            // before Display runs on the control that ShowInWindow returns.
            AddMenuItem("&Customer", "&Schedules", () => SelectedCustomer(uid => ShowInWindow(new SoldeLin.Schedules.Controls.ScheduleDesktopControl { CustomerLine = Proxies.ProxyManager.ThinDataServiceProxy.GetThinCustomer(uid).CustomerLine }, "Schedules").Display(uid)));
            AddMenuItem("&Policy", "New &Claim...", () => SelectedPolicy(uid => SoldeLin.Claims.Classes.FormManager.NewClaim(uid, null)));
            // The claim comes from the Claims dashboard, not from the side bar. The refresh
            // callback ignores its argument and uses the captured claim UID.
            AddMenuItem("&Policy", "&Move Claim...", () => SelectedClaim(uid => SoldeLin.Claims.Classes.FormManager.MoveClaim(uid, v => UpdateManager.UpdateClaim(uid))));
            AddMenuItem("&Policy", "&Edit Policy...", () => SelectedPolicy(uid => SoldeLin.Policies.Classes.FormManager.EditLatestTransaction(uid, null)));
            AddMenuItem("&Policy", "&Display Policy...", () => SelectedPolicy(uid => SoldeLin.Policies.Classes.FormManager.DisplayPolicy(uid)));
            // The policy UID is turned into a term UID through the policy's latest transaction
            // before the term editor opens.
            AddMenuItem("&Policy", "Edit &Term...", () => SelectedPolicy(uid => SoldeLin.Policies.Classes.FormManager.EditTerm(Proxies.ProxyManager.ThinDataServiceProxy.GetLatestPolicyTransaction(uid).PolicyTermUID, null)));
            AddMenuItem("&Policy", "New &ACORD Form...", () => SelectedPolicy(uid => SoldeLin.Policies.Classes.FormManager.NewAcordForm(Proxies.ProxyManager.ThinDataServiceProxy.GetPolicy(uid, false), null)));
            AddMenuItem("&Policy", "ACORD &Templates...", () => SelectedPolicy(uid => SoldeLin.Policies.Classes.FormManager.ShowAcordTemplateDesktop(Proxies.ProxyManager.ThinDataServiceProxy.GetPolicy(uid, false), null)));
            AddMenuItem("&Policy", "&Quote from Policy...", () => SelectedPolicy(uid => SoldeLin.Quotes.Classes.FormManager.NewQuoteFromPolicy(uid, null)));
            AddMenuItem("&Policy", "Third-Party Quote from Policy...", () => SelectedPolicy(uid => SoldeLin.Quotes.Classes.FormManager.New3rdPartyQuoteFromPolicy(uid, null)));
            // The full policy view is fetched so that NewPolicyTransaction can test each
            // transaction right against it.
            AddMenuItem("&Policy", "New T&ransaction...", () => SelectedPolicy(uid => NewPolicyTransaction(Proxies.ProxyManager.ThinDataServiceProxy.GetPolicyView(uid, false))));
            // Opens a new transaction from the picked download. Every argument after the download
            // UID is passed as null.
            AddMenuItem("&Policy", "New Policy from Do&wnload...", () => PickDownload(uid => SoldeLin.Policies.Classes.FormManager.NewTransactionFromAL3(uid, null, null, null, null)));
            AddMenuItem("&Policy", "Download Detai&ls...", () => PickDownload(SoldeLin.Policies.Classes.FormManager.ShowAL3Details));
            AddMenuItem("&Policy", "Link &Alert to Policy...", PickAlertToLink);
            // Every X-date view is fetched with a null argument and then filtered here to the
            // selected customer, so the list holds only that customer's X-dates.
            AddMenuItem("&Customer", "Display X-&Date...", () => SelectedCustomer(customerUID => PickFromList("X-Dates", Proxies.ProxyManager.ReportingServiceProxy.GetAllExDateViews(null)
                .Where(x => x.CustomerUID == customerUID).ToDictionary(x => x.UID, x => string.Format("{0:MM/dd/yyyy}  {1}  {2}  {3}", x.ExDate, x.PolicyLine, x.CarrierName, x.Status)), uid => SoldeLin.Policies.Classes.FormManager.DisplayExDate(uid))));
            // Two selections in a row: the side-bar customer first, then one of that customer's
            // drivers from PickDriver.
            AddMenuItem("&Customer", "New Driver &Violation...", () => SelectedCustomer(uid => PickDriver(uid, driverUID => SoldeLin.Drivers.Classes.FormManager.NewViolation(driverUID, null))));
            AddMenuItem("&Customer", "New Driver &Responsibility...", () => SelectedCustomer(uid => PickDriver(uid, driverUID => SoldeLin.Drivers.Classes.FormManager.NewResponsibility(driverUID, null))));
            AddMenuItem("&Customer", "Open Driver Violation...", () => SelectedCustomer(customerUID => PickFromList("Driver Violations", Proxies.ProxyManager.ThinDataServiceProxy.GetDriverViolations(customerUID)
                .ToDictionary(v => v.UID, v => string.Format("{0:MM/dd/yyyy}  {1}  {2}", v.ViolationDate, v.ViolationType, v.Description)), uid => SoldeLin.Drivers.Classes.FormManager.EditViolation(uid, null))));
            AddMenuItem("&Customer", "Open Driver Responsibility...", () => SelectedCustomer(customerUID => PickFromList("Driver Responsibilities", Proxies.ProxyManager.ThinDataServiceProxy
                .GetCommercialDriverFinancialResponsibilities(customerUID).ToDictionary(r => r.UID, r => string.Format("{0:MM/dd/yyyy}  {1}  {2:0.00}", r.IncidentDate, r.Description, r.Amount)),
                uid => SoldeLin.Drivers.Classes.FormManager.EditResponsibility(uid, null))));
            // Needs no selection. As with New Customer, the callback unboxes its argument to Guid.
            AddMenuItem("A&gency Record", "&New Agency Record", () => SoldeLin.AgencyRecords.Classes.FormManager.NewAgencyRecord(v => UpdateManager.UpdateAgencyRecords((Guid)v)));
            AddMenuItem("A&gency Record", "&Edit Agency Record", () => SelectedAgencyRecord(uid => SoldeLin.AgencyRecords.Classes.FormManager.EditAgencyRecord(uid, v => UpdateManager.UpdateAgencyRecords((Guid)v))));
            AddMenuItem("A&gency Record", "&Open Agency Record", () => SelectedAgencyRecord(uid => SoldeLin.Entity.Classes.FormManager.DisplayAgencyRecordPopOut(uid)));
            AddMenuItem("&Customer", "Merged &Letters", () => SelectedCustomer(ShowMergedLetters));
            // The same call as Reports > Letters, so both items open the letter screen for the
            // selected customer.
            AddMenuItem("&Customer", "Le&tter...", () => SelectedCustomer(uid => new Reports.Letters.Classes.LetterProcessor(Guid.Empty, uid, "CUST", "C").OpenLetter()));
            AddMenuItem("A&gency Record", "Merged &Letters", () => SelectedAgencyRecord(ShowMergedLetters));
            // Double-clicking a side-bar grid row opens the same pop-out as the menu's Open item.
            // Because these handlers are subscribed here, BuildScreenMenus must run once only; a
            // second call would add duplicate menus and duplicate handlers.
            customerSearchControl.GridDoubleClicked += (sender, e) => SelectedCustomer(uid => SoldeLin.Entity.Classes.FormManager.DisplayCustomerPopOut(uid));
            agencyRecordSearchControl.GridDoubleClicked += (sender, e) => SelectedAgencyRecord(uid => SoldeLin.Entity.Classes.FormManager.DisplayAgencyRecordPopOut(uid));
            // ShowInWindow returns the control with its own type, so Display can be called on it
            // directly.
            AddMenuItem("&Customer", "&Accounting", () => SelectedCustomer(uid => ShowInWindow(new SoldeLin.Accounting.Controls.InvoiceDesktopControl(), "Accounting").Display(uid)));
            AddMenuItem("&Customer", "&File Center", () => SelectedCustomer(uid => ShowInWindow(new SoldeLin.FileCenter.Controls.FileDesktopControl(), "File Center").Display(uid, "C")));
            AddMenuItem("&Customer", "New &ACORD Form", () => SelectedCustomer(uid => SoldeLin.AcordForms.Classes.FormManager.NewAcordForm(uid, null)));
            AddMenuItem("&Customer", "ACORD &Templates", () => SelectedCustomer(uid => SoldeLin.AcordForms.Classes.FormManager.ShowAcordTemplateDesktop(uid, null)));
            AddMenuItem("&Customer", "Open ACORD Form...", () => SelectedCustomer(uid => PickAcordForm(uid, acordUID => SoldeLin.AcordForms.Classes.FormManager.EditAcordForm(acordUID, null))));
            AddMenuItem("&Customer", "View ACORD Form...", () => SelectedCustomer(uid => PickAcordForm(uid, acordUID => SoldeLin.AcordForms.Classes.FormManager.ViewAcordForm(acordUID, null))));
            AddMenuItem("&Accounting", "New &Commission Sheet", () => SoldeLin.Accounting.Classes.FormManager.NewCommissionSheet(null));
            // The file dialog's chosen paths are passed together as one array.
            AddMenuItem("&Accounting", "Import &Erie Commission Sheet...", () => WithFiles(SoldeLin.Accounting.Classes.Methods.ProcessErieCommissionSheets));
            AddMenuItem("&Accounting", "&Open Commission Sheet...", () => PickCommissionSheet(uid => SoldeLin.Accounting.Classes.FormManager.EditCommissionSheet(uid, null)));
            AddMenuItem("&Accounting", "&Show Commission Sheet...", () => PickCommissionSheet(SoldeLin.Accounting.Classes.FormManager.ShowCommissionSheet));
            // Files are chosen first, then a mapping. Every chosen file is processed with that one
            // mapping UID; cancelling the mapping list processes none of them.
            AddMenuItem("&Accounting", "Import &Mapped Commission Sheet...", () => WithFiles(files => PickCommissionMapping(uid => Array.ForEach(files, file => new CommissionMapping.Classes.CustomCommissionSheet(file, uid).ProcessWorksheet()))));
            AddMenuItem("&File", "New &Batch from File...", () => WithFiles(files => Array.ForEach(files, file => SoldeLin.FileCenter.Classes.FormManager.NewBatchFromFile(file, null))));
            // SetupSearchForm is called before Globals.SearchForm is used.
            AddMenuItem("&Reports", "&Search...", () => { Globals.SetupSearchForm(); Globals.SearchForm.Open("CUST", null, null); });
            // The report form receives UpdateManager.FMC on creation only, so later changes to FMC
            // don't reach a form that already exists.
            AddMenuItem("&Reports", "&Create or Edit Report...", () => (reportMainForm ?? (reportMainForm = new Reports.Main.Forms.ReportMainForm { FMC = UpdateManager.FMC })).Open());
            // Clicking this item does nothing; its submenu entries come from
            // FavoriteReports_DropDownOpening. The next two lines find it as item 2 of Reports,
            // which holds only while Search and Create or Edit Report are added before it.
            AddMenuItem("&Reports", "&Favorite Reports", () => { });
            ((ToolStripMenuItem)FindMenu("&Reports").DropDownItems[2]).DropDownOpening += FavoriteReports_DropDownOpening;
            // Fills the submenu once now, so it has entries before the user first opens it; after
            // that, each opening rebuilds it.
            FavoriteReports_DropDownOpening(FindMenu("&Reports").DropDownItems[2], EventArgs.Empty);
            AddMenuItem("&Reports", "&Letters", () => SelectedCustomer(uid => new Reports.Letters.Classes.LetterProcessor(Guid.Empty, uid, "CUST", "C").OpenLetter()));
            AddMenuItem("&Reports", "&Upload Letter...", () => Reports.Letters.Classes.LetterProcessor.UploadLetter(Guid.Empty));
            AddMenuItem("&Reports", "Upload &Merge Template...", UploadMergeTemplate);
            AddMenuItem("&Reports", "&Edit Merge Template...", EditMergeTemplate);
            // Opened non-modally; each choice creates a new editor window.
            AddMenuItem("&Tools", "S&QL Console...", () => new Reports.Shared.Forms.SQLEditor().Show());
            AddMenuItem("&Tools", "&Prospect Import...", () => new SoldeLin.ProspectImporter.Forms.ProspectImporter().Show());
            // Each chosen file is handled on its own by ImportCarrierDownload, in the dialog's
            // order.
            AddMenuItem("&Tools", "Import Carrier &Download...", () => WithFiles(files => Array.ForEach(files, ImportCarrierDownload)));
            // Syncs for the current user. After a sync, RefreshAppointmentsData points at the
            // appointment desktop's update method.
            AddMenuItem("&Tools", "Sync with &Outlook", () => new SoldeLin.Appointments.Classes.OutlookSyncProcessor(SystemGlobals.User.UID) { RefreshAppointmentsData = appointmentDesktopControl.UpdateAppointments }.PerformSync());
            // Opens a new non-modal Notes window each time it is chosen.
            AddMenuItem("&Customer", "&Notes", () => SelectedCustomer(uid => ShowInWindow(new SoldeLin.Notes.Controls.NoteDesktopControl(), "Notes").Display(uid, "C", SoldeLin.Notes.Controls.NoteSection.Entity)));
            AddMenuItem("&Customer", "New &Note", () => SelectedCustomer(uid => SoldeLin.Notes.Classes.FormManager.NewNote(uid, null)));
            AddMenuItem("&Customer", "New &Task", () => SelectedCustomer(uid => SoldeLin.Notes.Classes.FormManager.NewTask(uid, UpdateManager.UpdateTaskControls)));
            // Creates a new note set for the customer and passes its first note to the prompt.
            // Indexing [0] throws if that set has no notes.
            AddMenuItem("&Customer", "New &Mandatory Note", () => SelectedCustomer(uid => SoldeLin.Notes.Classes.FormManager.NewNoteForPrompt(Proxies.ProxyManager.ThinDataServiceProxy.NewNote(uid).Notes[0])));
            AddMenuItem("&Customer", "New &E-mail", () => SelectedCustomer(uid => SoldeLin.Notes.Classes.FormManager.NewEmail(uid, null, null, null)));
            AddMenuItem("&Customer", "&Merge Into...", () => SelectedCustomer(uid =>
            {
                // Guid.Empty means nothing was merged. Only a real result triggers a customer
                // refresh.
                Guid merged = SoldeLin.Entity.Classes.FormManager.MergeEntities(SoldeLin.Entity.Forms.EntityMergeForm.MergeMode.Customer, uid);
                if (merged != Guid.Empty)
                    UpdateManager.UpdateCustomers(merged);
            }));
            // Each choice opens another Tasks window, because ShowInWindow doesn't look for an
            // open one.
            AddMenuItem("&Tasks", "&Tasks", () => ShowInWindow(new SoldeLin.Tasks.Controls.TaskDesktopControl(), "Tasks"));
            AddMenuItem("&Tasks", "&Verify Tasks...", VerifyTasks);
            AddMenuItem("Call &Center", "&Lines", ShowCallCenterLines);
            AddMenuItem("Call &Center", "Call &History", () =>
            {
                // The history form is shown modally and disposed when the using block ends.
                // PopOutEntity lets it open entities through the shared pop-out.
                using (var history = new SoldeLin.CallCenter.Forms.CallHistoryForm { PopOutEntity = SoldeLin.Entity.Classes.FormManager.DisplayEntityPopOut })
                {
                    // Initialize is called before the form is shown.
                    history.Initialize(true);
                    history.ShowDialog(false);
                }
            });
        }

        /// <summary>
        /// Created by the first ShowCallCenterLines call and kept for the life of this form.
        /// </summary>
        private SoldeLin.CallCenter.Forms.CallCenterLinesForm _callCenterLinesForm;

        /// <summary>
        /// One lines window, told of every call message; closing it only hides it.
        /// </summary>
        private void ShowCallCenterLines()
        {
            // The null check makes sure the form is subscribed to UpdateManager.UpdateCall only
            // once, however often the item is chosen.
            if (_callCenterLinesForm == null)
            {
                _callCenterLinesForm = new SoldeLin.CallCenter.Forms.CallCenterLinesForm();
                UpdateManager.UpdateCall += _callCenterLinesForm.UpdateCall;
            }
            _callCenterLinesForm.Show();
        }

        private static void VerifyTasks()
        {
            // Refreshes the filtered tasks before UnverifiedTasks is read, so the check and the
            // form use the refreshed list.
            UpdateManager.UpdateFilteredTasks();
            // A null list and an empty list both give the message and no form.
            if (UpdateManager.UnverifiedTasks == null || !UpdateManager.UnverifiedTasks.Any())
            {
                MessageBox.Show("No tasks are waiting for verification.");
                return;
            }
            // Modal. The form gets the same list reference that was just checked.
            using (var form = new SoldeLin.Tasks.Forms.VerificationForm { Tasks = UpdateManager.UnverifiedTasks })
                form.ShowDialog();
        }

        /// <summary>
        /// The first use of a menu text creates that top-level menu, so menus appear in the order
        /// they are first named. In BuildScreenMenus that order is Customer, Policy, Agency Record,
        /// Accounting, File, Reports, Tools, Tasks, Call Center. Later Customer items, such as the
        /// X-date item, join the existing Customer menu.
        /// </summary>
        private void AddMenuItem(string menuText, string itemText, Action action)
        {
            ToolStripMenuItem menu = FindMenu(menuText);
            if (menu == null)
                mainMenuStrip.Items.Add(menu = new ToolStripMenuItem(menuText));
            // The & in itemText marks the access key. The action is wrapped so that its Action
            // signature fits the click event handler.
            menu.DropDownItems.Add(itemText, null, (sender, e) => action());
        }

        /// <summary>
        /// Matches the full text exactly, ampersand included: "Customer" doesn't find
        /// "&amp;Customer". The first match wins. A matching item that isn't a ToolStripMenuItem
        /// makes the cast throw.
        /// </summary>
        private ToolStripMenuItem FindMenu(string menuText)
        {
            foreach (ToolStripItem item in mainMenuStrip.Items)
                if (item.Text == menuText)
                    return (ToolStripMenuItem)item;
            return null;
        }

        /// <summary>
        /// Lists the user's favourite reports as the tiles the report screens build, one item each.
        /// </summary>
        private void FavoriteReports_DropDownOpening(object sender, EventArgs e)
        {
            // The sender must be the Favorite Reports item itself; the constructor passes that
            // item when it calls this directly.
            var favorites = (ToolStripMenuItem)sender;
            // A throwaway TileGroup that only collects the tiles SetUpFavoriteTiles builds; it is
            // never shown.
            var group = new DevExpress.XtraEditors.TileGroup();
            Reports.Shared.Classes.DisplayMethods.SetUpFavoriteTiles(SystemGlobals.User.UID, group);
            // Cleared on every opening so that entries don't pile up; the list always reflects the
            // current favourites.
            favorites.DropDownItems.Clear();
            // Each entry captures its own tile, because a foreach variable is new on each pass, so
            // a click runs that tile's click behaviour.
            foreach (var tile in group.Items)
                favorites.DropDownItems.Add(tile.Text, null, (s, a) => tile.PerformItemClick());
        }

        /// <summary>
        /// Runs the screen for the customer selected in the side bar, or says that none is.
        /// </summary>
        private void SelectedCustomer(Action<Guid> open)
        {
            // Selected() returning null, meaning no row is selected, is the only case that shows
            // the message.
            var customer = customerSearchControl.Selected();
            if (customer == null)
                MessageBox.Show("Select a customer in the side bar first.");
            else
                open(customer.UID);
        }

        private void SelectedAgencyRecord(Action<Guid> open)
        {
            var agencyRecord = agencyRecordSearchControl.Selected();
            if (agencyRecord == null)
                MessageBox.Show("Select an agency record in the side bar first.");
            else
                open(agencyRecord.UID);
        }

        /// <summary>
        /// The claim selected on the Claims dashboard.
        /// </summary>
        private static void SelectedClaim(Action<Guid> open)
        {
            // Takes the first dashboard manager whose Code is "CLAIM". If there is no such
            // manager, or its control isn't a ClaimsMaximizedControl, the ?. and as chain gives
            // null, and the user is asked to select a claim.
            var claims = Dashboards.Classes.Globals.DashboardManagers.FirstOrDefault(m => m.Code == "CLAIM")?.PrimaryMaximizedControl as Dashboards.Controls.Claims.ClaimsMaximizedControl;
            var claim = claims?.Grid.Selected();
            if (claim == null)
                MessageBox.Show("Select a claim on the Claims dashboard first.");
            else
                open(claim.UID);
        }

        /// <summary>
        /// Modal dialog. The action runs only on OK with a selected policy; cancel or no selection
        /// does nothing, without a message.
        /// </summary>
        private static void SelectedPolicy(Action<Guid> open)
        {
            using (var form = new SoldeLin.Policies.Forms.SelectPolicyForm())
                if (form.ShowDialog() == DialogResult.OK && form.SelectedPolicyUID.HasValue)
                    open(form.SelectedPolicyUID.Value);
        }

        /// <summary>
        /// A claim file is read as claims first, since an ACORD claim file also passes as an alert file.
        /// </summary>
        private static void ImportCarrierDownload(string fileName)
        {
            if (SoldeLin.Claims.Classes.ClaimProcessor.IsClaimFile(fileName))
                new SoldeLin.Claims.Classes.ClaimProcessor(SystemGlobals.User.UID).ProcessClaims(fileName);
            else
            {
                var alerts = new SoldeLin.PolicyAlerts.Classes.AlertProcessor(fileName);
                // A file that is neither a claim file nor an alert file is skipped, with no
                // message.
                if (alerts.IsAlertFile())
                    alerts.ProcessAlerts();
            }
        }

        private static void WithFiles(Action<string[]> open)
        {
            // Multiselect lets several files go to the action as one array. Cancelling calls
            // nothing.
            using (var dialog = new OpenFileDialog { Multiselect = true })
                if (dialog.ShowDialog() == DialogResult.OK)
                    open(dialog.FileNames);
        }

        /// <summary>
        /// A Word document uploaded as a new merge template beside a picked one (its category, records
        /// and sections), under the name the user gives.
        /// </summary>
        private static void UploadMergeTemplate()
        {
            // The Word document is uploaded before either dialog is shown.
            byte[] document = Reports.Merge.Classes.MergeMethods.UploadNewWordDocument();
            using (var beside = new Reports.Merge.Forms.MergeTemplateSelectionForm { Text = "Upload beside Template" })
            using (var name = new Reports.Merge.Forms.MergeSaveAs(string.Empty, string.Empty, false))
            {
                // || stops at the first true test. An empty upload returns before either dialog is
                // shown, and cancelling the template pick returns before the name dialog is shown.
                if (document.Length == 0 || beside.ShowDialog() != DialogResult.OK || name.ShowDialog() != DialogResult.OK)
                    return;
                // .Value requires the picked template to have a category UID; a null one throws
                // InvalidOperationException.
                var view = Reports.Merge.Classes.MergeMethods.CreateMergeTemplateView(beside.MergeTemplateView.MergeTemplateCategoryUID.Value);
                view.DisplayName = name.DisplayName;
                view.Description = name.Description;
                view.DataCategoryUID = beside.MergeTemplateView.DataCategoryUID;
                view.Sections = beside.MergeTemplateView.Sections;
                // The view's settings and the uploaded bytes are turned into one template and
                // saved through the reporting service.
                Proxies.ProxyManager.ReportingServiceProxy.SaveMergeTemplate(Reports.Merge.Classes.MergeMethods.ProduceMergeTemplateFromView(view, document));
            }
        }

        /// <summary>
        /// A picked merge template edited in the merge editor or in Word (MergeManager's template
        /// editing); saved there, it is stored when the editing ends. Word edits only a Word template
        /// (no RTF), the one MergeManager saves from Word; the others open in the merge editor.
        /// </summary>
        private static void EditMergeTemplate()
        {
            using (var pick = new Reports.Merge.Forms.MergeTemplateSelectionForm())
            {
                if (pick.ShowDialog() != DialogResult.OK)
                    return;
                // The data source and the dataset code both come from the picked template's
                // DataCategoryUID, so a template without one throws here.
                var manager = new Reports.Merge.Classes.MergeManager(pick.MergeTemplateView, Reports.Merge.Classes.MergeMethods.GetDataSourceObjectForTemplate(pick.MergeTemplateView.DataCategoryUID.Value))
                {
                    DatasetCode = Reports.Shared.Classes.UtilityMethods.GetResultDatasetCodeFromCategory(Reports.Shared.Classes.UtilityMethods.GetCategory(pick.MergeTemplateView.DataCategoryUID.Value))
                };
                // Runs when the editing ends. A null ReturnTemplate means there is nothing to
                // store, so nothing is saved.
                manager.OnClose = (sender, e) =>
                {
                    if (manager.ReturnTemplate != null)
                        Proxies.ProxyManager.ReportingServiceProxy.SaveMergeTemplate(manager.ReturnTemplate);
                };
                // All three tests must pass. For example, a Word template that has RTF content
                // opens in the merge editor even when Word was chosen.
                if (pick.UseWord && pick.MergeTemplateView.IsWordDoc && string.IsNullOrEmpty(pick.MergeTemplateView.RtfContent))
                    manager.RunMergeInWord();
                else
                    manager.RunMergeInIMS();
            }
        }

        /// <summary>
        /// Lists the letters merged for the customer or agency record; the list is read again when a cloned letter closes
        /// or a letter's name changes.
        /// </summary>
        private static void ShowMergedLetters(Guid entityUID)
        {
            // A non-modal window. This method returns straight away and the window lives on.
            var list = ShowInWindow(new Reports.Merge.Controls.MergedLetterGridControl(), "Merged Letters");
            list.DataSource = Proxies.ProxyManager.ReportingServiceProxy.GetMergedLetterViews(entityUID);
            // The handler captures entityUID, so each reload reads the same customer's or agency
            // record's letters.
            list.OnCloseLetter = (sender, e) => list.DataSource = Proxies.ProxyManager.ReportingServiceProxy.GetMergedLetterViews(entityUID);
        }

        /// <summary>
        /// Each row shows year-month, carrier, description and total. A paid sheet with a total of
        /// 1234.5 ends in "1234.50  (final)".
        /// </summary>
        private static void PickCommissionSheet(Action<Guid> open)
        {
            PickFromList("Commission Sheets", Proxies.ProxyManager.ThinDataServiceProxy.GetCommissionTransactionsViews().ToDictionary(v => v.UID,
                v => string.Format("{0:yyyy-MM}  {1}  {2}  {3:0.00}{4}", v.TransactionDate, v.CarrierName, v.Description, v.TotalAmount, v.Paid ? "  (final)" : string.Empty)), open);
        }

        private static void PickCommissionMapping(Action<Guid> open)
        {
            // Carriers are fetched once and then searched for each mapping, rather than being
            // fetched for each row.
            var carriers = Proxies.ProxyManager.ThinDataServiceProxy.GetCarriersView(false);
            // A mapping with no matching carrier gives a null name, and concatenating null gives
            // an empty string, so the row reads " (" + FileType + ")".
            PickFromList("Commission Mappings", Proxies.ProxyManager.ThinDataServiceProxy.GetCommissionMappings().ToDictionary(m => m.UID,
                m => carriers.Where(c => c.UID == m.CarrierUID).Select(c => c.DisplayName).FirstOrDefault() + " (" + m.FileType + ")"), open);
        }

        /// <summary>
        /// Lists the transaction kinds the policy offers (TransactionRights); the chosen kind opens a new policy for its customer
        /// (new business, binder) or a new transaction of its latest term.
        /// </summary>
        private static void NewPolicyTransaction(Entities.PoliciesView policy)
        {
            // Maps each transaction kind to the TransactionRights test that decides whether this
            // policy offers it.
            var rights = new System.Collections.Generic.Dictionary<Entities.Constants.PolicyTransactionType, Func<Entities.PoliciesView, bool>>
            {
                { Entities.Constants.PolicyTransactionType.Binder, SoldeLin.Policies.Classes.TransactionRights.AllowNewBinder },
                { Entities.Constants.PolicyTransactionType.NewBusiness, SoldeLin.Policies.Classes.TransactionRights.AllowNewBusiness },
                { Entities.Constants.PolicyTransactionType.Renewal, SoldeLin.Policies.Classes.TransactionRights.AllowRenewal },
                { Entities.Constants.PolicyTransactionType.Reinstatement, SoldeLin.Policies.Classes.TransactionRights.AllowReinstate },
                { Entities.Constants.PolicyTransactionType.Rewrite, SoldeLin.Policies.Classes.TransactionRights.AllowRewrite },
                { Entities.Constants.PolicyTransactionType.Reissue, SoldeLin.Policies.Classes.TransactionRights.AllowReissue },
                { Entities.Constants.PolicyTransactionType.PolicyChange, SoldeLin.Policies.Classes.TransactionRights.AllowEndorse },
                { Entities.Constants.PolicyTransactionType.CancellationConfirmation, SoldeLin.Policies.Classes.TransactionRights.AllowCancelConfirmation },
                { Entities.Constants.PolicyTransactionType.CancellationRequest, SoldeLin.Policies.Classes.TransactionRights.AllowCancelRequest },
                { Entities.Constants.PolicyTransactionType.NonRenewal, SoldeLin.Policies.Classes.TransactionRights.AllowNonRenew },
                { Entities.Constants.PolicyTransactionType.RemoveBinderStatus, SoldeLin.Policies.Classes.TransactionRights.AllowRemoveBinderStatus }
            };
            // Only kinds whose test passes are listed, under their enum names. New business and
            // binder pass the customer UID; every other kind passes the term UID of the policy's
            // latest transaction.
            PickFromList("Transactions of " + policy.PolicyNumber, rights.Where(r => r.Value(policy)).ToDictionary(r => r.Key, r => r.Key.ToString()),
                kind => SoldeLin.Policies.Classes.FormManager.NewTransaction(kind, kind == Entities.Constants.PolicyTransactionType.NewBusiness || kind == Entities.Constants.PolicyTransactionType.Binder
                    ? policy.CustomerUID : Proxies.ProxyManager.ThinDataServiceProxy.GetLatestPolicyTransaction(policy.UID).PolicyTermUID, null));
        }

        /// <summary>
        /// The downloaded (AL3) policy transactions.
        /// </summary>
        private static void PickDownload(Action<Guid> open)
        {
            // Each row shows policy number, transaction type, customer, effective date and premium
            // to two decimals.
            PickFromList("Policy Downloads", Proxies.ProxyManager.ThinDataServiceProxy.GetAL3Transactions().ToDictionary(t => t.UID,
                t => string.Format("{0}  {1}  {2}  {3:MM/dd/yyyy}  {4:0.00}", t.PolicyNumber, t.TransactionType, t.CustomerName, t.EffectiveDate, t.Premium)), open);
        }

        private static void PickAlertToLink()
        {
            // Alerts are fetched once. The link callback looks up the chosen alert's type code in
            // the same list, so First always finds the UID that was picked from its keys.
            var alerts = Proxies.ProxyManager.ReportingServiceProxy.GetAlertHeadersViews(true, null);
            PickFromList("Alerts", alerts.ToDictionary(a => a.UID, a => string.Format("{0:MM/dd/yyyy}  {1}  {2}  {3}", a.ImportStamp, a.AlertType, a.PolicyNumber, a.InsuredName)),
                uid => SoldeLin.Policies.Classes.FormManager.LinkAlertToPolicy(uid, alerts.First(a => a.UID == uid).AlertTypeCode, UpdateManager.UpdateAlert));
        }

        /// <summary>
        /// The customer's saved ACORD forms.
        /// </summary>
        private static void PickAcordForm(Guid customerUID, Action<Guid> open)
        {
            // Each row shows "ACORD", the form name, its edition as year/month, the state and the
            // alternate description.
            PickFromList("ACORD Forms", Proxies.ProxyManager.ThinDataServiceProxy.GetAcordForms(customerUID).ToDictionary(f => f.UID,
                f => string.Format("ACORD {0} ({1:yyyy/MM}) {2}  {3}", f.Name, f.Edition, f.State, f.AlternateDescription)), open);
        }

        private static void PickDriver(Guid customerUID, Action<Guid> open)
        {
            // Keyed by DriverUID, so the action receives a driver UID, not the customer UID.
            PickFromList("Drivers", Proxies.ProxyManager.ThinDataServiceProxy.GetDrivers(customerUID).ToDictionary(d => d.DriverUID, d => d.DisplayName), open);
        }

        /// <summary>
        /// A list of the items' texts; OK or a double-click opens the chosen item's key.
        /// </summary>
        private static void PickFromList<T>(string title, System.Collections.Generic.Dictionary<T, string> items, Action<T> open)
        {
            // A modal list built in code. The list is disposed with the form when the using block
            // ends.
            using (var form = new Form { Text = title, Width = 500, Height = 320, StartPosition = FormStartPosition.CenterScreen })
            {
                // Binds to the dictionary's key-value pairs: Value is the text shown and Key is
                // the selected value. An empty dictionary leaves SelectedValue null.
                var list = new ListBox { Dock = DockStyle.Fill, DataSource = items.ToList(), DisplayMember = "Value", ValueMember = "Key" };
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                // A double-click closes the modal form with OK, exactly like the button.
                list.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;
                // The Fill list is added before the Bottom button, so the button is docked first
                // and the list fills only the space above it.
                form.Controls.Add(list);
                form.Controls.Add(ok);
                // Pressing Enter also chooses OK.
                form.AcceptButton = ok;
                // The pattern test fails when nothing is selected, so OK with an empty list calls
                // nothing.
                if (form.ShowDialog() == DialogResult.OK && list.SelectedValue is T uid)
                    open(uid);
            }
        }

        /// <summary>
        /// Shown non-modally without an owner; the window is not disposed here. The control is
        /// returned with its own type so that callers can go on to call Display or set its
        /// properties.
        /// </summary>
        private static T ShowInWindow<T>(T control, string title) where T : Control
        {
            var form = new Form { Text = title, Width = 1000, Height = 700 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        /// <summary>
        /// Hands each topic that other clients announce to the UpdateManager handler that refreshes it.
        /// </summary>
        private void RegisterMessageHandlers()
        {
            // Every registration uses the application's UID as its area.
            MessageSwitchboard switchboard = Globals.MessageSwitchboard;
            Guid areaUID = SystemGlobals.ApplicationUID;
            // These seven topic codes share one handler, UpdateManager.UpdateRecord; the codes
            // below each have their own handler.
            foreach (string code in new[] { "POL", "CUST", "INV", "RECPT", "ACT", "ALERT", "TEMPL" })
                switchboard.RegisterClient(areaUID, code, UpdateManager.UpdateRecord);
            switchboard.RegisterClient(areaUID, "TASK", UpdateManager.UpdateTasks);
            switchboard.RegisterClient(areaUID, "APPT", UpdateManager.UpdateAppointments);
            switchboard.RegisterClient(areaUID, "IM", UpdateManager.UpdateInstantMessages);
            switchboard.RegisterClient(areaUID, "Kill", UpdateManager.KillIms);
            switchboard.RegisterClient(areaUID, "CC", UpdateManager.UpdateCallCenter);
            switchboard.RegisterClient(areaUID, "Main", UpdateManager.UpdateUsers);
        }

        /// <summary>
        /// Drops all switchboard registrations and stops the dashboard scheduler before cleanup;
        /// the base call then raises FormClosed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Globals.MessageSwitchboard.UnRegisterAllClients();
            Dashboards.Classes.DashboardMethods.StopScheduler();
            Cleanup.CleanOnStartupShutdown();
            base.OnFormClosed(e);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the form leads to OnFormClosed, where the shutdown work runs.
            Close();
        }
    }
}
