// Stand-in for DevExpress: the rich-edit document API (text, paragraphs, ranges, fields, sections, mail merge) over the stand-in's content.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum MergeMode { NewParagraph, NewSection, JoinTables }

    public enum TextBoxSizeRule { Auto, Exact, AtLeast }

    public class DocumentPosition
    {
        internal DocumentPosition(int position) { ToInt = position; }

        internal int ToInt { get; }

        public override string ToString() => ToInt.ToString();
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length) { StartInt = start; Length = length; }

        internal int StartInt { get; }

        public DocumentPosition Start => new DocumentPosition(StartInt);

        public DocumentPosition End => new DocumentPosition(StartInt + Length);

        public int Length { get; }
    }

    public class Paragraph
    {
        internal Paragraph(DocumentRange range) { Range = range; }

        public DocumentRange Range { get; }
    }

    public class MailMergeOptions
    {
        public MergeMode MergeMode { get; set; } = MergeMode.NewParagraph;
        public int FirstRecordIndex { get; set; }
        public int LastRecordIndex { get; set; } = -1;
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }

    public partial class CharacterProperties
    {
        public string FontName { get; set; } = "Calibri";
        public float? FontSize { get; set; } = 11f;
        public Color? ForeColor { get; set; }
        public bool? Bold { get; set; }
    }

    public class Field
    {
        private readonly SubDocument _document;
        private readonly DocAtom _atom;

        internal Field(SubDocument document, DocAtom atom) { _document = document; _atom = atom; }

        public DocumentRange CodeRange => new DocumentRange(_document.Atoms.IndexOf(_atom), 1);

        /// <summary>
        /// Here the field's range is the single position of its code. In DevExpress a field's range
        /// spans both its code and its result.
        /// </summary>
        public DocumentRange Range => CodeRange;

        /// <summary>
        /// This does nothing here, because a field's shown text is worked out each time it is read.
        /// In DevExpress, Update recalculates the field's result.
        /// </summary>
        public void Update() { }
    }

    public class FieldCollection
    {
        private readonly SubDocument _document;

        internal FieldCollection(SubDocument document) { _document = document; }

        public int Count => _document.Atoms.Count(a => a.IsField);

        public Field this[int index] => new Field(_document, _document.Atoms.Where(a => a.IsField).ElementAt(index));

        /// <summary>Inserts a field with the code at the position.</summary>
        public Field Create(DocumentPosition position, string code)
        {
            DocAtom atom = DocAtom.Field(code);
            _document.Insert(position.ToInt, new List<DocAtom> { atom });
            return new Field(_document, atom);
        }

        public Field Add(DocumentPosition position, string code) => Create(position, code);

        /// <summary>Field results follow the data when shown; there is nothing kept to update.</summary>
        public void Update() { }
    }

    public class ParagraphCollection : IEnumerable<Paragraph>
    {
        private readonly SubDocument _document;

        internal ParagraphCollection(SubDocument document) { _document = document; }

        private List<Paragraph> Items()
        {
            List<Paragraph> paragraphs = new List<Paragraph>();
            List<DocAtom> atoms = _document.Atoms;
            int start = 0;
            for (int i = 0; i < atoms.Count; i++)
            {
                if (!atoms[i].IsField && (atoms[i].Ch == '\n' || atoms[i].Ch == '\f'))
                {
                    paragraphs.Add(new Paragraph(new DocumentRange(start, i - start + 1)));
                    start = i + 1;
                }
            }
            paragraphs.Add(new Paragraph(new DocumentRange(start, atoms.Count - start + 1)));
            return paragraphs;
        }

        public int Count => Items().Count;

        public Paragraph this[int index] => Items()[index];

        public IEnumerator<Paragraph> GetEnumerator() => Items().GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TextBox
    {
        public SubDocument Document { get; } = new SubDocument();
        public TextBoxSizeRule HeightRule { get; set; }
    }

    public class Shape
    {
        internal Shape(SubDocument owner) { Owner = owner; }

        internal SubDocument Owner { get; }

        public string Name { get; set; }
        public TextBox TextBox { get; } = new TextBox();
        public float RotationAngle { get; set; }
        public SizeF Size { get; set; }
        public PointF Offset { get; set; }
        /// <summary>
        /// The range starts at the shape's index among its part's shapes, with length 0, and Delete
        /// reads that index back to remove it. In DevExpress the range is the shape's anchor in the
        /// text.
        /// </summary>
        public DocumentRange Range => new DocumentRange(Owner.Shapes.IndexOf(this), 0);
    }

    public class ShapeCollection
    {
        private readonly SubDocument _document;
        internal readonly List<Shape> Items = new List<Shape>();

        internal ShapeCollection(SubDocument document) { _document = document; }

        public int Count => Items.Count;

        public Shape this[int index] => Items[index];

        internal int IndexOf(Shape shape) => Items.IndexOf(shape);

        /// <summary>
        /// The position is ignored here, and the shape is only added to this part's list. In
        /// DevExpress the text box is anchored at the given position.
        /// </summary>
        public Shape InsertTextBox(DocumentPosition position)
        {
            Shape shape = new Shape(_document);
            Items.Add(shape);
            return shape;
        }
    }

    public class PageSettings
    {
        public float Width { get; set; } = 2550f;
        public float Height { get; set; } = 3300f;
    }

    public class Section
    {
        private readonly SubDocument _header = new SubDocument();

        public PageSettings Page { get; } = new PageSettings();

        public SubDocument BeginUpdateHeader() => _header;

        public void EndUpdateHeader(SubDocument header) { }
    }

    public class SectionCollection
    {
        private readonly Document _document;
        private readonly List<Section> _items = new List<Section>();

        internal SectionCollection(Document document) { _document = document; }

        public int Count => _document.Atoms.Count(a => !a.IsField && a.Ch == '\f') + 1;

        public Section this[int index]
        {
            get
            {
                while (_items.Count <= index)
                    _items.Add(new Section());
                return _items[index];
            }
        }
    }

    /// <summary>
    /// A part of a document (the main body, a header, a text box): its content as characters,
    /// paragraph marks and fields. Positions count one per character and one per field.
    /// </summary>
    public class SubDocument
    {
        internal List<DocAtom> Atoms = new List<DocAtom>();
        private ShapeCollection _shapes;
        private FieldCollection _fields;

        internal virtual void Changed() { }

        /// <summary>The record whose values the fields show, while merged data is viewed.</summary>
        internal virtual object ViewRecord => null;

        internal virtual bool ViewMerged => false;

        internal void Insert(int position, List<DocAtom> atoms)
        {
            Atoms.InsertRange(Math.Max(0, Math.Min(position, Atoms.Count)), atoms);
            Changed();
        }

        internal void SetContent(List<DocAtom> atoms)
        {
            Atoms = atoms;
            Changed();
        }

        public DocumentRange Range => new DocumentRange(0, Atoms.Count + 1);

        public int Length => Atoms.Count + 1;

        public ShapeCollection Shapes => _shapes ?? (_shapes = new ShapeCollection(this));

        public FieldCollection Fields => _fields ?? (_fields = new FieldCollection(this));

        public ParagraphCollection Paragraphs => new ParagraphCollection(this);

        public DocumentRange CreateRange(int start, int length) => new DocumentRange(start, length);

        public DocumentRange CreateRange(DocumentPosition start, int length) => new DocumentRange(start.ToInt, length);

        public DocumentPosition CreatePosition(int position) => new DocumentPosition(position);

        private List<DocAtom> Slice(DocumentRange range)
        {
            int start = Math.Max(0, Math.Min(range.StartInt, Atoms.Count));
            int end = Math.Max(start, Math.Min(range.StartInt + range.Length, Atoms.Count));
            return Atoms.GetRange(start, end - start);
        }

        public string GetText(DocumentRange range) => DocModel.Text(Slice(range), ViewRecord, ViewMerged);

        public string GetRtfText(DocumentRange range) => DocModel.ToRtf(Slice(range).Where(a => a.IsField || a.Ch != '\f'), ViewRecord, ViewMerged);

        public string GetWordMLText(DocumentRange range) => DocModel.ToWordML(Slice(range));

        /// <summary>Removes the range; a range that runs into the final paragraph mark takes the mark before it.</summary>
        public void Delete(DocumentRange range)
        {
            Shape shape = Shapes.Items.ElementAtOrDefault(range.StartInt);
            if (range.Length == 0 && shape != null)
            {
                Shapes.Items.Remove(shape);
                return;
            }
            int start = Math.Max(0, Math.Min(range.StartInt, Atoms.Count));
            int end = range.StartInt + range.Length;
            if (end > Atoms.Count && start > 0 && !Atoms[start - 1].IsField && Atoms[start - 1].Ch == '\n')
                start--;
            end = Math.Max(start, Math.Min(end, Atoms.Count));
            Atoms.RemoveRange(start, end - start);
            Changed();
        }

        public void AppendText(string text)
        {
            Insert(Atoms.Count, DocModel.FromText(text, false));
        }

        public void AppendParagraph()
        {
            Insert(Atoms.Count, new List<DocAtom> { DocAtom.Char('\n') });
        }

        /// <summary>Appends the RTF's content (text and fields).</summary>
        public void AppendRtfText(string rtf)
        {
            Insert(Atoms.Count, DocModel.FromRtf(rtf));
        }

        /// <summary>
        /// The properties returned are a fresh default set that EndUpdateCharacters ignores, so
        /// font, size, color and boldness set on them never reach the text. DevExpress applies them
        /// to the range when EndUpdateCharacters is called.
        /// </summary>
        public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties();

        public void EndUpdateCharacters(CharacterProperties properties) { }
    }

    /// <summary>The main document of a rich-edit control or document server.</summary>
    public class Document : SubDocument
    {
        private readonly IMailMergeHost _host;
        internal string SourceRtf;
        private SectionCollection _sections;

        internal Document(IMailMergeHost host) { _host = host; }

        internal override void Changed()
        {
            SourceRtf = null;
            _host?.DocumentChanged();
        }

        internal override object ViewRecord => _host?.MergedRecord;

        internal override bool ViewMerged => _host?.ViewMergedData ?? false;

        public DocumentPosition CaretPosition => new DocumentPosition(_host?.CaretPosition ?? Atoms.Count);

        public SectionCollection Sections => _sections ?? (_sections = new SectionCollection(this));

        /// <summary>The text, fields shown as their results (the merged record's values while merged data is shown).</summary>
        public string Text
        {
            get { return DocModel.Text(Atoms, ViewRecord, ViewMerged); }
            set { SetContent(DocModel.FromText(value, false)); }
        }

        public string RtfText
        {
            get { return ViewMerged ? DocModel.ToRtf(Atoms, ViewRecord, true) : SourceRtf ?? DocModel.ToRtf(Atoms); }
            set
            {
                SetContent(DocModel.FromRtf(value));
                if (value != null && value.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
                    SourceRtf = value;
            }
        }

        public MailMergeOptions CreateMailMergeOptions() => new MailMergeOptions();

        public void MailMerge(Document target) => MailMerge(CreateMailMergeOptions(), target);

        /// <summary>
        /// Writes one copy of this document per record of the data source (the options' own, else
        /// the host's) into the target: records FirstRecordIndex to LastRecordIndex, each after a
        /// paragraph or section break as MergeMode says.
        /// </summary>
        public void MailMerge(MailMergeOptions options, Document target)
        {
            List<object> records = DocModel.Records(options.DataSource ?? _host?.MailMergeDataSource);
            int first = Math.Max(0, options.FirstRecordIndex);
            int last = options.LastRecordIndex < 0 ? records.Count - 1 : Math.Min(options.LastRecordIndex, records.Count - 1);
            List<DocAtom> merged = new List<DocAtom>();
            for (int i = first; i <= last; i++)
            {
                _host?.RecordStarted(i);
                if (merged.Count > 0 || i > first)
                    merged.Add(DocAtom.Char(options.MergeMode == MergeMode.NewSection ? '\f' : '\n'));
                merged.AddRange(DocModel.Merge(Atoms, records[i]));
                _host?.RecordFinished(i);
            }
            target.SetContent(merged);
        }
    }

    /// <summary>What a document asks of the control or server that holds it.</summary>
    internal interface IMailMergeHost
    {
        object MailMergeDataSource { get; }
        object MergedRecord { get; }
        bool ViewMergedData { get; }
        int? CaretPosition { get; }
        void DocumentChanged();
        void RecordStarted(int index);
        void RecordFinished(int index);
    }
}

namespace DevExpress.XtraRichEdit.API.Layout
{
    using DevExpress.XtraRichEdit.API.Native;

    public class FixedRange
    {
        internal FixedRange(int start, int length) { Start = start; Length = length; }

        public int Start { get; }
        public int Length { get; }
    }

    public class LayoutPage
    {
        internal LayoutPage(FixedRange range) { MainContentRange = range; }

        public FixedRange MainContentRange { get; }
    }

    /// <summary>The pages of a document: one per section.</summary>
    public class DocumentLayout
    {
        private readonly Document _document;

        internal DocumentLayout(Document document) { _document = document; }

        /// <summary>
        /// Here a section long enough to fill several pages still gives one page. DevExpress lays
        /// the text out into as many pages as it fills.
        /// </summary>
        private List<FixedRange> Pages()
        {
            List<FixedRange> pages = new List<FixedRange>();
            int start = 0;
            for (int i = 0; i < _document.Atoms.Count; i++)
            {
                if (!_document.Atoms[i].IsField && _document.Atoms[i].Ch == '\f')
                {
                    pages.Add(new FixedRange(start, i - start));
                    start = i + 1;
                }
            }
            pages.Add(new FixedRange(start, _document.Atoms.Count - start));
            return pages;
        }

        public int GetPageCount() => Pages().Count;

        public LayoutPage GetPage(int index) => new LayoutPage(Pages()[index]);
    }
}

namespace DevExpress.Office.Utils
{
    public static class Units
    {
        /// <summary>Pixels to documents (1/300 inch) at the given resolution.</summary>
        public static float PixelsToDocumentsF(float pixels, float dpi) => pixels * 300f / dpi;
    }
}
