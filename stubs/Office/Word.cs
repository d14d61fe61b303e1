// Stand-in for Microsoft Office interop (Word): Word as a host program; documents open from and save to their files, shown in Word's windows until Word quits, and a mail merge fills the document from its data source file (the HTML table a grid export writes).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;

namespace Microsoft.Office.Interop.Word
{
    public enum WdMailMergeDestination { wdSendToNewDocument = 0, wdSendToPrinter = 1, wdSendToEmail = 2, wdSendToFax = 3 }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatRTF = 6, wdFormatText = 2, wdFormatXMLDocument = 12, wdFormatDocumentDefault = 16 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdPromptToSaveChanges = -2, wdSaveChanges = -1 }
    public enum WdOriginalFormat { wdWordDocument = 0, wdOriginalDocumentFormat = 1, wdPromptUser = 2 }

    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforePrintEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_MailMergeBeforeMergeEventHandler(Document Doc, int StartRecord, int EndRecord, ref bool Cancel);
    public delegate void ApplicationEvents4_MailMergeAfterMergeEventHandler(Document Doc, Document DocResult);

    /// <summary>Word: its open documents; shown, each document has its window, and Word quits when it is told to or its last window closes.</summary>
    public class Application
    {
        private bool _visible;
        private Control _thread;
        private bool _ended;

        public Application()
        {
            Documents = new Documents(this);
        }

        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event ApplicationEvents4_DocumentBeforePrintEventHandler DocumentBeforePrint;
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_MailMergeBeforeMergeEventHandler MailMergeBeforeMerge;
        public event ApplicationEvents4_MailMergeAfterMergeEventHandler MailMergeAfterMerge;

        /// <summary>The open documents; null once Word has quit.</summary>
        public Documents Documents { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (value && Documents != null)
                    Documents.Items.ForEach(d => d.ShowWindow());
            }
        }

        /// <summary>
        /// The three arguments are ignored in this stub, so open documents close without being
        /// saved, whereas Word's Quit saves, discards or prompts for changed documents as
        /// SaveChanges says.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => Quit();

        public void Quit()
        {
            List<Document> open = Documents?.Items ?? new List<Document>();
            Documents = null;
            open.ForEach(d => d.CloseWindow());
            // Word's windows closed, its thread ends.
            _thread?.BeginInvoke(new Action(() => _ended = true));
        }

        /// <summary>Runs on Word's own thread (a program of its own, whatever thread drives Word), started when Word first shows a window.</summary>
        internal void OnWordThread(Action action)
        {
            lock (this)
            {
                if (_thread == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(() =>
                    {
                        Control control = new Control();
                        IntPtr handle = control.Handle;
                        _thread = control;
                        ready.Set();
                        while (!_ended)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            Thread.Sleep(10);
                        }
                        control.Dispose();
                    }) { IsBackground = true, Name = "Word" };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            }
            _thread.BeginInvoke(action);
        }

        internal void Closed(Document document)
        {
            Documents?.Items.Remove(document);
            if (_visible && Documents != null && Documents.Count == 0)
                Quit();
        }

        internal bool RaiseBeforeSave(Document document, bool saveAsUI)
        {
            bool cancel = false;
            DocumentBeforeSave?.Invoke(document, ref saveAsUI, ref cancel);
            return !cancel;
        }

        internal bool RaiseBeforePrint(Document document)
        {
            bool cancel = false;
            DocumentBeforePrint?.Invoke(document, ref cancel);
            return !cancel;
        }

        internal void RaiseBeforeClose(Document document)
        {
            bool cancel = false;
            DocumentBeforeClose?.Invoke(document, ref cancel);
        }

        internal bool RaiseBeforeMerge(Document document, int first, int last)
        {
            bool cancel = false;
            MailMergeBeforeMerge?.Invoke(document, first, last, ref cancel);
            return !cancel;
        }

        internal void RaiseAfterMerge(Document document, Document result) => MailMergeAfterMerge?.Invoke(document, result);
    }

    public class Documents
    {
        private readonly Application _application;
        internal readonly List<Document> Items = new List<Document>();

        internal Documents(Application application) { _application = application; }

        public int Count => Items.Count;

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument,
            ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format,
            ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Only FileName is used in this stub; ReadOnly, Visible, the passwords, Format and the
            // other arguments that Word's Open honours are ignored.
            return Open(FileName as string);
        }

        public Document Open(string fileName)
        {
            Document document = new Document(_application, Path.GetFullPath(fileName));
            document.Server.LoadDocument(fileName);
            return Add(document);
        }

        internal Document Add(Document document)
        {
            Items.Add(document);
            if (_application.Visible)
                document.ShowWindow();
            return document;
        }
    }

    /// <summary>A document: its content and the file it came from.</summary>
    public class Document
    {
        internal readonly RichEditDocumentServer Server = new RichEditDocumentServer();
        private readonly Application _application;
        private DocumentWindow _window;

        internal Document(Application application, string fullName)
        {
            _application = application;
            FullName = fullName;
            MailMerge = new MailMerge(application, this);
        }

        public string FullName { get; private set; }
        public MailMerge MailMerge { get; }
        public bool Saved { get; set; } = true;

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles,
            ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // Only FileName and FileFormat are used here; the other options that Word's SaveAs
            // applies are ignored. Every format but RTF and plain text, wdFormatDocument included,
            // is written as OpenXml, whereas Word writes wdFormatDocument in its binary .doc
            // format.
            SaveAs((string)FileName, FileFormat is WdSaveFormat format ? format : WdSaveFormat.wdFormatXMLDocument);
        }

        public void SaveAs(string fileName, WdSaveFormat format)
        {
            Server.SaveDocument(fileName, format == WdSaveFormat.wdFormatRTF ? DocumentFormat.Rtf : format == WdSaveFormat.wdFormatText ? DocumentFormat.PlainText : DocumentFormat.OpenXml);
            FullName = Path.GetFullPath(fileName);
            Saved = true;
        }

        /// <summary>Saves to its file (the save events may cancel it).</summary>
        public void Save()
        {
            // A document that has never had a file name is not saved in this stub; Word's Save
            // shows the Save As dialog for it.
            if (_application.RaiseBeforeSave(this, FullName == null) && FullName != null)
                SaveAs(FullName, Path.GetExtension(FullName).ToLowerInvariant() == ".rtf" ? WdSaveFormat.wdFormatRTF : WdSaveFormat.wdFormatXMLDocument);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // Cancel set by a DocumentBeforeClose handler is ignored in this stub, which closes
            // the document anyway; Word keeps the document open.
            _application.RaiseBeforeClose(this);
            // Only wdSaveChanges saves here; with wdPromptToSaveChanges or no value this stub
            // closes without asking, where Word prompts for a changed document.
            if (SaveChanges is WdSaveOptions options && options == WdSaveOptions.wdSaveChanges)
                Save();
            CloseWindow();
            _application.Closed(this);
        }

        /// <summary>Saves under a name the user gives (the save events may cancel it).</summary>
        internal void SaveAsAsked()
        {
            if (!_application.RaiseBeforeSave(this, true))
                return;
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Word Documents (*.docx)|*.docx|Rich Text Format (*.rtf)|*.rtf" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    SaveAs(dialog.FileName, dialog.FilterIndex == 2 ? WdSaveFormat.wdFormatRTF : WdSaveFormat.wdFormatXMLDocument);
        }

        internal void Print()
        {
            if (_application.RaiseBeforePrint(this))
                using (RichEditControl printed = new RichEditControl { RtfText = Server.RtfText })
                    printed.ShowPrintDialog();
        }

        internal void ShowWindow() => _application.OnWordThread(() => (_window = _window ?? new DocumentWindow(this)).Show());

        internal void CloseWindow() => _application.OnWordThread(() =>
        {
            DocumentWindow window = _window;
            _window = null;
            window?.Close();
        });

        /// <summary>The user closed the window: the document closes without saving.</summary>
        internal void WindowClosed()
        {
            if (_window == null)
                return;
            _window = null;
            object doNotSave = WdSaveOptions.wdDoNotSaveChanges, missing = null;
            Close(ref doNotSave, ref missing, ref missing);
        }
    }

    /// <summary>Word's window of a document: its text to edit, File (Save, Save As, Print, Close) and Mailings (Finish &amp; Merge).</summary>
    internal class DocumentWindow : Form
    {
        private readonly Document _document;
        private readonly RichEditControl _editor = new RichEditControl { Dock = DockStyle.Fill };

        internal DocumentWindow(Document document)
        {
            _document = document;
            Text = (document.FullName == null ? "Document" : Path.GetFileName(document.FullName)) + " - Word";
            Size = new Size(800, 600);
            _editor.RtfText = document.Server.RtfText;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File"), mailings = new ToolStripMenuItem("&Mailings");
            file.DropDownItems.Add("&Save", null, (s, e) => { Keep(); if (_document.FullName == null) _document.SaveAsAsked(); else _document.Save(); });
            file.DropDownItems.Add("Save &As...", null, (s, e) => { Keep(); _document.SaveAsAsked(); });
            file.DropDownItems.Add("&Print", null, (s, e) => { Keep(); _document.Print(); });
            file.DropDownItems.Add("&Close", null, (s, e) => Close());
            mailings.DropDownItems.Add("&Edit Individual Documents", null, (s, e) => Merge(WdMailMergeDestination.wdSendToNewDocument));
            mailings.DropDownItems.Add("&Print Documents", null, (s, e) => Merge(WdMailMergeDestination.wdSendToPrinter));
            menu.Items.AddRange(new ToolStripItem[] { file, mailings });
            Controls.Add(_editor);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        /// <summary>The edited text becomes the document's.</summary>
        private void Keep()
        {
            if (_editor.Modified)
                _document.Server.RtfText = _editor.RtfText;
            _editor.Modified = false;
        }

        private void Merge(WdMailMergeDestination destination)
        {
            Keep();
            object pause = false;
            _document.MailMerge.Destination = destination;
            _document.MailMerge.Execute(ref pause);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            _document.WindowClosed();
        }
    }

    public class MailMergeDataSource
    {
        public int FirstRecord { get; set; } = 1;
        public int LastRecord { get; set; } = -16;
        public string Name { get; internal set; }
    }

    /// <summary>The document's mail merge: the data source file, the records and where the result goes.</summary>
    public class MailMerge
    {
        private readonly Application _application;
        private readonly Document _document;

        internal MailMerge(Application application, Document document)
        {
            _application = application;
            _document = document;
        }

        public WdMailMergeDestination Destination { get; set; }
        /// <summary>
        /// SuppressBlankLines is only stored, and the merge here never reads it, unlike Word, which
        /// drops empty merged lines when it is true.
        /// </summary>
        public bool SuppressBlankLines { get; set; }
        public MailMergeDataSource DataSource { get; } = new MailMergeDataSource();

        public void OpenDataSource(string Name, ref object Format, ref object ConfirmConversions, ref object ReadOnly, ref object LinkToSource,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Connection, ref object SQLStatement, ref object SQLStatement1, ref object OpenExclusive, ref object SubType)
        {
            // Only Name is used in this stub: Connection, SQLStatement and the other arguments are
            // ignored, and the file is later read only as an HTML table, while Word applies the
            // connection and query and opens many data source formats.
            OpenDataSource(Name);
        }

        public void OpenDataSource(string name)
        {
            DataSource.Name = name;
        }

        /// <summary>Reads the data source file: the header row names the columns, each other row is a record.</summary>
        private DataTable ReadDataSource()
        {
            DataTable table = new DataTable();
            // A missing file gives an empty table, so the merge runs over no records, whereas
            // Word's OpenDataSource raises an error for a file it cannot open.
            if (DataSource.Name == null || !File.Exists(DataSource.Name))
                return table;
            string html = File.ReadAllText(DataSource.Name);
            bool header = true;
            foreach (Match row in Regex.Matches(html, @"<tr>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                List<string> cells = new List<string>();
                foreach (Match cell in Regex.Matches(row.Groups[1].Value, @"<t[hd]>(.*?)</t[hd]>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                    cells.Add(WebUtility.HtmlDecode(cell.Groups[1].Value));
                if (header)
                    cells.ForEach(c => table.Columns.Add(c));
                else
                    table.Rows.Add(cells.GetRange(0, Math.Min(cells.Count, table.Columns.Count)).ToArray());
                header = false;
            }
            return table;
        }

        /// <summary>Merges the records into a new document (or the printer: the merged document is printed).</summary>
        public void Execute(ref object Pause)
        {
            DataTable table = ReadDataSource();
            int first = Math.Max(1, DataSource.FirstRecord);
            int last = DataSource.LastRecord < 0 ? table.Rows.Count : Math.Min(DataSource.LastRecord, table.Rows.Count);
            if (!_application.RaiseBeforeMerge(_document, first, last))
                return;
            DevExpress.XtraRichEdit.API.Native.MailMergeOptions options = _document.Server.CreateMailMergeOptions();
            options.DataSource = table.DefaultView;
            options.FirstRecordIndex = first - 1;
            options.LastRecordIndex = last - 1;
            options.MergeMode = DevExpress.XtraRichEdit.API.Native.MergeMode.NewSection;
            Document result = new Document(_application, null);
            _document.Server.MailMerge(options, result.Server.Document);
            // wdSendToEmail and wdSendToFax fall through to a new document in this stub, whereas
            // Word sends the merged records as email or fax.
            if (Destination == WdMailMergeDestination.wdSendToPrinter)
            {
                result.Print();
                _application.RaiseAfterMerge(_document, null);
                return;
            }
            _application.Documents?.Add(result);
            _application.RaiseAfterMerge(_document, result);
        }
    }
}
