/*
 * Hosts a rich-text editor for composing a letter and mail-merging it against a bound data source
 * of records, with ribbon commands for opening, saving, merging, printing, exporting and browsing
 * the records. The constructors choose the data source and dataset code, and optionally a letter
 * whose stored document data is loaded into the editor through the CurrentLetter property. The
 * dataset code filters the merge fields, the category used for new letters, the letters offered
 * for opening, and the dataset used for grid and layout views. Merges raise RecordHasBeenMerged
 * per record, and saving a new letter raises LetterSaved. Unsaved edits are tracked from the
 * editor's Modified flag and checked when the form closes.
 */
namespace Reports.Letters.Forms
{

    using Reports.Letters.Classes;
    using Reports.Shared.Forms;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using ReportEntities;
    using ReportEntities.Reports;
    using static ReportEntities.ReportConstants;

    using Reports.Shared.Classes;

    using DevExpress.Office.Services;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.API.Native;
    using DevExpress.XtraRichEdit.Services;
    using DevExpress.XtraRichEdit.UI;
    using DevExpress.XtraSpellChecker;
    using DevExpress.XtraWaitForm;
    using CustomControls;
    using Entities;
    using SystemShared;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Acts as the interface for a letter and its associated fields.
    /// </summary>
    public partial class LetterProcessingForm : EVLAFENForm
    {

        #region ===== DELEGATES ======

        /// <summary>
        /// Invoked with the UID of a letter just stored through the save-new path of Save.
        /// </summary>
        public delegate void SavedLetter(Guid uid);

        /// <summary>
        /// Invoked per reported record with the record's entity UID, the current letter's UID and
        /// whether the merge or command was a print.
        /// </summary>
        public delegate void RecordMerged(Guid entityUID, Guid letterUID, bool printed);

        #endregion


        #region - - - - - - Vars - - - - - -

        /// <summary>
        /// Dataset code that ties this form to a report dataset; it filters merge fields, letter
        /// lists and categories, and picks the grid and layout dataset.
        /// </summary>
        private string _datasetCode = string.Empty;

        /// <summary>
        /// Last title passed to UpdateTitleText, kept so the record counter can be refreshed when
        /// the current record changes without losing the title.
        /// </summary>
        private string _currentTitleText = "Edit Letter";

        /// <summary>
        /// Merge field list built on the first CustomizeMergeFields call and returned unchanged on
        /// later calls; nothing shown here clears it.
        /// </summary>
        private List<MergeFieldName> _mergeFieldNames = new List<MergeFieldName>();
        /// <summary>
        /// When false, PDF export writes the editor content as it is instead of merging it first.
        /// </summary>
        private bool _performMerge = true;

        #endregion


        #region - - - - - - Properties - - - - - -

        public SavedLetter LetterSaved { get; set; }
        public RecordMerged RecordHasBeenMerged { get; set; }
        public FieldSelectionForm_Old FieldForm { get; set; }
        public Report Report { get; set; }

        /// <summary>
        /// Every read copies the editor's current content into the letter's DocumentData, so
        /// callers always get the letter with unsaved edits included.
        /// </summary>
        public Letter CurrentLetter
        {
            get
            {
                _currentLetter.DocumentData = LetterMethods.GetDataFromRichEditControl(this.LetterTextRichEditControl);
                return _currentLetter;
            }
            set
            {
                // The field is set before the editor is loaded so the stored letter and the
                // displayed document come from the same object.
                _currentLetter = value;
                LetterMethods.LoadRichEditControlFromData(this.LetterTextRichEditControl, _currentLetter.DocumentData);
            }
        }

        #endregion


        // ----------------------------------------------------------------------------
        //                                 BASIC FUNCTIONS
        // ----------------------------------------------------------------------------
        #region ===== BASIC FUNCTIONS ======

