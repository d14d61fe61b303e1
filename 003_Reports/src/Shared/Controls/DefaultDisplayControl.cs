/*
 * Lets the user choose how a report is shown (a grid of fields, a report layout or a merge
 * template) and writes that choice back onto the Report. SetUpControl must run first: it stores
 * the report, the section list and the field form, then picks the combo index that matches the
 * report's LayoutUID or LetterUID. Each index change fills the button editor's text for that mode,
 * and the button opens the matching selection dialog, whose result stays on that dialog's form.
 * SetDefaultType later copies the chosen UID onto the report, and SaveGridDisplayFields stores
 * grid fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraEditors.Controls;
using Proxies;
using Reports.Shared.Classes;
using Reports.Shared.Forms;
using ReportEntities.Reports;

namespace Reports.Shared.Controls
{
    public partial class DefaultDisplayControl : UserControl
    {
        public DefaultDisplayControl()
        {
            InitializeComponent();

            if (this.IsDesignerHosted()) return;

            // The order of these items fixes the indexes 0, 1 and 2 that every switch in this
            // class relies on.
            comboBoxEdit1.Properties.Items.Add("Grid");
            comboBoxEdit1.Properties.Items.Add("Report Layout");
            comboBoxEdit1.Properties.Items.Add("Template");
        }

        /// <summary>
        /// Assigned by SetUpControl; the handlers and SetDefaultType dereference it, so
        /// SetUpControl must run before them.
        /// </summary>
        private Report _report;
        private List<string> _usedSections;
        private List<ReportDisplayField> _displayFields = new List<ReportDisplayField>();
        private FieldSelectionForm _fieldsForm = new FieldSelectionForm();
        private LayoutSelectionForm _layoutForm = new LayoutSelectionForm();
        /// <summary>
        /// Stays null until the user opens the template dialog, which SetDefaultType checks before
        /// reading it.
        /// </summary>
        private Reports.Merge.Forms.MergeTemplateSelectionForm _letterForm;

        public void SetUpControl(Report report, List<string> usedSections, FieldSelectionForm fieldSelectionForm)
        {
            if (this.IsDesignerHosted()) return;

            // Resetting to -1 makes the later assignment in SetUpComboBox raise
            // SelectedIndexChanged even when the new index equals the old one, so the button text
            // is refreshed for the new report.
            comboBoxEdit1.SelectedIndex = -1;
            _report = report;
            _usedSections = usedSections;
            // Cleared so fields from an earlier report never carry over; if the form brings none,
            // SetGrid reloads them.
            _displayFields.Clear();
            if (fieldSelectionForm != null)
            {
                // A null form keeps the previous _fieldsForm instance.
                _fieldsForm = fieldSelectionForm;
                if (fieldSelectionForm.DisplayFields != null && fieldSelectionForm.DisplayFields.Any())
                {
                    _displayFields.AddRange(fieldSelectionForm.DisplayFields);
                }
            }

            this.SetUpComboBox();
        }

        public void SetDefaultType(bool newReport = false)
        {
            if (this.IsDesignerHosted()) return;

            var idx = comboBoxEdit1.SelectedIndex;

            switch (idx)
            {
                case 0:
                    _report.LayoutUID = null;
                    _report.LetterUID = null;
                    break;
                case 1:
                    // Layout mode sets LetterUID to Guid.Empty, not null; SetUpComboBox treats
                    // Empty as no template. If no layout was picked, LayoutUID keeps its loaded
                    // value.
                    _report.LetterUID = Guid.Empty;
                    if (_layoutForm.SelectedLayout != null)
                    {
                        _report.LayoutUID = _layoutForm.SelectedLayout.UID;
                    }
                    break;
                case 2:
                    _report.LayoutUID = null;
                    // LetterUID changes only if a template was chosen through SelectLetter;
                    // otherwise it keeps its loaded value.
                    if (_letterForm != null && _letterForm.MergeTemplateView != null)
                    {
                        _report.LetterUID = _letterForm.MergeTemplateView.UID;
                    }
                    break;
                default:
                    // With no selection the report is left unchanged and no fields are deleted.
                    return;
            }

            // A report saved as new still carries the UID of the one it copies, whose fields stay.
            if (!newReport && (_report.LayoutUID != null || (_report.LetterUID != null && _report.LetterUID != Guid.Empty)))
            {
                // Example: layout mode with LayoutUID set deletes; layout mode with LayoutUID null
                // and LetterUID Empty deletes nothing; grid mode never deletes.
                DatasourceMethods.DeleteReportDisplayFields(_report.UID);
            }
        }

        public void SaveGridDisplayFields(Guid reportUID)
        {
            // Fields chosen in the form win; otherwise the held list is saved with its first
            // entry's dataset code. If neither has fields, nothing is saved.
            if (_fieldsForm.DisplayFields != null && _fieldsForm.DisplayFields.Any())
            {
                _fieldsForm.SaveFields(reportUID);
            }
            else if (_displayFields.Any())
            {
                DatasourceMethods.SaveDisplayFields(_displayFields, reportUID, _displayFields.FirstOrDefault().DatasetCode);
            }
        }

        private void SetUpComboBox()
        {
            if (this.IsDesignerHosted()) return;

            // Layout is checked first, so a report with both a LayoutUID and a non-empty LetterUID
            // shows as Layout.
            if(_report.LayoutUID.HasValue)
            {
                comboBoxEdit1.SelectedIndex = 1;
            }
            else if(_report.LetterUID.HasValue && (_report.LetterUID.Value != Guid.Empty))
            {
                comboBoxEdit1.SelectedIndex = 2;
            }
            else
            {
                comboBoxEdit1.SelectedIndex = 0;
            }
        }

        private void SetGrid()
        {
            if (this.IsDesignerHosted()) return;

            // Loads only when SetUpControl supplied no fields: the report's stored fields first,
            // then the defaults for its category's ResultCode.
            if (!_displayFields.Any())
            {
                var df = ProxyManager.ReportingServiceProxy.ReturnDisplayFields(_report.UID);
                if (!df.Any())
                {
                    df = DatasourceMethods.GetDisplayFields(SystemShared.SystemTypes.ReportCategories.FirstOrDefault(d => d.UID == _report.CategoryUID).ResultCode, false, true);
                }
                foreach (var d in df)
                {
                    _displayFields.Add(d);
                }
            }
            buttonEdit1.Text = "(Press button to see fields)";
        }

        private void SelectGridFields()
        {
            if (this.IsDesignerHosted()) return;

            // An empty dataset code is passed when no fields are held yet.
            string datasetCode = _displayFields.Any() ? _displayFields.FirstOrDefault().DatasetCode : string.Empty;
            if (_fieldsForm.Open(_report, _usedSections, datasetCode, false) == DialogResult.OK)
            {
                _report.CategoryUID = _fieldsForm.Category.UID;
                // Cleared before refilling so the dialog's list replaces the report's fields
                // without duplicates.
                _report.ReportDisplayFields.Clear();
                foreach (var f in _fieldsForm.DisplayFields)
                {
                    _report.ReportDisplayFields.Add(f);
                }
                buttonEdit1.Text = "(Press button to see fields)";
            }
        }

        private void SetLayout()
        {
            if (this.IsDesignerHosted()) return;

            // With no layout the button text stays empty, as cleared by the index handler.
            if (!_report.LayoutUID.HasValue) return;

            var layout = DatasourceMethods.GetReportLayouts().FirstOrDefault(l => l.UID == _report.LayoutUID);
            if(layout != null)
            {
                buttonEdit1.Text = layout.DisplayName;
            }
        }

        private void SelectLayout()
        {
            if (this.IsDesignerHosted()) return;

            // A report without a category passes Guid.Empty.
            if (_layoutForm.Open(_report.CategoryUID.GetValueOrDefault(), _report.LayoutUID, _usedSections, false) == DialogResult.OK)
            {
                // The chosen layout stays on _layoutForm, where SetDefaultType reads its UID.
                buttonEdit1.Text = _layoutForm.SelectedLayout.DisplayName;
            }
        }

        private void SetLetter()
        {
            if (!_report.LetterUID.HasValue || _report.LetterUID == Guid.Empty) return;

            if (!this.IsDesignerHosted())
            {
                buttonEdit1.Text = Reports.Merge.Classes.MergeMethods.GetMergeTemplateView(_report.LetterUID.GetValueOrDefault()).DisplayName;
            }
        }

        private void SelectLetter()
        {
            // A new form on each click replaces the earlier one, so SetDefaultType sees only the
            // latest dialog's template.
            _letterForm = new Reports.Merge.Forms.MergeTemplateSelectionForm();
            if(_letterForm.ShowDialog() == DialogResult.OK)
            {
                buttonEdit1.Text = _letterForm.MergeTemplateView.DisplayName;
            }
        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so a mode whose setter returns early leaves the button empty.
            buttonEdit1.Text = string.Empty;

            switch(comboBoxEdit1.SelectedIndex)
            {
                case 0:
                    this.SetGrid();
                    break;
                case 1:
                    this.SetLayout();
                    break;
                case 2:
                    this.SetLetter();
                    break;
                default:
                    break;
            }
        }

        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Uses the same index mapping as the change handler; with no selection the click does
            // nothing.
            switch(comboBoxEdit1.SelectedIndex)
            {
                case 0:
                    this.SelectGridFields();
                    break;
                case 1:
                    this.SelectLayout();
                    break;
                case 2:
                     this.SelectLetter();
                     break;
                default:
                    break;
            }
        }
    }
}
