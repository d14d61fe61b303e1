// Stand-in for DevExpress: RichEditControl, a text box over the stand-in's document; fields show as «Name» (or the current record's values while merged data is viewed), services route the editor's commands.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Office.Services;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { PrintLayout, Draft, Simple }

    public interface IRichEditControl
    {
        Document Document { get; }

        /// <summary>The control that does the work (here the control itself).</summary>
        object InnerControl { get; }
    }

    public class MergeFieldName
    {
        public MergeFieldName(string name) : this(name, name) { }

        public MergeFieldName(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
        }

        public string Name { get; set; }
        public string DisplayName { get; set; }

        public override string ToString() => DisplayName;
    }

    public class CustomizeMergeFieldsEventArgs : EventArgs
    {
        public MergeFieldName[] MergeFieldsNames { get; set; }
    }

    public delegate void CustomizeMergeFieldsEventHandler(object sender, CustomizeMergeFieldsEventArgs e);

    public class MailMergeRecordStartedEventArgs : EventArgs
    {
        public MailMergeRecordStartedEventArgs(int recordIndex) { RecordIndex = recordIndex; }

        public int RecordIndex { get; }
    }

    public delegate void MailMergeRecordStartedEventHandler(object sender, MailMergeRecordStartedEventArgs e);

    public class MailMergeRecordFinishedEventArgs : EventArgs
    {
        public MailMergeRecordFinishedEventArgs(int recordIndex) { RecordIndex = recordIndex; }

        public int RecordIndex { get; }
    }

    public delegate void MailMergeRecordFinishedEventHandler(object sender, MailMergeRecordFinishedEventArgs e);

    public class HeaderFooterEditingEventArgs : EventArgs
    {
    }

    public delegate void HeaderFooterEditingEventHandler(object sender, HeaderFooterEditingEventArgs e);

    public partial class RichEditControl : Control, IRichEditControl, IMailMergeHost, ISupportInitialize, DevExpress.XtraPrinting.IPrintable
    {
        private readonly RichTextBox _box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, AcceptsTab = true };
        private readonly Document _document;
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private bool _showing;
        private bool _modified;
        private BindingSource _watched;

        public RichEditControl()
        {
            _document = new Document(this);
            Controls.Add(_box);
            _box.TextChanged += (s, e) => TextEdited();
            Options.MailMerge.Changed += (s, e) => { WatchBinding(); ShowDocument(); };
            _services[typeof(IRichEditCommandFactoryService)] = new RichEditCommandFactoryService(this);
            _services[typeof(IUriStreamService)] = new UriStreamService();
        }

        public event EventHandler ContentChanged;
        public event EventHandler ModifiedChanged;
        public event CustomizeMergeFieldsEventHandler CustomizeMergeFields;
        public event MailMergeRecordStartedEventHandler MailMergeRecordStarted;
        public event MailMergeRecordFinishedEventHandler MailMergeRecordFinished;
        public event HeaderFooterEditingEventHandler StartHeaderFooterEditing;
        public event HeaderFooterEditingEventHandler FinishHeaderFooterEditing;
        public event EventHandler DocumentLoaded;

        public Document Document => _document;

        object IRichEditControl.InnerControl => this;

        /// <summary>The text, line by line, as printed.</summary>
        public List<string> PrintLines() => _document.Text.Replace("\r\n", "\n").Split('\n').ToList();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();

        public RichEditViewType ActiveViewType { get; set; }
        public object MenuManager { get; set; }
        public DevExpress.XtraSpellChecker.SpellChecker SpellChecker { get; set; }
        public bool ShowCaretInReadOnly { get; set; } = true;
        /// <summary>
        /// Both resolutions are fixed at 96 here, whatever the screen. The DevExpress control
        /// reports the resolution it actually draws at.
        /// </summary>
        public float DpiX => 96f;
        public float DpiY => 96f;

        public bool ReadOnly
        {
            get { return _box.ReadOnly; }
            set { _box.ReadOnly = value; }
        }

        public bool Modified
        {
            get { return _modified; }
            set { _modified = value; ModifiedChanged?.Invoke(this, EventArgs.Empty); }
        }

        public override string Text
        {
            get { return _document.Text; }
            set { _document.Text = value; }
        }

        public string RtfText
        {
            get { return _document.RtfText; }
            set { _document.RtfText = value; Modified = false; }
        }

        public string HtmlText => new RichEditDocumentServer { RtfText = RtfText }.HtmlText;

        /// <summary>The merge fields the data source offers: its record type's properties, as the handlers of CustomizeMergeFields change them.</summary>
        public MergeFieldName[] GetMergeFieldNames()
        {
            object record = DocModel.CurrentRecord(Options.MailMerge.DataSource);
            PropertyDescriptorCollection properties = Options.MailMerge.DataSource is BindingSource binding
                ? binding.GetItemProperties(null)
                : record != null ? TypeDescriptor.GetProperties(record) : new PropertyDescriptorCollection(null);
            CustomizeMergeFieldsEventArgs e = new CustomizeMergeFieldsEventArgs
            {
                MergeFieldsNames = properties.Cast<PropertyDescriptor>().Select(p => new MergeFieldName(p.Name)).ToArray()
            };
            CustomizeMergeFields?.Invoke(this, e);
            return e.MergeFieldsNames;
        }

        private void WatchBinding()
        {
            if (_watched != null)
                _watched.CurrentChanged -= BindingCurrentChanged;
            _watched = Options.MailMerge.DataSource as BindingSource;
            if (_watched != null)
                _watched.CurrentChanged += BindingCurrentChanged;
        }

        private void BindingCurrentChanged(object sender, EventArgs e)
        {
            if (Options.MailMerge.ViewMergedData)
                ShowDocument();
        }

        /// <summary>Shows the document in the text box.</summary>
        private void ShowDocument()
        {
            _showing = true;
            try
            {
                IMailMergeHost host = this;
                _box.Text = DocModel.Text(_document.Atoms, host.MergedRecord, host.ViewMergedData);
            }
            finally
            {
                _showing = false;
            }
        }

        /// <summary>Text typed in the box becomes the document (while fields show their names).</summary>
        private void TextEdited()
        {
            if (_showing || Options.MailMerge.ViewMergedData)
                return;
            _document.Atoms = DocModel.FromText(_box.Text, true);
            _document.SourceRtf = null;
            Modified = true;
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }

        #region Services and commands

        public T GetService<T>() where T : class => GetService(typeof(T)) as T;

        public new object GetService(Type serviceType) => _services.TryGetValue(serviceType, out object service) ? service : null;

        public void AddService(Type serviceType, object service) => _services[serviceType] = service;

        public void RemoveService(Type serviceType) => _services.Remove(serviceType);

        /// <summary>Runs a command through the command factory service (as the editor's menus and keys do).</summary>
        public void ExecuteCommand(RichEditCommandId id, string argument = null)
        {
            RichEditCommand command = GetService<IRichEditCommandFactoryService>()?.CreateCommand(id);
            if (command is InsertMergeFieldCommand insert)
                insert.FieldArgument = argument;
            command?.Execute();
        }

        #endregion

        #region Files, printing and merging

        public void LoadDocument(Stream stream, DocumentFormat format)
        {
            DocumentIO.Load(_document, stream, format);
            Modified = false;
            DocumentLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void LoadDocument(string fileName, DocumentFormat format)
        {
            using (FileStream stream = File.OpenRead(fileName))
                LoadDocument(stream, format);
            Options.DocumentSaveOptions.CurrentFileName = fileName;
            Options.DocumentSaveOptions.CurrentFormat = format;
        }

        public void LoadDocument(string fileName) => LoadDocument(fileName, DocumentIO.FormatOf(fileName));

        /// <summary>Asks for a file and opens it.</summary>
        public void LoadDocument()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Word Documents (*.docx)|*.docx|Rich Text Format (*.rtf)|*.rtf|Text Files (*.txt)|*.txt|All Files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    LoadDocument(dialog.FileName);
            }
        }

        public void SaveDocument(Stream stream, DocumentFormat format) => DocumentIO.Save(_document, stream, format, HtmlText);

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            using (FileStream stream = File.Create(fileName))
                SaveDocument(stream, format);
            Options.DocumentSaveOptions.CurrentFileName = fileName;
            Options.DocumentSaveOptions.CurrentFormat = format;
            Modified = false;
        }

        /// <summary>Saves to the current file, or asks for one.</summary>
        public void SaveDocument()
        {
            if (string.IsNullOrEmpty(Options.DocumentSaveOptions.CurrentFileName))
                SaveDocumentAs();
            else
                SaveDocument(Options.DocumentSaveOptions.CurrentFileName, DocumentIO.FormatOf(Options.DocumentSaveOptions.CurrentFileName));
        }

        public void SaveDocumentAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Word Documents (*.docx)|*.docx|Rich Text Format (*.rtf)|*.rtf|Text Files (*.txt)|*.txt" })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    SaveDocument(dialog.FileName, DocumentIO.FormatOf(dialog.FileName));
            }
        }

        /// <summary>
        /// Only the plain text goes into the PDF, one line per text line, with no formatting and
        /// with fields as their shown text. DevExpress exports its laid-out, formatted pages.
        /// </summary>
        public void ExportToPdf(string fileName)
        {
            File.WriteAllBytes(fileName, DevExpress.XtraGrid.SimplePdf.Write(_document.Text.Replace("\r\n", "\n").Split('\n').ToList()));
        }

        public void ExportToPdf(Stream stream)
        {
            byte[] bytes = DevExpress.XtraGrid.SimplePdf.Write(_document.Text.Replace("\r\n", "\n").Split('\n').ToList());
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>A print document of the text, one section per page at least.</summary>
        public PrintDocument CreatePrintDocument()
        {
            List<string> lines = _document.Text.Replace("\r\n", "\n").Split('\n').ToList();
            int next = 0;
            PrintDocument print = new PrintDocument();
            print.BeginPrint += (s, e) => next = 0;
            print.PrintPage += (s, e) =>
            {
                using (Font font = new Font("Arial", 10f))
                {
                    float y = e.MarginBounds.Top;
                    float height = font.GetHeight(e.Graphics);
                    while (next < lines.Count && y + height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += height;
                    }
                    e.HasMorePages = next < lines.Count;
                }
            };
            return print;
        }

        public void ShowPrintDialog()
        {
            using (PrintDialog dialog = new PrintDialog { Document = CreatePrintDocument(), UseEXDialog = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    dialog.Document.Print();
            }
        }

        public void Print() => CreatePrintDocument().Print();

        /// <summary>
        /// The preview is the WinForms dialog over the text drawn line by line in Arial 10.
        /// DevExpress previews its own page layout of the formatted document.
        /// </summary>
        public void ShowPrintPreview()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = CreatePrintDocument() })
                dialog.ShowDialog(FindForm());
        }

        public API.Layout.DocumentLayout DocumentLayout => new API.Layout.DocumentLayout(_document);

        public MailMergeOptions CreateMailMergeOptions() => _document.CreateMailMergeOptions();

        public void MailMerge(MailMergeOptions options, Document target) => _document.MailMerge(options, target);

        public void MailMerge(Document target) => _document.MailMerge(target);

        public void BeginInit() { }

        public void EndInit() { }

        #endregion

        object IMailMergeHost.MailMergeDataSource => Options.MailMerge.DataSource;
        object IMailMergeHost.MergedRecord => DocModel.CurrentRecord(Options.MailMerge.DataSource);
        bool IMailMergeHost.ViewMergedData => Options.MailMerge.ViewMergedData && Options.MailMerge.DataSource != null;
        int? IMailMergeHost.CaretPosition => Math.Min(_box.SelectionStart, _document.Atoms.Count);

        void IMailMergeHost.DocumentChanged()
        {
            Modified = true;
            ShowDocument();
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }

        void IMailMergeHost.RecordStarted(int index) => MailMergeRecordStarted?.Invoke(this, new MailMergeRecordStartedEventArgs(index));

        void IMailMergeHost.RecordFinished(int index) => MailMergeRecordFinished?.Invoke(this, new MailMergeRecordFinishedEventArgs(index));

        protected void OnStartHeaderFooterEditing() => StartHeaderFooterEditing?.Invoke(this, new HeaderFooterEditingEventArgs());

        protected void OnFinishHeaderFooterEditing() => FinishHeaderFooterEditing?.Invoke(this, new HeaderFooterEditingEventArgs());
    }
}

namespace DevExpress.Office.Services
{
    public interface IUriStreamProvider
    {
        Stream GetStream(string uri);
    }

    public interface IUriStreamService
    {
        void RegisterProvider(IUriStreamProvider provider);
        void UnregisterProvider(IUriStreamProvider provider);
    }

    /// <summary>The providers that pictures with dbimg:// and other addresses are read through.</summary>
    public class UriStreamService : IUriStreamService
    {
        private readonly List<IUriStreamProvider> _providers = new List<IUriStreamProvider>();

        public void RegisterProvider(IUriStreamProvider provider) => _providers.Insert(0, provider);

        public void UnregisterProvider(IUriStreamProvider provider) => _providers.Remove(provider);

        public Stream GetStream(string uri) => _providers.Select(p => p.GetStream(uri)).FirstOrDefault(s => s != null);
    }
}