        public LetterProcessingForm()
        {
            InitializeComponent();
            // The shared spell checker is attached only at run time, keeping the designer from
            // touching the global instance.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                this.spellChecker = SystemGlobals.SpellChecker;
                OptionsSpelling optionsSpelling = new OptionsSpelling();
                // The spell checker's own context menu is turned off for this editor before it is
                // attached with default spelling options.
                this.spellChecker.SetShowSpellCheckMenu(LetterTextRichEditControl, false);
                this.LetterTextRichEditControl.SpellChecker = this.spellChecker;
                this.spellChecker.SetSpellCheckerOptions(LetterTextRichEditControl, optionsSpelling);
            }
            // Swaps the editor's command factory before any command runs, so commands created
            // later come from the custom factory.
            this.ReplaceRichEditCommandFactoryService(this.LetterTextRichEditControl);
            // The Open menu's large icon is read from an image embedded in the DevExpress rich
            // edit assembly.
            this.OpenBarSubItem.LargeGlyph = Image.FromStream(typeof(DevExpress.XtraRichEdit.DocumentFormat).Assembly.GetManifestResourceStream("DevExpress.XtraRichEdit.Images.Open_32x32.png"));
            this.uriStreamService = this.LetterTextRichEditControl.GetService<IUriStreamService>();
            this.uriStreamService.RegisterProvider(new ImageStreamProvider(bindingSource1, "UID"));

            // One set of merge options is shared by new-document and export merges; NewSection
            // makes each record's output start a new section of the target document.
            _mergeOptions = LetterTextRichEditControl.Document.CreateMailMergeOptions();
            _mergeOptions.MergeMode = MergeMode.NewSection;
        }

        /// <summary>
        /// Used to show an already merged document; passing false for performMerge makes export
        /// write the content directly instead of merging it again.
        /// </summary>
        public LetterProcessingForm(Document document, bool performMerge)
            : this()
        {
            _performMerge = performMerge;
            this.LetterTextRichEditControl.RtfText = document.RtfText;

            // An empty title falls back to "Edit Letter"; with no data source no record number is
            // shown.
            UpdateTitleText(string.Empty);
        }

        public LetterProcessingForm(object datasource, string datasetCode)
            : this()
        {
            this.bindingSource1.DataSource = datasource;
            _datasetCode = datasetCode;
        }

        public LetterProcessingForm(Letter letter)
            : this()
        {
            CurrentLetter = letter;
            UpdateTitleText(CurrentLetter.DisplayName);
        }

        /// <summary>
        /// Chains to the data source constructor first so the dataset code is set before the letter
        /// loads, then opens the Mailings ribbon page.
        /// </summary>
        public LetterProcessingForm(Letter letter, object datasource, string datasetCode)
            : this(datasource, datasetCode)
        {
            CurrentLetter = letter;
            this.ribbonControl1.SelectedPage = mailingsRibbonPage1;
            UpdateTitleText(CurrentLetter.DisplayName);
        }

        /// <summary>
        /// The dataset code comes from the section and the data source is built for a single
        /// object; the letter is optional, so with null the editor starts empty and no letter is
        /// set.
        /// </summary>
        public LetterProcessingForm(Letter letter, string section, Guid objectUID)
            : this()
        {
            _datasetCode = GetDatasetFromSection(section);
            bindingSource1.DataSource = LetterMethods.CreateLetterSource(_datasetCode, objectUID);
            if(letter != null)
            { 
                CurrentLetter = letter;
                UpdateTitleText(CurrentLetter.DisplayName);
            }
        }

        /// <summary>
        /// Same as the single-object constructor but builds the merge source for a list of object
        /// UIDs.
        /// </summary>
        public LetterProcessingForm(Letter letter, string section, List<Guid> objectUIDList)
            : this()
        {
            _datasetCode = GetDatasetFromSection(section);
            bindingSource1.DataSource = LetterMethods.CreateLetterSource(_datasetCode, objectUIDList);
            if(letter != null)
            { 
                CurrentLetter = letter;
                UpdateTitleText(CurrentLetter.DisplayName);
            }
        }

