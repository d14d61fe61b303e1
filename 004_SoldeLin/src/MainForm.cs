using System;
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
