/*
 * Handles the merge editor's ribbon commands and form events. The header-shape removal edits only
 * the first section's header. The grid and layout commands open views over the same bound data
 * source, filtered by the template's data category. The note, task and email commands pass the
 * current record to the shared send routine. Closing compares the editor's RTF with the text
 * captured when the form was shown. Print preview wraps the editor in a printable link shown in a
 * modal window.
 */
using DevExpress.Office.Utils;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.Xpf.Printing;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraSpellChecker;
using Entities.Merge;
using System;
using System.ComponentModel;
using System.Windows;

namespace Reports.Merge.Forms
{
    public partial class MergeIMS : CustomControls.EVLAFENForm
    {
        /// <summary>
        /// Deletes every shape named "WaterMark" from the first section's header, between a paired
        /// BeginUpdateHeader and EndUpdateHeader.
        /// </summary>
        private void RemoveWatermark(RichEditControl richEditControl)
        {
            SubDocument subDoc = richEditControl.Document.Sections[0].BeginUpdateHeader(); //1.Get a subdocument.
            // Iterating from the last index down keeps the lower indices stable while shapes are
            // deleted; with three shapes, deleting index 2 leaves indices 0 and 1 pointing at the
            // same shapes.
            for (int i = subDoc.Shapes.Count - 1; i >= 0; i--) //2.Iterate through the collection of shapes.
                if (subDoc.Shapes[i].Name == "WaterMark") //3.Identify the "WaterMark" shape in the collection.
                    subDoc.Delete(subDoc.Shapes[i].Range); //4.Delete the watermark.
            richEditControl.Document.Sections[0].EndUpdateHeader(subDoc); //5. Finish updating the document header.
        }
        private void btnGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            Reports.Shared.Forms.FieldSelectionForm fieldForm = new Shared.Forms.FieldSelectionForm();
            // The grid opens only if the field dialog returns OK, and it uses the fields and
            // category chosen there.
            if (fieldForm.Open(_templateData.DataCategoryUID.Value) == System.Windows.Forms.DialogResult.OK)
            {
                Reports.Shared.Forms.GridForm gridForm = new Shared.Forms.GridForm(_bindingSource1.DataSource, fieldForm.DisplayFields, fieldForm.Category, fieldForm, Report, false, false);
                gridForm.Show();
            }
        }
        private void btnReportLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            Reports.Shared.Forms.LayoutSelectionForm layoutForm = new Shared.Forms.LayoutSelectionForm();
            if (layoutForm.Open(_templateData.DataCategoryUID.Value) == System.Windows.Forms.DialogResult.OK)
            {
                // The report class is taken from the chosen layout and bound to the same data
                // source as the editor.
                var report = Reports.Shared.Classes.DisplayMethods.ReturnReport(layoutForm.SelectedLayout.ReportClass);
                report.DataSource = _bindingSource1.DataSource;
                Reports.Shared.Classes.DisplayMethods.DisplayReport(report, false, false, false, Report, string.Empty, false);
            }

        }
        private void noteBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A note carries the template UID and the editor's RTF, a task passes a null UID, and
            // an email passes an empty text instead of the RTF.
            Reports.Merge.Classes.MergeMethods.SendToNote("NOTE", "", _bindingSource1.Current, _templateData.UID, richEditControl1.RtfText);
        }
        private void taskBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Reports.Merge.Classes.MergeMethods.SendToNote("TASK", "", _bindingSource1.Current, null, richEditControl1.RtfText);
        }
        private void emailBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Reports.Merge.Classes.MergeMethods.SendToNote("EMAIL", "", _bindingSource1.Current, _templateData.UID, "");
        }
        private void MergeIMS_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // For an unsaved new document, answering Yes runs the save handler and then raises
            // OnSave; closing goes ahead whatever the answer.
            if (_saveNew)
            {
                if (System.Windows.Forms.MessageBox.Show("Document has not been saved. Closing without saving will lose any changes made to the document. Would you like to save?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.fileSaveItem1_ItemClick(null, null);
                    this.OnSave.Invoke(null, null);
                }
            }
            else if (Editing && richEditControl1.RtfText != _savedText)
            {
                // Closing is cancelled only when the user answers No; any change is detected by
                // comparing against the RTF stored in MergeIMS_Shown.
                e.Cancel = System.Windows.Forms.MessageBox.Show("Changes have been made to the document. Closing without saving will lose any changes made to the document. Would you like to close?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No;
            }
               
        }
        private void richEditControl1_DocumentLoaded(object sender, EventArgs e)
        {
            // Sets the language of the whole document range to the spell checker's culture, so
            // loaded text is checked in that language.
            var cpManager = richEditControl1.Document.BeginUpdateCharacters(richEditControl1.Document.Range);
            cpManager.Language = new LangInfo(spellChecker.Culture, spellChecker.Culture, spellChecker.Culture);
            richEditControl1.Document.EndUpdateCharacters(cpManager);
        }
        private void MergeIMS_Shown(object sender, EventArgs e)
        {
            // Records the baseline text that FormClosing compares against to detect edits.
            _savedText = richEditControl1.RtfText;
        }

        private void printPreviewItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The editor's inner control is cast to IPrintable so the link can print it.
            LegacyPrintableComponentLink link = new LegacyPrintableComponentLink((IPrintable)((IRichEditControl)this.richEditControl1).InnerControl);
            CustomRichEditLinkPreviewModel model = new CustomRichEditLinkPreviewModel(link, this);

            model.Setup();
            // The model is set up first, and the link's document is built before the preview
            // window opens.
            link.CreateDocument(false);      
            var window = new RibbonDocumentPreviewWindow
            {
                Model = model
            };
            // The model and link are disposed when the modal preview window closes.
            window.Closed += (s, args) =>
            {
                model.Dispose();
                link.Dispose();
            };
            window.ShowDialog();
        }

        private void richEditControl1_TextChanged(object sender, EventArgs e)
        {

        }

        private void toggleViewMergedDataItem1_CheckedChanged(object sender, ItemClickEventArgs e)
        {

        }
    }
}
