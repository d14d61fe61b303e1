// Stand-in for DevExpress: the scheduler control, a plain list of the storage's appointments with New, Edit and Delete and the appointment edit form.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Shows the storage's appointments as rows of a list ordered by start time, with New, Edit and
    /// Delete buttons, instead of the day, week and month calendar views of the DevExpress control.
    /// The list is rebuilt whenever the attached storage raises StorageChanged and after each edit.
    /// Editing goes through AppointmentForm, which loads the appointment into its fields and writes
    /// them back on OK. A new appointment is added to the storage only at that point.
    /// </summary>
    public class SchedulerControl : UserControl
    {
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private SchedulerStorage _storage;

        public SchedulerControl()
        {
            _list.Columns.Add("Start", 130);
            _list.Columns.Add("End", 130);
            _list.Columns.Add("Subject", 220);
            _list.Columns.Add("Location", 140);
            _list.Columns.Add("Users", 200);
            ToolStrip tools = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            tools.Items.Add("New Appointment", null, (s, e) => ShowEditAppointmentForm(null));
            tools.Items.Add("Edit", null, (s, e) => ShowEditAppointmentForm(SelectedAppointment));
            tools.Items.Add("Delete", null, (s, e) => { SelectedAppointment?.Delete(); RefreshData(); });
            _list.DoubleClick += (s, e) => ShowEditAppointmentForm(SelectedAppointment);
            Controls.Add(_list);
            Controls.Add(tools);
        }

        public SchedulerStorage Storage
        {
            get { return _storage; }
            set
            {
                if (_storage != null)
                {
                    _storage.StorageChanged -= StorageChanged;
                }
                _storage = value;
                if (_storage != null)
                {
                    _storage.StorageChanged += StorageChanged;
                }
                RefreshData();
            }
        }

        public Appointment SelectedAppointment
        {
            get { return _list.SelectedItems.Count == 0 ? null : _list.SelectedItems[0].Tag as Appointment; }
        }

        private void StorageChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>Lists the storage's appointments (deleted occurrences left out) by start.</summary>
        public void RefreshData()
        {
            _list.BeginUpdate();
            _list.Items.Clear();
            if (_storage != null)
            {
                Dictionary<string, string> captions = _storage.Resources.Items.Where(r => r.Key != null).GroupBy(r => r.Key.ToString()).ToDictionary(g => g.Key, g => g.First().Value);
                foreach (Appointment appointment in _storage.Appointments.Items.Where(a => a.Type != AppointmentType.DeletedOccurrence).OrderBy(a => a.Start))
                {
                    string users = string.Join(", ", appointment.ResourceIds.Select(id => captions.TryGetValue(id.ToString(), out string caption) ? caption : id.ToString()));
                    _list.Items.Add(new ListViewItem(new[] { appointment.Start.ToString("g"), appointment.End.ToString("g"), appointment.Subject, appointment.Location, users }) { Tag = appointment });
                }
            }
            _list.EndUpdate();
        }

        /// <summary>
        /// Edits the appointment (a new one when null) in the edit form; OK adds a new one to the
        /// storage or ends the change of an existing one.
        /// </summary>
        public void ShowEditAppointmentForm(Appointment appointment)
        {
            if (_storage == null)
            {
                return;
            }
            bool isNew = appointment == null;
            if (isNew)
            {
                appointment = _storage.CreateAppointment(AppointmentType.Normal);
                appointment.Start = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
                appointment.End = appointment.Start.AddHours(1);
            }
            using (AppointmentForm form = new AppointmentForm(appointment, _storage.Resources.Items))
            {
                if (form.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                if (isNew)
                {
                    form.WriteTo(appointment);
                    _storage.Appointments.Add(appointment);
                }
                else
                {
                    appointment.BeginUpdate();
                    form.WriteTo(appointment);
                    appointment.EndUpdate();
                }
            }
            RefreshData();
        }
    }

    /// <summary>The appointment edit form: subject, location, times, users and notes.</summary>
    public class AppointmentForm : Form
    {
        private readonly TextBox _subject = new TextBox();
        private readonly TextBox _location = new TextBox();
        private readonly DevExpress.XtraEditors.DateEdit _start = new DevExpress.XtraEditors.DateEdit();
        private readonly DevExpress.XtraEditors.DateEdit _end = new DevExpress.XtraEditors.DateEdit();
        private readonly CheckBox _allDay = new CheckBox { Text = "All day" };
        private readonly CheckedListBox _users = new CheckedListBox { Height = 80, CheckOnClick = true };
        private readonly TextBox _description = new TextBox { Multiline = true, Height = 80 };
        private readonly List<KeyValuePair<object, string>> _resources;

        /// <summary>
        /// This constructor takes the appointment and the resource list directly, unlike
        /// DevExpress, whose AppointmentForm is built from the scheduler control and the
        /// appointment.
        /// </summary>
        public AppointmentForm(Appointment appointment, List<KeyValuePair<object, string>> resources)
        {
            _resources = resources;
            Text = "Appointment";
            ClientSize = new Size(420, 420);
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (KeyValuePair<string, Control> row in new Dictionary<string, Control> { { "Subject", _subject }, { "Location", _location }, { "Start", _start }, { "End", _end }, { "", _allDay }, { "Users", _users }, { "Notes", _description } })
            {
                row.Value.Dock = DockStyle.Fill;
                layout.Controls.Add(new Label { Text = row.Key, AutoSize = true, Anchor = AnchorStyles.Left });
                layout.Controls.Add(row.Value);
            }
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(layout);
            Controls.Add(buttons);

            _subject.Text = appointment.Subject;
            _location.Text = appointment.Location;
            _start.Properties.DisplayFormat.FormatString = _end.Properties.DisplayFormat.FormatString = "g";
            _start.DateTime = appointment.Start < DateTimePicker.MinimumDateTime ? DateTime.Now : appointment.Start;
            _end.DateTime = appointment.End < DateTimePicker.MinimumDateTime ? DateTime.Now : appointment.End;
            _allDay.Checked = appointment.AllDay;
            _description.Text = appointment.Description;
            List<string> ids = appointment.ResourceIds.Select(id => id.ToString()).ToList();
            foreach (KeyValuePair<object, string> resource in resources)
            {
                _users.Items.Add(resource.Value, ids.Contains(Convert.ToString(resource.Key)));
            }
        }

        public void WriteTo(Appointment appointment)
        {
            appointment.Subject = _subject.Text;
            appointment.Location = _location.Text;
            appointment.Start = _start.DateTime;
            appointment.End = _end.DateTime < _start.DateTime ? _start.DateTime : _end.DateTime;
            appointment.AllDay = _allDay.Checked;
            appointment.Description = _description.Text;
            AppointmentResourceIdCollection ids = appointment.ResourceIds;
            ids.Clear();
            for (int i = 0; i < _resources.Count; i++)
            {
                if (_users.GetItemChecked(i))
                {
                    ids.Add(_resources[i].Key);
                }
            }
        }
    }
}