        private string GetDatasetFromSection(string section)
        {
            // Returns the code of the first dataset in the section whose code contains "RR", or
            // null when none matches.
            return SystemTypes.ReportDatasetCodes.Where(d => d.SectionCode == section && d.Code.Contains("RR")).Select(d => d.Code).FirstOrDefault();
        }

        /// <summary>
        /// With saveNew true the user names and categorises a new letter in SaveLetterForm;
        /// otherwise the current letter is stored in place.
        /// </summary>
        private void Save(bool saveNew)
        {
            if (saveNew)
            {
                // Prefers a category whose filter area contains "L" and whose result code is this
                // form's dataset code, falling back to the category named "General".
                var category = SystemTypes.ReportCategories.FirstOrDefault(c => c.FilterArea.Contains("L") && c.ResultCode == _datasetCode);
                if(category == null)
                {
                    category = SystemTypes.ReportCategories.FirstOrDefault(c => c.DisplayName == "General");
                }
                using (SaveLetterForm form = new SaveLetterForm(null, false, category.UID))
                {
                    if (form.ShowDialog(false) == DialogResult.OK)
                    {
                        // The editor content is copied onto the dialog's letter before it becomes
                        // CurrentLetter, whose setter then reloads the editor from that same data.
                        form.CurrentLetter.DocumentData = LetterMethods.GetDataFromRichEditControl(this.LetterTextRichEditControl);
                        CurrentLetter = form.CurrentLetter;
                        WaitFormManager.ShowWaitForm("Saving Letter", ShowFormOnTopMode.AboveAll);
                        // The true flag marks the save as new; the current user's UID is passed
                        // along with the letter.
                        LetterMethods.SaveLetter(CurrentLetter, true, SystemGlobals.User.UID);
                        if (LetterSaved != null)
                        {
                            LetterSaved(CurrentLetter.UID);
                        }
                        // Clearing the flag only after a successful save lets the closing handler
                        // see whether the save went through.
                        _documentChanged = false;
                        WaitFormManager.CloseWaitForm();
                    }
                }
            }
            else
            {
                WaitFormManager.ShowWaitForm("Saving letter", ShowFormOnTopMode.AboveAll);
                LetterMethods.SaveLetter(CurrentLetter, false, SystemGlobals.User.UID);
                _documentChanged = false;
                WaitFormManager.CloseWaitForm();
            }
        }

        /// <summary>
        /// Wraps the editor's default command factory with a custom factory that receives the
        /// default instance and this form; if the editor has no factory it is left unchanged.
        /// </summary>
        private void ReplaceRichEditCommandFactoryService(RichEditControl control)
        {
            IRichEditCommandFactoryService defaultFactoryService = control.GetService<IRichEditCommandFactoryService>();
            if (defaultFactoryService == null)
            {
                return;
            }
            // The default is removed first so the custom factory is registered under the same
            // service type in its place.
            control.RemoveService(typeof(IRichEditCommandFactoryService));
            control.AddService(typeof(IRichEditCommandFactoryService), new CustomRichEditCommandFactoryService(control, defaultFactoryService, this));
        }

        /// <summary>
        /// Copies the dialog's chosen destination during FormClosing so it is available once
        /// ShowDialog returns.
        /// </summary>
        private void OnOpenSaveFormClosing(object sender, EventArgs e)
        {
            LetterOpenSaveForm form = sender as LetterOpenSaveForm;
            _destinationType = form.DestinationType;
        }

        private void OnSaveFormClosing(object sender, EventArgs e)
        {
            SaveLetterForm form = sender as SaveLetterForm;
            _newLetter = form.CurrentLetter;
        }

        private void OnSelectionFormClosing(object sender, EventArgs e)
        {
            IMSLetterSelectionForm form = sender as IMSLetterSelectionForm;
            _newLetter = form.SelectedLetter;
        }

