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
