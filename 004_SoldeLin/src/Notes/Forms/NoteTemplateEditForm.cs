using System;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SoldeLin.Email.Controls;
using SoldeLin.Tasks.Controls;

namespace SoldeLin.Notes.Forms
{
    /// <summary>
    /// Edits a note template (for an action or a report): its description and text, and, for an
    /// e-mail (section "EML", or "EMAIL" as a merge sends it) or a task (section "TASK"), the e-mail or task details. OK returns
    /// with the header filled; the caller reads the details from EmailEditControl and
    /// TaskEditControl.
    /// </summary>
    public partial class NoteTemplateEditForm : FMCForm
    {
        public NoteTemplateEditForm(string section, string dataSectionCode, bool fromReports, Guid? entityUID, Guid? templateUID, string rtf)
        {
            InitializeComponent();

            Section = section;
            DataSectionCode = dataSectionCode;
            FromReports = fromReports;

            NoteHeader = ProxyManager.ThinDataServiceProxy.NewNote(entityUID ?? Guid.Empty);
            NoteHeader.EntryUserUID = SystemShared.SystemGlobals.User.UID;
            if (templateUID.HasValue && templateUID.Value != Guid.Empty)
            {
                NoteHeader.MergeTemplateUID = templateUID;
            }

            Note note = NoteHeader.Notes.FirstOrDefault();
            if (!string.IsNullOrEmpty(rtf))
            {
                note.RTF = rtf;
            }
            else if (NoteHeader.MergeTemplateUID.HasValue && entityUID.HasValue)
            {
                // No text given (a merge's e-mail): the merge template's, merged for the record.
                note.RTF = new Reports.Merge.Classes.MergeLetterHandler().GetRtfFromRecord(templateUID.Value, entityUID.Value, NoteHeader.Entity?.EntityType == "R" ? "ARRR" : "CUSRR");
            }

            if (section == "EML" || section == "EMAIL")
            {
                note.NoteType = "EML";
                if (!note.HasEmail)
                {
                    note.ToggleEmailAssigned();
                }
                emailEditControl1.DataSource = note.Email;
            }
            else if (section == "TASK" && !NoteHeader.HasTask)
            {
                NoteHeader.ToggleTaskAssigned();
            }

            emailEditControl1.Visible = note.HasEmail;
            taskEditControl1.Visible = NoteHeader.HasTask;
            if (NoteHeader.HasTask)
            {
                taskEditControl1.DataSource = NoteHeader.Task;
            }

            noteHeaderEditControl1.DataSource = NoteHeader;
            noteRTFEditControl1.DataSource = note;
        }

        public string Section { get; private set; }

        public string DataSectionCode { get; private set; }

        public bool FromReports { get; private set; }

        public NoteHeader NoteHeader { get; private set; }

        public EmailEditControl EmailEditControl
        {
            get { return emailEditControl1; }
        }

        public TaskEditControl TaskEditControl
        {
            get { return taskEditControl1; }
        }

        private void okCancelControl1_OkClick(object sender, EventArgs e)
        {
            bool valid = noteHeaderEditControl1.ValidateData() & noteRTFEditControl1.ValidateData();
            if (!valid)
            {
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void okCancelControl1_CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