        private void UpdateTitleText(string text)
        {
            // Chained assignment keeps the chosen title for later refreshes by
            // bindingSource1_CurrentChanged.
            string title = _currentTitleText = string.IsNullOrEmpty(text) ? "Edit Letter" : text;
            int recordNo = bindingSource1.IndexOf(bindingSource1.Current);
            // IndexOf is zero-based, so the third record (index 2) gives "Edit Letter     Current
            // Record: 3"; with no current record the index is negative and the counter is dropped.
            string record = recordNo >= 0 ? string.Format("Current Record: {0}", recordNo + 1) : string.Empty;
            this.Text = string.Format("{0}     {1}", title, record);
        }

        public void OnPrintCommand(object sender, EventArgs e)
        {
            _printed = true;
            // Reports the current record as printed only when it is an entity and the form has a
            // letter.
            if (RecordHasBeenMerged != null && (bindingSource1.Current is IEntityInfo) && _currentLetter != null)
            {
                // The null check is on the field, so the property getter, which writes editor
                // content into the letter, runs only when a letter exists.
                RecordHasBeenMerged((bindingSource1.Current as IEntityInfo).EntityUID, CurrentLetter.UID, _printed);
            }
        }

        public void OnOpenFileCommand(object sender, EventArgs e)
        {
            using (LetterOpenSaveForm form = new LetterOpenSaveForm(OpenFormMode.Open))
            {
                // The handler fills _destinationType, which the branch below reads once the dialog
                // has closed.
                form.FormClosing += new FormClosingEventHandler(this.OnOpenSaveFormClosing);
                if (form.ShowDialog(false) == DialogResult.OK)
                {
                    if (_destinationType == OpenFormType.FileSystem)
                    {
                        // Opening from the file system uses the editor's own open dialog and does
                        // not change _currentLetter.
                        this.LetterTextRichEditControl.LoadDocument();
                    }
                    else
                    {
                        using (LetterSelectionForm selectionForm = new LetterSelectionForm())
                        {
                            // Only letters for this form's dataset code are offered, and whether
                            // Word is installed is passed to the selection form.
                            if (selectionForm.Open(null, new List<string>() { _datasetCode }, LetterProcessor.IsWordInstalled(), false) == DialogResult.OK)
                            {
                                // The chosen letter is fetched in full, converted by
                                // ConvertRtfToFile and has its fields replaced before it is loaded
                                // into the editor.
                                _newLetter = LetterMethods.GetLetter(selectionForm.SelectedLetter.UID);
                                _newLetter = LetterProcessor.ConvertRtfToFile(_newLetter);
                                LetterProcessor.ReplaceFields(_newLetter);
                                CurrentLetter = _newLetter;
                                UpdateTitleText(CurrentLetter.DisplayName);
                            }
                        }
                    }
                }
            }
        }

        public void OnSaveCommand(object sender, EventArgs e)
        {
            using (LetterOpenSaveForm form = new LetterOpenSaveForm(OpenFormMode.Save))
            {
                form.FormClosing += new FormClosingEventHandler(this.OnOpenSaveFormClosing);
                if (form.ShowDialog(false) == DialogResult.OK)
                {
                    if (_destinationType == OpenFormType.FileSystem)
                    {
                        this.LetterTextRichEditControl.SaveDocument();
                    }
                    else
                    {
                        // With no current letter the save goes through the new-letter dialog;
                        // otherwise the existing letter is overwritten.
                        Save(_currentLetter == null);
                    }
                }
            }
        }

        public void OnSaveAsCommand(object sender, EventArgs e)
        {
            using (LetterOpenSaveForm form = new LetterOpenSaveForm(OpenFormMode.Save))
            {
                form.FormClosing += new FormClosingEventHandler(this.OnOpenSaveFormClosing);
                if (form.ShowDialog(false) == DialogResult.OK)
                {
                    if (_destinationType == OpenFormType.FileSystem)
                    {
                        this.LetterTextRichEditControl.SaveDocument();
                    }
                    else
                    {
                        // Save As to the store always creates a new letter, even when one is
                        // already loaded.
                        Save(true);
                    }
                }
            }
        }

