namespace SoldeLin
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.userStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.formManagerControl = new CustomControls.FormManagerControl();
            this.sideTabControl = new System.Windows.Forms.TabControl();
            this.customersTabPage = new System.Windows.Forms.TabPage();
            this.customerSearchControl = new SoldeLin.Customers.Controls.CustomerSearchControl();
            this.agencyRecordsTabPage = new System.Windows.Forms.TabPage();
            this.agencyRecordSearchControl = new SoldeLin.AgencyRecords.Controls.AgencyRecordSearchControl();
            this.tasksTabPage = new System.Windows.Forms.TabPage();
            this.taskFilterControl = new SoldeLin.Tasks.Controls.TaskFilterControl();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.dashboardsTabPage = new System.Windows.Forms.TabPage();
            this.mainDashboardControl = new Dashboards.Controls.Shared.MainDashboardControl();
            this.appointmentsTabPage = new System.Windows.Forms.TabPage();
            this.appointmentDesktopControl = new SoldeLin.Appointments.Controls.AppointmentDesktopControl();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager();
            this.mainMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem});
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Text = "&File";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userStatusLabel});
            this.statusStrip.Name = "statusStrip";
            // 
            // userStatusLabel
            // 
            this.userStatusLabel.Name = "userStatusLabel";
            // 
            // formManagerControl
            // 
            this.formManagerControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.formManagerControl.Name = "formManagerControl";
            this.formManagerControl.Width = 220;
            // 
            // sideTabControl
            // 
            this.sideTabControl.Controls.Add(this.customersTabPage);
            this.sideTabControl.Controls.Add(this.agencyRecordsTabPage);
            this.sideTabControl.Controls.Add(this.tasksTabPage);
            this.sideTabControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.sideTabControl.Name = "sideTabControl";
            this.sideTabControl.Width = 330;
            // 
            // customersTabPage
            // 
            this.customersTabPage.Controls.Add(this.customerSearchControl);
            this.customersTabPage.Name = "customersTabPage";
            this.customersTabPage.Text = "Customers";
            // 
            // customerSearchControl
            // 
            this.customerSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerSearchControl.Name = "customerSearchControl";
            // 
            // agencyRecordsTabPage
            // 
            this.agencyRecordsTabPage.Controls.Add(this.agencyRecordSearchControl);
            this.agencyRecordsTabPage.Name = "agencyRecordsTabPage";
            this.agencyRecordsTabPage.Text = "Agency Records";
            // 
            // agencyRecordSearchControl
            // 
            this.agencyRecordSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agencyRecordSearchControl.Name = "agencyRecordSearchControl";
            // 
            // tasksTabPage
            // 
            this.tasksTabPage.Controls.Add(this.taskFilterControl);
            this.tasksTabPage.Name = "tasksTabPage";
            this.tasksTabPage.Text = "Tasks";
            // 
            // taskFilterControl
            // 
            this.taskFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskFilterControl.Name = "taskFilterControl";
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.dashboardsTabPage);
            this.mainTabControl.Controls.Add(this.appointmentsTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Name = "mainTabControl";
            // 
            // dashboardsTabPage
            // 
            this.dashboardsTabPage.Controls.Add(this.mainDashboardControl);
            this.dashboardsTabPage.Name = "dashboardsTabPage";
            this.dashboardsTabPage.Text = "Dashboards";
            // 
            // mainDashboardControl
            // 
            this.mainDashboardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainDashboardControl.Name = "mainDashboardControl";
            // 
            // appointmentsTabPage
            // 
            this.appointmentsTabPage.Controls.Add(this.appointmentDesktopControl);
            this.appointmentsTabPage.Name = "appointmentsTabPage";
            this.appointmentsTabPage.Text = "Appointments";
            // 
            // appointmentDesktopControl
            // 
            this.appointmentDesktopControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appointmentDesktopControl.Name = "appointmentDesktopControl";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1260, 860);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.sideTabControl);
            this.Controls.Add(this.formManagerControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.Text = "SoldeLin";
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel userStatusLabel;
        private CustomControls.FormManagerControl formManagerControl;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;
        private System.Windows.Forms.TabControl sideTabControl;
        private System.Windows.Forms.TabPage customersTabPage;
        private SoldeLin.Customers.Controls.CustomerSearchControl customerSearchControl;
        private System.Windows.Forms.TabPage agencyRecordsTabPage;
        private SoldeLin.AgencyRecords.Controls.AgencyRecordSearchControl agencyRecordSearchControl;
        private System.Windows.Forms.TabPage tasksTabPage;
        private SoldeLin.Tasks.Controls.TaskFilterControl taskFilterControl;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage dashboardsTabPage;
        private Dashboards.Controls.Shared.MainDashboardControl mainDashboardControl;
        private System.Windows.Forms.TabPage appointmentsTabPage;
        private SoldeLin.Appointments.Controls.AppointmentDesktopControl appointmentDesktopControl;
    }
}
