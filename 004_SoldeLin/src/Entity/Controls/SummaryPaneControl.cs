using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities.Appointments;

namespace SoldeLin.Entity.Controls
{
    /// <summary>
    /// A summary pane: a read-only page (summaryHtmlControl1) that subclasses fill with a summary,
    /// such as the day's appointments.
    /// </summary>
    public class SummaryPaneControl : XtraUserControl
    {
        protected SummaryHtmlControl summaryHtmlControl1;

        public SummaryPaneControl()
        {
            summaryHtmlControl1 = new SummaryHtmlControl { Name = "summaryHtmlControl1", Dock = DockStyle.Fill };
            Controls.Add(summaryHtmlControl1);
        }
    }

    /// <summary>The page of a summary pane: lines of text on a panel.</summary>
    public class SummaryHtmlControl : PanelControl
    {
        private readonly Label _label;

        public SummaryHtmlControl()
        {
            _label = new Label { Dock = DockStyle.Fill, Name = "summaryLabel", Padding = new Padding(6), Font = new Font("Tahoma", 9f) };
            Controls.Add(_label);
        }

        /// <summary>The text shown.</summary>
        public override string Text
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        /// <summary>Lists the appointments by start time, or says there are none.</summary>
        public void DisplayAppointments(List<AppointmentsView> appointments)
        {
            if (appointments == null || appointments.Count == 0)
            {
                Text = "No appointments today.";
                return;
            }
            Text = string.Join("\r\n", appointments.OrderBy(a => a.StartDateTime)
                .Select(a => string.Format("{0:t} - {1:t}  {2}{3}", a.StartDateTime, a.EndDateTime, a.Description, string.IsNullOrEmpty(a.Location) ? string.Empty : " (" + a.Location + ")")));
        }
    }
}