        public void InsertCustomMergeField(string text)
        {
            // Empty or null text adds nothing; otherwise the text becomes a field code at the
            // caret.
            if (!string.IsNullOrEmpty(text))
            {
                this.LetterTextRichEditControl.Document.Fields.Add(this.LetterTextRichEditControl.Document.CaretPosition, text);
            }
        }

        #endregion

        private void LetterTextRichEditControl_ContentChanged(object sender, EventArgs e)
        {
            // Mirrors the editor's Modified flag, so the closing prompt appears only while the
            // editor reports changes.
            _documentChanged = LetterTextRichEditControl.Modified;
        }

        private void LetterProcessingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_documentChanged)
            {
                DialogResult result = MessageBox.Show("Changes have been made to the current letter. Do you wish to save them?", "Letters", MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Cancel:
                        // Cancel keeps the form open with the edits intact; No closes without
                        // saving.
                        e.Cancel = true;
                        break;

                    case DialogResult.Yes:
                        Save(_currentLetter == null);
                        // If the save-new dialog is dismissed, _documentChanged stays true and
                        // closing is cancelled, so edits are not lost silently.
                        e.Cancel = _documentChanged;
                        break;
                }
            }
        }

        /// <summary>
        /// Moving the binding source changes the record used by merge field previews and raises
        /// CurrentChanged, which refreshes the title.
        /// </summary>
        private void PreviousBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            bindingSource1.MovePrevious();
        }

        private void NextBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            bindingSource1.MoveNext();
        }

        private void GoToFirstButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            bindingSource1.MoveFirst();
        }

        private void GoToLastButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            bindingSource1.MoveLast();
        }

        /// <summary>
        /// Merges every record into a separate document and opens it in a new form that will not
        /// merge again on export.
        /// </summary>
        private void NewDocumentButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            WaitFormManager.ShowWaitForm("Creating New Document", ShowFormOnTopMode.AboveAll);
            // The merged records are reported as not printed through MailMergeRecordFinished.
            _printed = false;
            RichEditDocumentServer svr = new RichEditDocumentServer();
            LetterTextRichEditControl.MailMerge(_mergeOptions, svr.Document);
            var frm = new LetterProcessingForm(svr.Document, false);
            WaitFormManager.CloseWaitForm();
            frm.Show();
        }

        private void MergeToPrintButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The options dialog gets the record count and the zero-based index of the current
            // record to propose a range.
            using (PrintMergeOptionsForm form = new PrintMergeOptionsForm(bindingSource1.Count, bindingSource1.IndexOf(bindingSource1.Current)))
            {
                if (form.ShowDialog(false) == DialogResult.OK)
                {
                    var printOptions = LetterTextRichEditControl.Document.CreateMailMergeOptions();
                    // A fresh option set copies the shared merge mode but limits the merge to the
                    // chosen first and last record indexes.
                    printOptions.MergeMode = _mergeOptions.MergeMode;
                    printOptions.FirstRecordIndex = form.Minimum;
                    printOptions.LastRecordIndex = form.Maximum;
                    // Set before merging so each record reported by MailMergeRecordFinished is
                    // flagged as printed.
                    _printed = true;
                    // The merge goes into a separate control whose print dialog is shown, leaving
                    // the editor's template untouched.
                    RichEditControl printInWordControl = new RichEditControl();
                    LetterTextRichEditControl.MailMerge(printOptions, printInWordControl.Document);
                    printInWordControl.ShowPrintDialog();
                }
            }
        }

        private void NotesButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the data source, the template as RTF and the dataset code to MergeSplashForm.
            using (MergeSplashForm form = new MergeSplashForm(this.bindingSource1.DataSource, this.LetterTextRichEditControl.Document.RtfText, _datasetCode))
            {
                form.ShowDialog(false);
            }
        }

        private void OpenPCBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing the letter makes a later save to the store use the save-new path and stops
            // merges from being reported against the old letter.
            _currentLetter = null;
            this.LetterTextRichEditControl.LoadDocument();
            // The title becomes the loaded file's name, or "Edit Letter" when the name is empty.
            UpdateTitleText(this.LetterTextRichEditControl.Options.DocumentSaveOptions.CurrentFileName);
        }

        private void OpenIMSBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (LetterSelectionForm form = new LetterSelectionForm())
            {
                if (form.Open(null, new List<string>() { _datasetCode }, LetterProcessor.IsWordInstalled(), false) == DialogResult.OK)
                {
                    _newLetter = LetterMethods.GetLetter(form.SelectedLetter.UID);
                    _newLetter = LetterProcessor.ConvertRtfToFile(_newLetter);
                    LetterProcessor.ReplaceFields(_newLetter);
                    CurrentLetter = _newLetter;
                    UpdateTitleText(CurrentLetter.DisplayName);
                }
            }
        }

        private void fileNewItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Detaches the form from any stored letter, so the next store save creates a new one.
            _currentLetter = null;
        }

        private void FileSaveItem_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void LetterTextRichEditControl_MailMergeRecordStarted(object sender, MailMergeRecordStartedEventArgs e)
        {

        }

        /// <summary>
        /// Each merged record moves the binding source to that record's index, so the form's
        /// current record follows the merge and the callback gets the entity of the record just
        /// produced. Rows that do not implement IEntityInfo, or a form with no letter, are not
        /// reported.
        /// </summary>
        private void LetterTextRichEditControl_MailMergeRecordFinished(object sender, MailMergeRecordFinishedEventArgs e)
        {
            this.bindingSource1.Position = e.RecordIndex;
            if (RecordHasBeenMerged != null && (bindingSource1.Current is IEntityInfo) && _currentLetter != null)
            {
                RecordHasBeenMerged((bindingSource1.Current as IEntityInfo).EntityUID, CurrentLetter.UID, _printed);
            }
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The MERGEFIELD nested in the picture URI gives each merged record its own dbimg
            // address built from that record's EntityUID.
            string fieldCode = "INCLUDEPICTURE \"dbimg://{ MERGEFIELD EntityUID }\"";
            Document document = LetterTextRichEditControl.Document;
            document.Fields.Add(document.CaretPosition, fieldCode);
        }

        private void exportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Limits the save dialog to PDF before it is shown.
            this.saveFileDialog1.Filter = "PDF (*.pdf) | *.pdf";
            if(this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            { 
                WaitFormManager.ShowWaitForm("Exporting Document", ShowFormOnTopMode.AboveAll);
                _printed = false;
                // Forms built from an already merged document skip the merge and export the editor
                // content directly.
                if (_performMerge)
                {
                    // Merging into a separate control exports every record while the editor keeps
                    // the template.
                    RichEditControl printInWordControl = new RichEditControl();
                    LetterTextRichEditControl.MailMerge(_mergeOptions, printInWordControl.Document);
                    printInWordControl.ExportToPdf(this.saveFileDialog1.FileName);
                }
                else
                {
                    LetterTextRichEditControl.ExportToPdf(this.saveFileDialog1.FileName);
                }
                WaitFormManager.CloseWaitForm();
            }
        }

        private void quickPrintItem1_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        private void LetterTextRichEditControl_CustomizeMergeFields(object sender, CustomizeMergeFieldsEventArgs e)
        {
            // Later calls reuse the cached list, so the filtering and sorting below run once per
            // form.
            if (_mergeFieldNames.Count > 0)
            {
                e.MergeFieldsNames = _mergeFieldNames.ToArray();
                return;
            }
            // Removals go to a copy because the event's array is being enumerated.
            List<MergeFieldName> mergeFields = new List<MergeFieldName>(e.MergeFieldsNames);
            List<ReportCustomField> fields = SystemTypes.ReportCustomFields.Where(f => f.DatasetCode == _datasetCode && f.IsLetter).ToList();
            foreach (MergeFieldName field in e.MergeFieldsNames)
            {
                // Only fields defined as letter custom fields for this dataset are kept, shown
                // under their description; every other field is dropped.
                var customField = fields.Find(f => f.FieldName == field.Name);
                if (customField != null)
                {
                    field.DisplayName = customField.Description;
                    continue;
                }

                mergeFields.Remove(field);
            }

            // For the two datasets with additional fields, names containing "Field" are relabelled
            // from their additional description or removed when it is empty.
            if (_datasetCode == "CUSRR" || _datasetCode == "CONRR")
            {
                // Removals are collected and applied after the loop because mergeFields is being
                // enumerated.
                List<MergeFieldName> toRemove = new List<MergeFieldName>();
                foreach (MergeFieldName field in mergeFields.Where(r => r.Name.Contains("Field")))
                {
                    string name = UtilityMethods.ReturnAdditionalDescription(field.Name);
                    if (string.IsNullOrEmpty(name))
                    {
                        toRemove.Add(field);
                        continue;
                    }
                    // An additional description "Region" becomes "Customer Additional - Region"
                    // for CONRR and "Additional - Region" for CUSRR.
                    field.DisplayName = string.Format("{1}Additional - {0}", name, _datasetCode == "CONRR" ? "Customer " : "");
                }
                foreach (MergeFieldName field in toRemove)
                {
                    mergeFields.Remove(field);
                }
            }

            // Sorting by display name sets the order users see, and the sorted list becomes the
            // cache.
            _mergeFieldNames = mergeFields.OrderBy(f => f.DisplayName).ToList();
            e.MergeFieldsNames = _mergeFieldNames.ToArray();
        }

        /// <summary>
        /// Keeps the record counter in the title in step with the current record, whether moved by
        /// the navigation buttons or by a merge.
        /// </summary>
        private void bindingSource1_CurrentChanged(object sender, EventArgs e)
        {
            UpdateTitleText(_currentTitleText);
        }

        private void LetterTextRichEditControl_StartHeaderFooterEditing(object sender, HeaderFooterEditingEventArgs e)
        {
            this.headerFooterToolsRibbonPageCategory1.Visible = true;
            // Remembers the active ribbon page so it can be restored when header or footer editing
            // ends.
            _previousPage = this.ribbonControl1.SelectedPage;
            this.ribbonControl1.SelectedPage = this.headerFooterToolsDesignRibbonPage1;
        }

        private void LetterTextRichEditControl_FinishHeaderFooterEditing(object sender, HeaderFooterEditingEventArgs e)
        {
            this.ribbonControl1.SelectedPage = _previousPage;
        }

        private void gridBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The grid and layout views both look up the dataset for this form's dataset code.
            ReportDataset dataset = UtilityMethods.GetDatasetFromResultCode(_datasetCode);
            using(FieldSelectionForm fieldForm = new FieldSelectionForm())
            {
                if(fieldForm.Open(dataset.UID) == DialogResult.OK)
                {
                    // The grid is shown modeless over the same data source with the chosen fields
                    // and category.
                    GridForm gridForm = new GridForm(this.bindingSource1.DataSource, fieldForm.DisplayFields, fieldForm.Category, fieldForm, Report, false, false);
                    gridForm.Show();
                }
            }
        }

        private void layoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReportDataset dataset = UtilityMethods.GetDatasetFromResultCode(_datasetCode);
            LayoutSelectionForm form = new LayoutSelectionForm();
            if(form.Open(dataset.UID) == DialogResult.OK)
            {
                // The report class comes from the selected layout and is bound to the same data
                // source as the merge.
                XtraReport report = DisplayMethods.ReturnReport(form.SelectedLayout.ReportClass);
                report.DataSource = this.bindingSource1.DataSource;
                DisplayMethods.DisplayReport(report, false, false, false, Report, string.Empty, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The two file dialogs are disposed on every call, whatever the disposing flag, before
            // the designer components.
            openFileDialog1.Dispose();
            saveFileDialog1.Dispose();
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
