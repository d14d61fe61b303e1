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
        public MainForm()
        {
            InitializeComponent();
            userStatusLabel.Text = SystemGlobals.User.DisplayName;
            UpdateManager.FMC = formManagerControl;
            UpdateManager.SplashScreenManager = splashScreenManager;
            CustomControls.WaitFormManager.SetUpManager(splashScreenManager);
            UpdateManager.CustomerSearchControl = customerSearchControl;
            UpdateManager.AgencyRecordSearchControl = agencyRecordSearchControl;
            UpdateManager.TaskOnSideBar = taskFilterControl;
            UpdateManager.TasksInScheduler = taskFilterControl.TaskGrid;
            UpdateManager.ActionRequired = new DevExpress.XtraLayout.LayoutControlGroup();
            UpdateManager.AppointmentDesktop = appointmentDesktopControl;
            RegisterMessageHandlers();
            BuildScreenMenus();
        }

        /// <summary>
        /// The screens whose opener lies outside the parts of the program: each item calls the
        /// part's own entry point, for the customer picked in the side bar where it needs one.
        /// </summary>
        private void BuildScreenMenus()
        {
            AddMenuItem("&Customer", "&Accounting", () => SelectedCustomer(uid => ShowInWindow(new SoldeLin.Accounting.Controls.InvoiceDesktopControl(), "Accounting").Display(uid)));
            AddMenuItem("&Customer", "&File Center", () => SelectedCustomer(uid => ShowInWindow(new SoldeLin.FileCenter.Controls.FileDesktopControl(), "File Center").Display(uid, "C")));
            AddMenuItem("&Customer", "New &ACORD Form", () => SelectedCustomer(uid => SoldeLin.AcordForms.Classes.FormManager.NewAcordForm(uid, null)));
            AddMenuItem("&Customer", "ACORD &Templates", () => SelectedCustomer(uid => SoldeLin.AcordForms.Classes.FormManager.ShowAcordTemplateDesktop(uid, null)));
            AddMenuItem("&Accounting", "New &Commission Sheet", () => SoldeLin.Accounting.Classes.FormManager.NewCommissionSheet(null));
            AddMenuItem("&Accounting", "Import &Erie Commission Sheet...", () => WithFiles(SoldeLin.Accounting.Classes.Methods.ProcessErieCommissionSheets));
            AddMenuItem("&Tools", "Sync with &Outlook", () => new SoldeLin.Appointments.Classes.OutlookSyncProcessor(SystemGlobals.User.UID).PerformSync());
            AddMenuItem("&Customer", "&Notes", () => SelectedCustomer(uid => ShowInWindow(new SoldeLin.Notes.Controls.NoteDesktopControl(), "Notes").Display(uid, "C", SoldeLin.Notes.Controls.NoteSection.Entity)));
            AddMenuItem("&Customer", "New &Note", () => SelectedCustomer(uid => SoldeLin.Notes.Classes.FormManager.NewNote(uid, null)));
            AddMenuItem("&Customer", "New &Task", () => SelectedCustomer(uid => SoldeLin.Notes.Classes.FormManager.NewTask(uid, UpdateManager.UpdateTaskControls)));
            AddMenuItem("&Customer", "New &E-mail", () => SelectedCustomer(uid => SoldeLin.Notes.Classes.FormManager.NewEmail(uid, null, null, null)));
            AddMenuItem("&Tasks", "&Verify Tasks...", VerifyTasks);
            AddMenuItem("Call &Center", "&Lines", ShowCallCenterLines);
            AddMenuItem("Call &Center", "Call &History", () =>
            {
                using (var history = new SoldeLin.CallCenter.Forms.CallHistoryForm())
                {
                    history.Initialize(true);
                    history.ShowDialog(false);
                }
            });
        }

        private SoldeLin.CallCenter.Forms.CallCenterLinesForm _callCenterLinesForm;

        /// <summary>
        /// One lines window, told of every call message; closing it only hides it.
        /// </summary>
        private void ShowCallCenterLines()
        {
            if (_callCenterLinesForm == null)
            {
                _callCenterLinesForm = new SoldeLin.CallCenter.Forms.CallCenterLinesForm();
                UpdateManager.UpdateCall += _callCenterLinesForm.UpdateCall;
            }
            _callCenterLinesForm.Show();
        }

        private static void VerifyTasks()
        {
            UpdateManager.UpdateFilteredTasks();
            if (UpdateManager.UnverifiedTasks == null || !UpdateManager.UnverifiedTasks.Any())
            {
                MessageBox.Show("No tasks are waiting for verification.");
                return;
            }
            using (var form = new SoldeLin.Tasks.Forms.VerificationForm { Tasks = UpdateManager.UnverifiedTasks })
                form.ShowDialog();
        }

        private void AddMenuItem(string menuText, string itemText, Action action)
        {
            ToolStripMenuItem menu = null;
            foreach (ToolStripItem item in mainMenuStrip.Items)
                if (item.Text == menuText)
                    menu = (ToolStripMenuItem)item;
            if (menu == null)
                mainMenuStrip.Items.Add(menu = new ToolStripMenuItem(menuText));
            menu.DropDownItems.Add(itemText, null, (sender, e) => action());
        }

        /// <summary>
        /// Runs the screen for the customer selected in the side bar, or says that none is.
        /// </summary>
        private void SelectedCustomer(Action<Guid> open)
        {
            var customer = customerSearchControl.Selected();
            if (customer == null)
                MessageBox.Show("Select a customer in the side bar first.");
            else
                open(customer.UID);
        }

        private static void WithFiles(Action<string[]> open)
        {
            using (var dialog = new OpenFileDialog { Multiselect = true })
                if (dialog.ShowDialog() == DialogResult.OK)
                    open(dialog.FileNames);
        }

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
            MessageSwitchboard switchboard = Globals.MessageSwitchboard;
            Guid areaUID = SystemGlobals.ApplicationUID;
            foreach (string code in new[] { "POL", "CUST", "INV", "RECPT", "ACT", "ALERT", "TEMPL" })
                switchboard.RegisterClient(areaUID, code, UpdateManager.UpdateRecord);
            switchboard.RegisterClient(areaUID, "TASK", UpdateManager.UpdateTasks);
            switchboard.RegisterClient(areaUID, "APPT", UpdateManager.UpdateAppointments);
            switchboard.RegisterClient(areaUID, "IM", UpdateManager.UpdateInstantMessages);
            switchboard.RegisterClient(areaUID, "Kill", UpdateManager.KillIms);
            switchboard.RegisterClient(areaUID, "CC", UpdateManager.UpdateCallCenter);
            switchboard.RegisterClient(areaUID, "Main", UpdateManager.UpdateUsers);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Globals.MessageSwitchboard.UnRegisterAllClients();
            Cleanup.CleanOnStartupShutdown();
            base.OnFormClosed(e);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
