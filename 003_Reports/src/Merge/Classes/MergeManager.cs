/*
 * Drives mail merges of letter templates against record data and turns the results into saved
 * merged letters or an edited template. The constructor picks the mode: a template with one data
 * object for template editing, a template with a list of entity records for merging, or an
 * existing merged letter for viewing. The Run and View methods open a MergeIMS rich-edit form or a
 * WordMerge session, which share _rtfList by reference and call back into OnPrint and OnSave.
 * Those handlers either build ReturnTemplate from the edited content or prompt for a name and
 * merge the chosen records on an STA thread. Each result is saved through the reporting service
 * with an activity logged, and a print can then offer an envelope merge with a second template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;

using ReportEntities;
using ReportEntities.Reports;

using Entities;
using Entities.Merge;

using Common;
using SystemShared;

using Proxies;
using Reports.Merge.Forms;
using Common.Media;
using IMSGlyphs;
using TelneniaEventAPI;
using IMSGlyphs.Common;
using System.IO;
using System.Linq;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit;

namespace Reports.Merge.Classes
{
    public class MergeManager
    {
        #region Declarations

        /// <summary>
        /// Passed on to each merge form or Word session this class creates, and removed again from
        /// a Word session once it is done.
        /// </summary>
        public EventHandler OnOpen { get; set; }
        public EventHandler OnClose { get; set; }

        /// <summary>
        /// Set only by the two template constructors; when null, RunMergeInIMS and the blind merge
        /// methods do nothing and return an empty string.
        /// </summary>
        private Entities.Merge.MergeTemplateView _templateData;
        /// <summary>
        /// The letter being viewed or, during a list merge, the letter SaveMergedRTF built last,
        /// since it is replaced for every merged record.
        /// </summary>
        private Entities.Merge.MergedLetter _letter;

		/// <summary>
		/// Merge records; positions in this list are the indexes used by the printed range, by
		/// CreateMergedLetter and by _entityUIDs.
		/// </summary>
		private List<object> _dataSource;
        /// <summary>
        /// Entity of each record, in the same order as _dataSource; only the list constructor fills
        /// it, and SaveMergedRTF needs it.
        /// </summary>
        private List<System.Guid> _entityUIDs;
        /// <summary>
        /// Merged or edited RTF output, handed by reference to each merge form and Word session so
        /// they can fill it; EditedRTF reads its first entry, and non-empty content tells OnPrint
        /// and OnSave that a merge produced output.
        /// </summary>
        private List<string> _rtfList = new List<string>();

        /// <summary>
        /// The form most recently opened by a Run or View method; the save and print handlers read
        /// its state, and RunBlindMergeInIMS(ds, ...) reads the template from its editor.
        /// </summary>
        private MergeIMS _imsForm;
        /// <summary>
        /// Set by any Word merge and never cleared, so after one has run OnPrint ignores print
        /// requests on this manager.
        /// </summary>
        private WordMerge _word;

        /// <summary>
        /// True only for the single-object constructor; it makes OnSave build ReturnTemplate and
        /// OnPrint do nothing.
        /// </summary>
        private bool _editTemplate;
        private bool _emptyDatasource;
        /// <summary>
        /// True only for the list constructor; it makes a successful print of merged records offer
        /// an envelope.
        /// </summary>
        private bool _envelopePropt;

        /// <summary>
        /// Set with a letter to store the viewed letter as a new copy rather than updating it.
        /// </summary>
        private bool _saveNew;

        #endregion Declarations

        #region Events

        /// <summary>
        /// Raised with the letter after SaveMergedLetter has stored it.
        /// </summary>
        public MergeLetterUpdatedDelegate MergeLetterUpdated { get; set; }

        /// <summary>
        /// Get value containing Merge Template when editing Template.
        /// </summary>
        public Entities.Merge.MergeTemplate ReturnTemplate { get; set; }

        /// <summary>
        /// When set used to try and match the Datasets to the DatasetView. Expects code.
        /// </summary>
        public ReportEntities.Reports.ReportDatasetCode DatasetCode { private get; set; }

        /// <summary>
        /// Gets the RTF string when successfully run on IMS Forms.
        /// </summary>
        public string EditedRTF
        {
            // Returns the first merged or edited RTF, or the text "Error" when the list is null or
            // empty, so callers always get a string.
            get
            {
                if (_rtfList != null && _rtfList.Count > 0)
                {
                    return _rtfList[0];
                }

                return "Error";
            }
        }

        #endregion Events

        #region Public Methods

        /// <summary>
        /// Template-editing mode: the single object becomes a one-item data source, so even a null
        /// object yields a list with one entry.
        /// </summary>
        public MergeManager(Entities.Merge.MergeTemplateView templateData, object dataSource)
        {
            _templateData = templateData;
            _dataSource = new List<object>() { dataSource };
            _editTemplate = true;
            _emptyDatasource = dataSource == null;
        }

        /// <summary>
        /// Merge mode: every item must implement IEntityInfo, since its EntityUID is read through a
        /// cast that throws otherwise; the two lists stay index-aligned and edit mode stays off.
        /// </summary>
        public MergeManager(Entities.Merge.MergeTemplateView templateData, List<object> dataSource)
        {
            _templateData = templateData;
            _dataSource = dataSource.Cast<object>().ToList(); 
            _entityUIDs = dataSource.Select(s => ((IEntityInfo)s).EntityUID).ToList(); 
            _envelopePropt = true;
        }

        /// <summary>
        /// Letter mode: no template is set, so RunMergeInIMS and the blind merges return empty and
        /// ViewLetter is how the letter is opened.
        /// </summary>
        public MergeManager(Entities.Merge.MergedLetter letter, bool saveNew = false)
        {
            _letter = letter;
            _saveNew = saveNew;
            _envelopePropt = false;
        }

        /// <summary>
        /// Lets the user change the letter's name and description; on OK it stores the letter at
        /// once with the flag true, as SaveMergedLetter does for an existing letter, and returns
        /// true, while cancel changes nothing and returns false.
        /// </summary>
        public bool EditLetterDetails()
        {
            using (var form = new MergeSaveAs(_letter.DisplayName, _letter.Description, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _letter.DisplayName = form.DisplayName;
                    _letter.Description = form.Description;
                    ProxyManager.ReportingServiceProxy.SaveMergedLetter(_letter, true);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Opens the template in the rich-edit form, loading its RTF from the service first if none
        /// is cached. In edit mode the form is modal and the result is the edited RTF on OK, or the
        /// original template RTF otherwise; in merge mode the form stays open non-modally, the
        /// result is empty, and output is handled by OnPrint and OnSave.
        /// </summary>
        public string RunMergeInIMS(bool hideMergeTab = false)
        {
            string str = "";
            if (_templateData != null)
            {
                if (String.IsNullOrEmpty(_templateData.RtfContent))
                    _templateData.RtfContent = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(_templateData.UID);

                str = _templateData.RtfContent;

                // _rtfList goes by reference so the form's output lands where EditedRTF and the
                // handlers read it.
                _imsForm = new Forms.MergeIMS(_templateData, _dataSource, ref this._rtfList, _editTemplate);
                // DatasetCode may be unset here; the form then gets a null code.
                _imsForm.DatasetCode = DatasetCode == null ? null : DatasetCode.Code;
                _imsForm.OnPrintDocument = OnPrint;
                _imsForm.OnSave = OnSave;
                _imsForm.OnOpen = OnOpen;
                _imsForm.OnClose = OnClose;
                _imsForm.EditTemplate = _editTemplate;

                _imsForm.SetupRichEdit();
                _imsForm.OpenMerge(hideMergeTab);
                if (_editTemplate)
                {
                    if (_imsForm.ShowDialog(false) == DialogResult.OK)
                    {
                        str = EditedRTF;
                    }
                }
                else
                {
                    str = "";
                    _imsForm.Show();
                }
            }

            return str;
        }

        /// <summary>
        /// Merges without keeping the form: it sets up, opens and runs the merge in a form disposed
        /// at the end, then returns the first merged RTF, or "Error" if none came out; with no
        /// template it returns empty. DatasetCode must be set, since its Code is read without a
        /// null check.
        /// </summary>
        public string RunBlindMergeInIMS()
        {
            string str = "";
            if (_templateData != null)
            {
                if (String.IsNullOrEmpty(_templateData.RtfContent))
                    _templateData.RtfContent = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(_templateData.UID);

                str = _templateData.RtfContent;

                using (_imsForm = new Forms.MergeIMS(_templateData, _dataSource, ref this._rtfList, false))
                {
                    _imsForm.DatasetCode = DatasetCode.Code;
                    _imsForm.OnPrintDocument = OnPrint;
                    _imsForm.OnSave = OnSave;
                    _imsForm.OnOpen = OnOpen;
                    _imsForm.OnClose = OnClose;
                    _imsForm.EditTemplate = false; // We always turn this off as we do not need any editing controls enabled.

                    _imsForm.SetupRichEdit();
                    _imsForm.OpenMerge();
                    _imsForm.RunMerge();
                }

                // Read after the form is disposed, because the output lives in _rtfList rather
                // than in the form.
                str = EditedRTF;
            }

            return str;
        }

        /// <summary>
        /// Merges the records in ds one at a time against the template in the open form's editor
        /// and saves each as its own merged letter called name. It needs _imsForm open with the
        /// template and _entityUIDs filled. It returns an empty string on success and null if any
        /// step throws, after reporting the error; letters saved before the failure stay stored.
        /// </summary>
        public string RunBlindMergeInIMS(List<object> ds, string name, string description, bool locked)
        {
            string resultRTF = "";
            
            // The body runs on the main window's thread because it reads and changes the open
            // form's editor; resultRTF is assigned from inside the delegate.
            Common.Methods.InvokeMethod(new MethodInvoker(delegate ()
            {
                try
                {
                    _rtfList.Clear();
                    string RTFString = string.Empty;
                    byte[] content = null;
                    // Field codes must show, not merged values, so that the editor's RTF is the
                    // template itself; the setting is put back after the loop.
                    bool viewMergedData = _imsForm.REC.Options.MailMerge.ViewMergedData;
                    _imsForm.REC.Options.MailMerge.ViewMergedData = false;
                    if (!string.IsNullOrEmpty(_imsForm.REC.Document.RtfText))
                    {
                        // A three-character text containing "not" counts as no usable RTF, so the
                        // Word document stored for the template is loaded instead, as when the
                        // editor is empty.
                        if (_imsForm.REC.Document.RtfText.Length == 3 && _imsForm.REC.Document.RtfText.ToLower().Contains("not"))
                        {
                            content = ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate(_templateData.UID);
                        }
                        else
                        {
                            RTFString = _imsForm.REC.Document.RtfText;
                        }
                    }
                    else
                    {

                        content = ProxyManager.ReportingServiceProxy.GetWordDocFromTemplate(_templateData.UID);
                    }
                    // i is the position of item within the constructor's records (ds is a run of
                    // them, such as a printed range) and is used as the index into _entityUIDs;
                    // each pass merges exactly one record and saves it before the next one starts.
                    int i = _dataSource.IndexOf(ds.FirstOrDefault());
                    foreach (var item in ds)
                    {
                        // Each record gets fresh servers: server holds the template bound to this
                        // one record, and newDocument receives the merged result.
                        using (RichEditDocumentServer server = new RichEditDocumentServer())
                        {
                            using (DevExpress.XtraRichEdit.RichEditDocumentServer newDocument = new DevExpress.XtraRichEdit.RichEditDocumentServer())
                            {
                                // A one-item data source makes the merge produce exactly one
                                // record's letter.
                                server.Options.MailMerge.DataSource = new List<object> { item };
                                server.Options.MailMerge.ViewMergedData = true;
                                if (!string.IsNullOrEmpty(RTFString))
                                {
                                    server.Document.RtfText = _imsForm.REC.Document.RtfText;
                                }
                                else if (content != null)
                                {
                                    using (MemoryStream stream = new MemoryStream(content))
                                    {
                                        server.LoadDocument(stream, DocumentFormat.OpenXml);

                                    }
                                }

                                // A template with no text is not merged, which leaves _rtfList
                                // empty, so SaveMergedRTF saves nothing for this record.
                                if (!string.IsNullOrEmpty(server.Document.Text))
                                {
                                    // Fields are refreshed so the merge fields read the bound
                                    // record before the merge copies them.
                                    server.Document.Fields.Update();
                                    DevExpress.XtraRichEdit.API.Native.MailMergeOptions options = newDocument.CreateMailMergeOptions();
                                    options.MergeMode = DevExpress.XtraRichEdit.API.Native.MergeMode.NewSection;

                                    server.Document.MailMerge(options, newDocument.Document);
                                    RemoveBlankLines(newDocument.Document, newDocument);


                                    _rtfList.Add(newDocument.Document.RtfText);
                                    newDocument.Document.CreateRange(0, newDocument.Document.Length);
                                }
                            }
                        }

                        // SaveMergedRTF takes the record index as end, so i selects the entity in
                        // _entityUIDs.
                        Action<bool, int, int, string, string> saveAction = (islocked, start, end, displayname, descript) =>
                        {
                            SaveMergedRTF(islocked, start, end, displayname, descript);
                        };
                        saveAction(locked, 0, i, name, description);
                        // Cleared so the next record's output is again at index 0, where
                        // SaveMergedRTF reads it.
                        _rtfList.Clear();
                        i++;
                    }
                    // The editor shows again what it showed before (the current record merged, as
                    // Send To takes it).
                    _imsForm.REC.Options.MailMerge.ViewMergedData = viewMergedData;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                    MessageBox.Show("Error saving merged letters.");
                    resultRTF = null;
                }
            }), SystemGlobals.MainForm);

            // resultRTF is null when a record failed to merge or save, and empty otherwise.
            return resultRTF;
        }


        /// <summary>
        /// Stores the first entry of _rtfList as a new merged letter for the entity at position end
        /// in _entityUIDs, logs a "C" activity for it, and also a "PRINT" activity when the letter
        /// is locked. The letter is locked if locked is true or the open form asks to lock letters,
        /// and it gets a new UID, the current user and the template. With an empty _rtfList nothing
        /// happens; an end past the entity list throws. Example: end 3 stores the letter against
        /// the fourth entity.
        /// </summary>
        public void SaveMergedRTF(bool locked, int start, int end, string name, string descript)
        {
            if (_rtfList.Any())
            {
                int count = 0;
                int index = end;
                int j = index;
                int counter = _entityUIDs.Count();
                // _letter is replaced, so after a range merge it refers to the last record's
                // letter.
                _letter = new MergedLetter();
                _letter.DateRan = DateTime.Now;
                _letter.DisplayName = name;
                _letter.EntityUID = _entityUIDs[index];
                _letter.Locked = locked;
                if (_imsForm != null && _imsForm.LockLetter)
                {
                    _letter.Locked = true;
                }
                _letter.RTF = _rtfList[count];
                count++;
                _letter.UserUID = SystemGlobals.User.UID;
                _letter.UID = Guid.NewGuid();
                _letter.TemplateUID = _templateData.UID;
                _letter.Description = descript;



                // Saved with the flag false, the value SaveMergedLetter also uses for a new copy.
                ProxyManager.ReportingServiceProxy.SaveMergedLetter(_letter, false);

                ProxyManager.ThinDataServiceProxy.AddActivity(_letter.EntityUID.Value, SystemGlobals.User.UID,
              "LTTR", "C", _letter.UID, _letter.UID, _letter.DisplayName);

                if (_letter.Locked)
                {
                    ProxyManager.ThinDataServiceProxy.AddActivity(_letter.EntityUID.Value, SystemGlobals.User.UID,
                  "LTTR", "PRINT", _letter.UID, _letter.UID, _letter.DisplayName);
                }
            }

        }

        /// <summary>
        /// Deletes, in place, paragraphs that have content beyond the paragraph mark yet read as
        /// whitespace, such as lines made of merge fields that came out empty; paragraphs holding
        /// an image stay. It walks from the last paragraph back so a deletion never shifts the
        /// index of a paragraph still to be checked. The caller passes one server together with
        /// that server's own document, so reading through server and deleting through newDocument
        /// act on the same paragraphs.
        /// </summary>
        private void RemoveBlankLines(DevExpress.XtraRichEdit.API.Native.Document newDocument, RichEditDocumentServer server)
        {
            // Remove any empty paragraphs/paragraphs with empty merge fields
            for (var i = server.Document.Paragraphs.Count - 1; i >= 0; i--)
            {
                var paragraphBodyText = server.Document.GetText(server.Document.Paragraphs[i].Range);

                // Length 1 is the paragraph mark alone, so a truly empty paragraph is kept; only
                // paragraphs with more content that reads as whitespace are examined.
                if (server.Document.Paragraphs[i].Range.Length != 1 && string.IsNullOrWhiteSpace(paragraphBodyText))
                {
                    var paragraphText = server.Document.GetWordMLText(server.Document.Paragraphs[i].Range);

                    // A blank paragraph carrying the UserSignature field with the \d switch is not
                    // deleted; that switch is instead stripped from the field in the whole
                    // document's RTF, with merged-data view turned off around the rewrite.
                    if (paragraphText.Contains("UserSignature }\"\\d"))
                    {
                        server.Options.MailMerge.ViewMergedData = false;
                        newDocument.RtfText = newDocument.RtfText.Replace("UserSignature \\}\"\\\\d}}", "UserSignature \\}\"}}");
                        server.Options.MailMerge.ViewMergedData = true;
                    }
                    else
                    {
                        if (!paragraphText.Contains("imagedata"))
                        {
                            newDocument.Delete(newDocument.Paragraphs[i].Range);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Merges the chosen envelope template with the same records in a separate form and prints
        /// it, leaving _imsForm untouched; the form shares _rtfList by reference and is disposed
        /// once printing returns. It runs only when this manager has a template of its own, and it
        /// needs DatasetCode set.
        /// </summary>
        private void RunBlindMergeInIMSEnvelope(Entities.Merge.MergeTemplateView tempalte)
        {
            if (_templateData != null)
            {
                using (MergeIMS envelopeForm = new Forms.MergeIMS(tempalte, _dataSource, ref this._rtfList, false))
                {
                    envelopeForm.DatasetCode = DatasetCode.Code;
                    envelopeForm.OnPrintDocument = OnPrint;
                    envelopeForm.OnSave = OnSave;
                    envelopeForm.OnOpen = OnOpen;
                    envelopeForm.OnClose = OnClose;
                    envelopeForm.EditTemplate = false; // We always turn this off as we do not need any editing controls enabled.

                    envelopeForm.SetupRichEdit();
                    envelopeForm.OpenMerge();
                    envelopeForm.RunMerge();
                    envelopeForm.Print();

                }
            }
        }

        /// <summary>
        /// Opens the stored letter in a non-modal form and returns an empty string; saving and
        /// printing are then handled by OnSave and OnPrint. With saveNew the letter object is first
        /// turned into an unlocked copy named "New Document" with a new UID and the current user.
        /// </summary>
        public string ViewLetter()
        {
            string str = "";
            if (_letter != null)
            {
                if (_saveNew)
                {
                    _letter.UID = Guid.NewGuid();
                    _letter.DisplayName = "New Document";
                    _letter.Locked = false;
                    _letter.UserUID = SystemGlobals.User.UID;
                }

                _imsForm = new Forms.MergeIMS(_letter, _saveNew);
                _imsForm.DatasetCode = DatasetCode == null ? null : DatasetCode.Code;
                _imsForm.OnPrintDocument = OnPrint;
                _imsForm.OnSave = OnSave;
                _imsForm.OnOpen = OnOpen;
                _imsForm.OnClose = OnClose;

                _imsForm.SetupRichEdit();
                _imsForm.OpenMerge();
                str = "";
                _imsForm.Show();
            }

            return str;
        }

        /// <summary>
        /// Runs the Word merge on a new background thread and returns at once. The thread opens the
        /// document in Word, polls every 50 ms until the Word session ends, saves, detaches the
        /// handlers and deletes the working files; any exception is shown in message boxes from
        /// that thread. Callers get the output only through _rtfList and the handlers.
        /// </summary>
        public void RunMergeInWord()
        {
            Thread _Thread = new Thread(delegate ()
            {
                try
                {
                    _word = new WordMerge(_templateData, _dataSource, ref this._rtfList);
                    _word.OnPrintDocument = OnPrint;
                    _word.OnSave = OnSave;
                    _word.OnOpen = OnOpen;
                    _word.OnClose = OnClose;
                    _word.Editing = _editTemplate;

                    _word.Open();

                    while (_word.IsRunning)
                        System.Threading.Thread.Sleep(50);

                    _word.Save();

                    _word.OnSave -= OnSave;
                    _word.OnOpen -= OnOpen;
                    _word.OnClose -= OnClose;

                    _word.CleanEvents();
                    _word.CleanUpFiles();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error processing Word document.");
                    MessageBox.Show(ex.ToString());
                }
            });

            _Thread.Start();
        }

        /// <summary>
        /// Runs the blind Word merge on the calling thread, saves, detaches the handlers, deletes
        /// the working files and returns the first result through EditedRTF. With no template it
        /// returns empty; if anything throws it also returns empty and still deletes the working
        /// files.
        /// </summary>
        public string RunBlindMergeInWord()
        {
            string str = "";
            if (_templateData != null)
            {
                try
                {
                    if (String.IsNullOrEmpty(_templateData.RtfContent))
                        _templateData.RtfContent = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(_templateData.UID);

                    str = _templateData.RtfContent;

                    _word = new WordMerge(_templateData, _dataSource, ref this._rtfList);
                    _word.OnPrintDocument = OnPrint;
                    _word.OnSave = OnSave;
                    _word.OnOpen = OnOpen;
                    _word.OnClose = OnClose;
                    _word.Editing = _editTemplate;

                    _word.RunBlindMerge(false);
                    _word.Save();

                    _word.OnSave -= OnSave;
                    _word.OnOpen -= OnOpen;
                    _word.OnClose -= OnClose;

                    _word.CleanEvents();
                    _word.CleanUpFiles();
                    str = EditedRTF;
                }
                catch (Exception)
                {
                    str = "";
                    _word?.CleanUpFiles();
                }
            }

            return str;
        }

        /// <summary>
        /// Envelope counterpart of RunBlindMergeInWord: it merges the chosen template with the flag
        /// true and, unlike that method, skips Save; errors are swallowed after the working files
        /// are deleted. It also leaves _word set to this session.
        /// </summary>
        private void RunBlindMergeInWordEnvelope(Entities.Merge.MergeTemplateView template)
        {
            if (_templateData != null)
            {
                try
                {
                    _word = new WordMerge(template, _dataSource, ref this._rtfList);
                    _word.OnPrintDocument = OnPrint;
                    _word.OnSave = OnSave;
                    _word.OnOpen = OnOpen;
                    _word.OnClose = OnClose;
                    _word.Editing = _editTemplate;

                    _word.RunBlindMerge(true);

                    _word.OnSave -= OnSave;
                    _word.OnOpen -= OnOpen;
                    _word.OnClose -= OnClose;

                    _word.CleanEvents();
                    _word.CleanUpFiles();
                }
                catch (Exception)
                {
                    _word?.CleanUpFiles();
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Asks for a letter name and description, starting from the template's, then merges
        /// records from min up to but not including max, or the single record min when both are
        /// equal, saving one letter per record. Example: min 2 and max 5 merge records 2, 3 and 4,
        /// while min 2 and max 2 merge record 2 only, and the defaults merge the first record. It
        /// returns false when the merge failed, or when the dialog is cancelled, after SetWaterMark
        /// is called on the form.
        /// </summary>
        private bool CreateMergedLetter(bool locked, int min = 0, int max = 0)
        {
            bool saved = true;

            string dn = _templateData.DisplayName;
            string desc = _templateData.Description;

            using (MergeSaveAs saveForm = new MergeSaveAs(_templateData.DisplayName, _templateData.Description, false))
            {
                if (saveForm.ShowDialog() == DialogResult.OK)
                {
                    if (_imsForm != null) _imsForm.DisableControls(false);

                    dn = saveForm.DisplayName;
                    desc = saveForm.Description;
                    List<object> tempDataSource = null;
                    if (min == max)
                    {
                        tempDataSource = _dataSource.GetRange(min, 1);
                    }
                    else
                    {
                        tempDataSource = _dataSource.GetRange(min, max - min);
                    }
                    // The merge runs on its own STA thread, which the rich-edit server needs; the
                    // caller waits until every record has been saved, and a record that fails leaves
                    // the letters reported unsaved.
                    Thread thread = new Thread(() => saved = RunBlindMergeInIMS(tempDataSource, dn, desc, locked) != null);
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    // The merge runs its work on the main window's thread, so that thread keeps
                    // handling messages while it waits.
                    while (!thread.Join(50)) Application.DoEvents();
                }
                else
                {
                    saved = false;
                    _imsForm?.SetWaterMark();
                }
            }

            return saved;
        }

        /// <summary>
        /// Saves the viewed letter with the given RTF unless the letter is already locked. In
        /// new-copy mode it asks for a name and description, keeps the current ones on cancel and
        /// still saves, and assigns a fresh UID every time, so each save in this mode goes out
        /// under a new UID. The letter is locked when locked is true or the form asks for it; an
        /// existing letter is saved with the flag true and gets an "M" activity, plus a "PRINT" one
        /// when locked. Listeners are then told through MergeLetterUpdated.
        /// </summary>
        private void SaveMergedLetter(string rtf, bool locked)
        {
            // If the letter is locked then we do not save
            if (!_letter.Locked)
            {
                if (_saveNew)
                {
                    using (MergeSaveAs saveForm = new MergeSaveAs(_letter.DisplayName, _letter.Description, false))
                    {
                        if (saveForm.ShowDialog() == DialogResult.OK)
                        {
                            _letter.DateRan = DateTime.Now;
                            _letter.DisplayName = saveForm.DisplayName;
                            _letter.Description = saveForm.Description;
                        }
                    }

                    _letter.UID = Guid.NewGuid();
                }
                _letter.Locked = locked;
                if (_imsForm != null && _imsForm.LockLetter)
                {
                    _letter.Locked = true;
                }
                _letter.RTF = rtf;

                ProxyManager.ReportingServiceProxy.SaveMergedLetter(_letter, !_saveNew);

                if (!_saveNew)
                {
                    ProxyManager.ThinDataServiceProxy.AddActivity(_letter.EntityUID.Value, SystemGlobals.User.UID,
                    "LTTR", "M", _letter.UID, _letter.UID, _letter.DisplayName);
                }

                if (!_saveNew & locked)
                {
                    ProxyManager.ThinDataServiceProxy.AddActivity(_letter.EntityUID.Value, SystemGlobals.User.UID,
                   "LTTR", "PRINT", _letter.UID, _letter.UID, _letter.DisplayName);
                }

                MergeLetterUpdated?.Invoke(_letter);
            }
        }

        /// <summary>
        /// Builds ReturnTemplate from the template's metadata with rtf as content and no Word
        /// document; nothing is stored here, callers read the result through ReturnTemplate.
        /// </summary>
        private void SaveTemplateRTF(string rtf)
        {
            ReturnTemplate = new Entities.Merge.MergeTemplate();

            ReturnTemplate.DataCategoryUID = _templateData.DataCategoryUID;
            ReturnTemplate.Description = _templateData.Description;
            ReturnTemplate.DisplayName = _templateData.DisplayName;
            ReturnTemplate.Hidden = _templateData.Hidden;
            ReturnTemplate.MergeTemplateCategoryUID = _templateData.MergeTemplateCategoryUID;
            ReturnTemplate.RTF = rtf;
            ReturnTemplate.Sections = _templateData.Sections;
            ReturnTemplate.UID = _templateData.UID;
            ReturnTemplate.WordDocument = null;
        }

        /// <summary>
        /// Same as SaveTemplateRTF but for a Word template: the file at path is read into
        /// WordDocument and RTF is left empty. The file is read first, so a missing or unreadable
        /// file throws before ReturnTemplate is replaced.
        /// </summary>
        private void SaveTemplateWord(string path)
        {
            byte[] temp = File.ReadAllBytes(path);
            
            ReturnTemplate = new Entities.Merge.MergeTemplate();

            ReturnTemplate.DataCategoryUID = _templateData.DataCategoryUID;
            ReturnTemplate.Description = _templateData.Description;
            ReturnTemplate.DisplayName = _templateData.DisplayName;
            ReturnTemplate.Hidden = _templateData.Hidden;
            ReturnTemplate.MergeTemplateCategoryUID = _templateData.MergeTemplateCategoryUID;
            ReturnTemplate.RTF = "";
            ReturnTemplate.Sections = _templateData.Sections;
            ReturnTemplate.UID = _templateData.UID;

            ReturnTemplate.WordDocument = temp;
        }

        #endregion Private Methods

        #region Event Methods

        /// <summary>
        /// Print handler for the forms. In template editing it does nothing, and once a Word merge
        /// has run it returns at once. With merge output, the printed record range is saved as
        /// locked letters, then the last letter gets a print activity, an envelope may be offered
        /// and the form is marked saved. Without output, a viewed letter is saved locked from the
        /// form's first RTF, after an envelope offer when one applies.
        /// </summary>
        private void OnPrint(object sender, EventArgs e)
        {
            if (!_editTemplate)
            {
                if (_word != null)
                    return;

                // Empty output leads to the stored-letter path, which acts only when both a letter
                // and a form exist.
                if (_rtfList.Count > 0)
                {
                    // The record range is the one the merge form printed; CreateMergedLetter
                    // treats its last index as exclusive, so the printed last record is passed past.
                    if (CreateMergedLetter(true, _imsForm.PrintedFirstRecord, _imsForm.PrintedLastRecord + 1))
                    {
                        // _letter is the letter SaveMergedRTF saved last, so only that one gets
                        // this extra entry.
                        if (_letter != null && _word == null)
                        {
                            // Log event of doc print
                            ProxyManager.ThinDataServiceProxy.AddActivity(_letter.EntityUID.Value, SystemGlobals.User.UID,
                                "LTTR", "PRINT", _letter.UID, _letter.UID, _letter.DisplayName);
                        }

                        if (_envelopePropt)
                        {
                            // EnvelopePrompt shows dialogs and forms, so it is run on the main
                            // window's thread.
                            Common.Methods.InvokeMethod(new MethodInvoker(delegate ()
                            {
                                EnvelopePrompt();
                            }), SystemGlobals.MainForm);
                        }

                        if (_imsForm != null)
                        {
                            _imsForm.UpdateSaved();
                        }
                    }
                }
                else
                {
                    if (_letter != null && _imsForm != null)
                    {
                        if (_envelopePropt)
                        {
                            EnvelopePrompt();
                        }

                        SaveMergedLetter(_imsForm.RtfList[0], true);
                    }
                }
            }
        }

        /// <summary>
        /// Asks whether to print an envelope; on yes, lets the user pick an envelope template for
        /// the dataset's section and merges it with the same records in Word or in the rich-edit
        /// form, as chosen in the picker. Answering no or cancelling the picker does nothing.
        /// DatasetCode must be set.
        /// </summary>
        private void EnvelopePrompt()
        {
            if (MessageBox.Show("Would you like to print an envelope for this document?",
                   "Print Envelope?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Entities.Merge.MergeTemplateView template = null;
                bool UseWord = false;

                using (var dataset = new Reports.Merge.Forms.MergeTemplateSelectionForm())
                {
                    dataset.SetupForm(DatasetCode.SectionCode, "LTTR");

                    if (dataset.ShowDialog() == DialogResult.OK)
                    {
                        template = dataset.MergeTemplateView;
                        UseWord = dataset.UseWord;
                    }
                }

                if (_dataSource != null && template != null)
                {
                    if (UseWord)
                    {
                        RunBlindMergeInWordEnvelope(template);
                    }
                    else
                    {
                        RunBlindMergeInIMSEnvelope(template);
                    }
                }
            }
        }

        /// <summary>
        /// Save handler for the forms. In template editing it builds ReturnTemplate from the Word
        /// file when the template is a Word document with no RTF and a Word session exists, and
        /// otherwise from the first edited RTF. In merge mode, with merge output and the form not
        /// editing, every record is saved as an unlocked letter through CreateMergedLetter;
        /// otherwise a viewed letter is saved with its current lock and the form is marked saved.
        /// </summary>
        private void OnSave(object sender, EventArgs e)
        {
            if (_editTemplate)
            {
                // Make sure the RTF content is up to date
                if (String.IsNullOrEmpty(_templateData.RtfContent))
                    _templateData.RtfContent = ProxyManager.ReportingServiceProxy.GetRtfContentFromTemplate(_templateData.UID);

                if (_templateData.IsWordDoc && string.IsNullOrEmpty(_templateData.RtfContent) && _word != null)
                {
                    SaveTemplateWord(_word.FilePath);
                }
                else
                {
                    SaveTemplateRTF(_rtfList[0]);
                } 
            }
            else
            {
                if (_imsForm != null && !_imsForm.Editing && _rtfList.Count > 0)
                {
                    CreateMergedLetter(false, 0, _dataSource.Count);
                }
                else
                {
                    if (_letter != null && _imsForm != null)
                    {
                        SaveMergedLetter(_imsForm.RtfList[0], _letter.Locked);

                        _imsForm.UpdateSaved();
                    }
                }
            }
        }

        #endregion Event Methods
    }
}
