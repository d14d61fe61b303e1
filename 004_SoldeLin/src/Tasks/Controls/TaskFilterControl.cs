using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities;
using SoldeLin.Core.Shared;
using SystemShared;

namespace SoldeLin.Tasks.Controls
{
    /// <summary>
    /// The task filter of the side bar (and of the tasks desktop): its values pick the tasks listed in
    /// TaskGrid. Changing a value lists the tasks again (for the side bar: UpdateManager.UpdateFilteredTasks).
    /// </summary>
    public class TaskFilterControl : XtraUserControl
    {
        private readonly DateTimePicker _startDatePicker;
        private readonly DateTimePicker _endDatePicker;
        private readonly CheckBox _mineCheckBox;
        private readonly CheckBox _completedCheckBox;
        private readonly TextBox _containsTextBox;

        public TaskFilterControl()
        {
            TaskGrid = new TaskSummaryGridControl { Dock = DockStyle.Fill };
            var filterPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 84, WrapContents = true };
            _startDatePicker = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Width = 110 };
            _endDatePicker = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Width = 110 };
            _mineCheckBox = new CheckBox { Text = "My tasks", Checked = true, AutoSize = true };
            _completedCheckBox = new CheckBox { Text = "Completed", AutoSize = true };
            _containsTextBox = new TextBox { Width = 120 };
            filterPanel.Controls.AddRange(new Control[] { new Label { Text = "Due from", AutoSize = true }, _startDatePicker, new Label { Text = "to", AutoSize = true }, _endDatePicker,
                _mineCheckBox, _completedCheckBox, new Label { Text = "Contains", AutoSize = true }, _containsTextBox });
            Controls.Add(TaskGrid);
            Controls.Add(filterPanel);

            _startDatePicker.ValueChanged += FilterChanged;
            _endDatePicker.ValueChanged += FilterChanged;
            _mineCheckBox.CheckedChanged += FilterChanged;
            _completedCheckBox.CheckedChanged += FilterChanged;
            _containsTextBox.Leave += FilterChanged;
            // A saved task lists the tasks again (the side bar's through UpdateManager.UpdateFilteredTasks).
            UpdateManager.TaskUpdated += TaskSaved;
            Disposed += (s, e) => UpdateManager.TaskUpdated -= TaskSaved;

            // The filter starts on the signed-in user's open tasks.
            UserUID = SystemGlobals.User?.UID;
        }

        public TaskSummaryGridControl TaskGrid { get; private set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public Guid? UserUID { get; set; }

        public bool IncludeCompleted { get; set; }

        public string TaskContains { get; set; }

        /// <summary>
        /// The side bar lists the tasks of the filter it starts with.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FilterChanged(this, e);
        }

        private void TaskSaved(object value)
        {
            if (UpdateManager.TaskOnSideBar != this)
            {
                FilterChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes the filter's values from its editors and lists the tasks again.
        /// </summary>
        private void FilterChanged(object sender, EventArgs e)
        {
            StartDate = _startDatePicker.Checked ? _startDatePicker.Value.Date : (DateTime?)null;
            EndDate = _endDatePicker.Checked ? _endDatePicker.Value.Date.AddDays(1).AddTicks(-1) : (DateTime?)null;
            UserUID = _mineCheckBox.Checked && SystemGlobals.User != null ? SystemGlobals.User.UID : (Guid?)null;
            IncludeCompleted = _completedCheckBox.Checked;
            TaskContains = string.IsNullOrWhiteSpace(_containsTextBox.Text) ? null : _containsTextBox.Text.Trim();

            if (UpdateManager.TaskOnSideBar == this)
            {
                UpdateManager.UpdateFilteredTasks();
            }
            else
            {
                // Another filter (the tasks desktop's) lists its own tasks, by the side bar's agency rule.
                User user = SystemGlobals.User;
                TaskGrid.DataSource = Proxies.ProxyManager.ThinDataServiceProxy.GetFilteredTasks(StartDate, EndDate, UserUID, IncludeCompleted, TaskContains)
                    .Where(d => user.Agencies.Any(a => !d.AgencyUID.HasValue || a.UID == d.AgencyUID.Value) && (user.Profile.HasAgencyRecordRights || d.EntityType != "R")).ToList();
            }
        }
    }
}
