/*
 * An edit panel for a note's Task. When a Task is assigned as DataSource, it loads the user,
 * status and priority lists once, then copies the task's values into the editors. ValidateData
 * requires a picked user, writes the editors back to the Task, and cuts its resources down to the
 * assigned user. GetDetails and the public properties read the current editor values even when no
 * Task is bound.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ActionsShared.Classes;
using CustomControls;
using Entities;
using Proxies;
using SystemShared;

namespace SoldeLin.Tasks.Controls
{
    /// <summary>
    /// The task of a note: the user it is assigned to (required), its dates, status, priority and
    /// whether it is private. Validating writes the values to the task and keeps the assigned user
    /// among its resources.
    /// </summary>
    public class TaskEditControl : BaseDataContainerControl
    {
        /// <summary>
        /// It is bound by UID, so SelectedValue is a Guid only once a user is picked. ValidateData
        /// and GetDetails rely on this.
        /// </summary>
        private readonly ComboBox _userComboBox;
        private readonly DateTimePicker _startDatePicker;
        private readonly DateTimePicker _dueDatePicker;
        private readonly ComboBox _statusComboBox;
        private readonly ComboBox _priorityComboBox;
        private readonly NumericUpDown _percentUpDown;
        private readonly CheckBox _privateCheckBox;
        private readonly ErrorProvider _errorProvider;

        public TaskEditControl()
        {
            _userComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayName", ValueMember = "UID", Width = 180 };
            // The check box lets a date be left unset, and an unchecked picker means no date.
            _startDatePicker = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short, Width = 120 };
            _dueDatePicker = new DateTimePicker { ShowCheckBox = true, Format = DateTimePickerFormat.Short, Width = 120 };
            _statusComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Description", ValueMember = "Code", Width = 180 };
            _priorityComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Description", ValueMember = "Code", Width = 120 };
            _percentUpDown = new NumericUpDown { Minimum = 0, Maximum = 100, Width = 60 };
            _privateCheckBox = new CheckBox { Text = "Private", Width = 80 };
            Place("Assigned to", _userComboBox, 0, 0);
            Place("Status", _statusComboBox, 0, 1);
            Place("Start", _startDatePicker, 1, 0);
            Place("Due", _dueDatePicker, 1, 1);
            Place("Priority", _priorityComboBox, 2, 0);
            Place("% done", _percentUpDown, 2, 1);
            // This sits on the "% done" row: top 3 + 2 × 27 = 57. At x 420 it is just past that
            // editor, which spans 345 to 405.
            _privateCheckBox.Location = new System.Drawing.Point(420, 57);
            Controls.Add(_privateCheckBox);
            _errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            _privateCheckBox.KeyDown += (s, e) =>
            {
                // Tab on the check box hands focus to TabToNext. FocusingTabToNext is raised
                // first, and SuppressKeyPress stops the key from being processed further.
                if (e.KeyCode == Keys.Tab && TabToNext != null)
                {
                    FocusingTabToNext?.Invoke(this, EventArgs.Empty);
                    TabToNext.Focus();
                    e.SuppressKeyPress = true;
                }
            };
            // The height fits three rows placed 27 pixels apart.
            Height = 90;
            FirstToFocus = _userComboBox;
        }

        /// <summary>
        /// Raised before the focus moves on to TabToNext.
        /// </summary>
        public event EventHandler FocusingTabToNext;

        public Control TabToNext { get; set; }

        private Task Task
        {
            // This is null when the data source is not a Task, and then both loading and
            // write-back skip the task.
            get { return DataSource as Task; }
        }

        /// <summary>
        /// DateTime.MinValue when no date is picked.
        /// </summary>
        public DateTime StartDate
        {
            // The time of day is dropped. MinValue stands for "no date" because this property
            // cannot be null.
            get { return _startDatePicker.Checked ? _startDatePicker.Value.Date : DateTime.MinValue; }
        }

        public DateTime DueDate
        {
            get { return _dueDatePicker.Checked ? _dueDatePicker.Value.Date : DateTime.MinValue; }
        }

        public bool IsPrivate
        {
            get { return _privateCheckBox.Checked; }
        }

        public string Status
        {
            get { return _statusComboBox.SelectedValue as string; }
        }

        protected override void OnDataSourceAssigned(object sender, EventArgs e)
        {
            // This is skipped in the designer, so design time never calls the data service.
            if (Task != null && !CustomControlMethods.IsDesignerHosted(this))
            {
                // The lists are bound first, because selecting an item by value needs them in
                // place.
                LoadLists();
                // A task with no primary user (an empty Guid) defaults to the signed-in user.
                _userComboBox.SelectedValue = Task.PrimaryUserUID == Guid.Empty ? SystemGlobals.User.UID : Task.PrimaryUserUID;
                SetDate(_startDatePicker, Task.StartDate);
                SetDate(_dueDatePicker, Task.DueDate);
                // NS and N are the fallback status and priority. The write-back uses the same
                // codes.
                _statusComboBox.SelectedValue = Task.Status ?? "NS";
                _priorityComboBox.SelectedValue = Task.Priority ?? "N";
                // The value is clamped because NumericUpDown rejects values outside 0 to 100. For
                // example, 120 shows as 100 and -5 shows as 0.
                _percentUpDown.Value = Math.Max(0, Math.Min(100, Task.PercentComplete));
                _privateCheckBox.Checked = Task.IsPrivate;
            }
            base.OnDataSourceAssigned(sender, e);
        }

        /// <summary>
        /// The values as a template's task details.
        /// </summary>
        public TaskDetails GetDetails()
        {
            // The picked user's UID, as a string, fills both Users and PrimaryUser. It is null
            // when no user is picked.
            string user = _userComboBox.SelectedValue is Guid ? _userComboBox.SelectedValue.ToString() : null;
            return new TaskDetails
            {
                Users = user,
                PrimaryUser = user,
                Priority = _priorityComboBox.SelectedValue as string ?? "N"
            };
        }

        public override bool ValidateData()
        {
            // The base result is ignored, so only the user choice decides whether the data is
            // valid.
            base.ValidateData();
            bool valid = _userComboBox.SelectedValue is Guid;
            _errorProvider.SetError(_userComboBox, valid ? string.Empty : "The task must be assigned to a user.");
            // Without a Task, only the check is made and nothing is written.
            if (!valid || Task == null)
            {
                return valid;
            }

            Guid userUID = (Guid)_userComboBox.SelectedValue;
            Task.PrimaryUserUID = userUID;
            Task.StartDate = _startDatePicker.Checked ? _startDatePicker.Value.Date : (DateTime?)null;
            Task.DueDate = _dueDatePicker.Checked ? _dueDatePicker.Value.Date : (DateTime?)null;
            Task.Status = Status ?? "NS";
            Task.Priority = _priorityComboBox.SelectedValue as string ?? "N";
            Task.PercentComplete = (int)_percentUpDown.Value;
            Task.IsPrivate = _privateCheckBox.Checked;
            // A completed task keeps its existing completion date, is stamped with the current
            // time on first completion, and has the date cleared when reopened. Status CM at 40%
            // still counts as complete, and so does 100% under any status.
            Task.CompletionDate = Task.Status == "CM" || Task.PercentComplete >= 100 ? (Task.CompletionDate ?? DateTime.Now) : (DateTime?)null;

            // The assigned user becomes the task's resource; a task given to someone else waits for
            // that user to accept it.
            foreach (TaskResource other in Task.TaskResources.Where(r => r.UserUID != userUID).ToList())
            {
                // Removing every resource of another user leaves the assigned user's resource, if
                // there is one, with its verification status unchanged.
                Task.TaskResources.Remove(other);
            }
            // A new resource is added only when none is left, meaning the user changed or the task
            // had none. Assigning it to yourself sets A at once, and anyone else gets U.
            if (!Task.TaskResources.Any())
            {
                Task.TaskResources.Add(new TaskResource
                {
                    UID = Guid.NewGuid(),
                    TaskUID = Task.UID,
                    UserUID = userUID,
                    VerificationStatus = userUID == SystemGlobals.User.UID ? "A" : "U"
                }.MarkAsAdded());
            }
            return true;
        }

        private void LoadLists()
        {
            // The lists load once per control, and later data sources reuse them.
            if (_userComboBox.DataSource != null)
                return;

            _userComboBox.DataSource = ProxyManager.ThinDataServiceProxy.GetUsers(true);
            // Cached system lists are used when present. The service is called only when they are
            // null.
            _statusComboBox.DataSource = SystemTypes.TaskStatuses ?? ProxyManager.ThinDataServiceProxy.GetTaskStatuses();
            _priorityComboBox.DataSource = SystemTypes.TaskPriorities ?? ProxyManager.ThinDataServiceProxy.GetTaskPriorities();
        }

        private static void SetDate(DateTimePicker picker, DateTime? value)
        {
            // A null date unchecks the picker and leaves its Value as it was.
            picker.Checked = value.HasValue;
            if (value.HasValue)
            {
                picker.Value = value.Value;
            }
        }

        private void Place(string caption, Control control, int row, int column)
        {
            // Editors are laid out in two columns 270 pixels apart and rows 27 pixels apart. Each
            // label is 3 pixels lower than its editor, and the editor starts 72 pixels in. For
            // example, row 1, column 1 puts the label at (273, 33) and the editor at (345, 30).
            int left = 3 + column * 270;
            int top = 3 + row * 27;
            Controls.Add(new Label { Text = caption, Left = left, Top = top + 3, Width = 70 });
            control.Location = new System.Drawing.Point(left + 72, top);
            Controls.Add(control);
        }
    }
}
