// Stands in for Amyuni PDF Creator: a document of pages holding named text fields; it opens and saves a plain PDF (one text widget per field), appends documents and deletes pages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Amyuni.PDFCreator
{
    public enum IacFileSaveOption
    {
        ifsDefault = 0,
        ifsDeleteAppendedObjects = 1
    }

    public class IacAttribute
    {
        internal IacAttribute(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }

    /// <summary>
    /// A text field of a page: its name, value, place (points from the page's bottom-left) and
    /// whether it is locked against editing.
    /// </summary>
    public class IacObject
    {
        public IacObject(string name, float left, float bottom, float right, float top)
        {
            Name = name;
            Left = left;
            Bottom = bottom;
            Right = right;
            Top = top;
            Text = string.Empty;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public float Left { get; set; }
        public float Bottom { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public bool Locked { get; set; }
        public bool Highlighted { get; set; }

        public IacAttribute Attribute(string name)
        {
            switch (name)
            {
                case "Name": return new IacAttribute(name, Name);
                case "Text":
                case "Value": return new IacAttribute(name, Text);
                case "Locked": return new IacAttribute(name, Locked);
                default: throw new ArgumentException("No attribute " + name);
            }
        }

        internal IacObject Copy(string suffix)
        {
            return new IacObject(Name + suffix, Left, Bottom, Right, Top) { Text = Text };
        }
    }

    public class IacPage
    {
        public float Width { get; set; } = 612;
        public float Height { get; set; } = 792;
        public List<IacObject> Objects { get; } = new List<IacObject>();
    }

    public class IacDocument : IDisposable
    {
        public IacDocument()
        {
            // A new document has one empty page, as the product's has.
            Pages.Add(new IacPage());
        }

        public List<IacPage> Pages { get; } = new List<IacPage>();

        public int PageCount
        {
            get { return Pages.Count; }
        }

        /// <summary>Every field of every page, in page order.</summary>
        public IEnumerable<IacObject> Objects
        {
            get { return Pages.SelectMany(p => p.Objects); }
        }

        public IacObject GetObjectByName(string name)
        {
            return Objects.FirstOrDefault(o => o.Name == name);
        }

        /// <summary>Reads a PDF: its pages and the text fields on them.</summary>
        public bool Open(Stream stream, string password)
        {
            // The password argument is ignored here and only a PDF whose objects, page tree and
            // fields read as uncompressed text is parsed, whereas Amyuni PDF Creator opens general
            // documents, encrypted ones included, using that password.
            string text;
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                text = Encoding.GetEncoding(28591).GetString(memory.ToArray());
            }
            Dictionary<int, string> objects = Regex.Matches(text, @"(\d+) 0 obj(.*?)endobj", RegexOptions.Singleline).Cast<Match>()
                .ToDictionary(m => int.Parse(m.Groups[1].Value), m => m.Groups[2].Value);
            string kids = Regex.Match(objects.Values.First(o => Regex.IsMatch(o, @"/Type\s*/Pages\b")), @"/Kids\s*\[(.*?)\]", RegexOptions.Singleline).Groups[1].Value;
            Pages.Clear();
            foreach (Match kid in Regex.Matches(kids, @"(\d+) 0 R"))
            {
                string page = objects[int.Parse(kid.Groups[1].Value)];
                float[] box = Numbers(Regex.Match(page, @"/MediaBox\s*\[(.*?)\]").Groups[1].Value);
                IacPage iacPage = new IacPage { Width = box.Length == 4 ? box[2] : 612, Height = box.Length == 4 ? box[3] : 792 };
                foreach (Match annot in Regex.Matches(Regex.Match(page, @"/Annots\s*\[(.*?)\]", RegexOptions.Singleline).Groups[1].Value, @"(\d+) 0 R"))
                {
                    string field = objects[int.Parse(annot.Groups[1].Value)];
                    float[] rect = Numbers(Regex.Match(field, @"/Rect\s*\[(.*?)\]").Groups[1].Value);
                    iacPage.Objects.Add(new IacObject(PdfString(field, "T"), rect[0], rect[1], rect[2], rect[3]) { Text = PdfString(field, "V"), Locked = Regex.IsMatch(field, @"/Ff\s+1\b") });
                }
                Pages.Add(iacPage);
            }
            return true;
        }

        /// <summary>Adds the other document's pages (and their fields) after this one's.</summary>
        public void Append(IacDocument document)
        {
            foreach (IacPage page in document.Pages)
            {
                IacPage copy = new IacPage { Width = page.Width, Height = page.Height };
                copy.Objects.AddRange(page.Objects.Select(o => o.Copy(string.Empty)));
                Pages.Add(copy);
            }
        }

        /// <summary>Adds the other document's pages with each field name given the suffix.</summary>
        public void Append(IacDocument document, string fieldSuffix)
        {
            foreach (IacPage page in document.Pages)
            {
                IacPage copy = new IacPage { Width = page.Width, Height = page.Height };
                copy.Objects.AddRange(page.Objects.Select(o => o.Copy(fieldSuffix)));
                Pages.Add(copy);
            }
        }

        /// <summary>Deletes a page (numbered from 1).</summary>
        public void DeletePage(int pageNumber, bool refresh)
        {
            // The refresh argument is ignored in this stub.
            Pages.RemoveAt(pageNumber - 1);
        }

        public void LockAllObjects(bool locked)
        {
            foreach (IacObject field in Objects)
            {
                field.Locked = locked;
            }
        }

        /// <summary>
        /// Writes the document as a PDF from the stream's start: each page shows its fields'
        /// values and carries them as text widgets of the form.
        /// </summary>
        public void Save(Stream stream, IacFileSaveOption option)
        {
            // The save option is ignored here, and the written PDF holds only each field's box and
            // text, not any other content of the pages, unlike Amyuni PDF Creator, which keeps the
            // document's page content.
            List<string> objects = new List<string> { null, null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            List<int> pageNumbers = new List<int>();
            List<int> fieldNumbers = new List<int>();
            foreach (IacPage page in Pages)
            {
                StringBuilder content = new StringBuilder();
                List<int> annots = new List<int>();
                foreach (IacObject field in page.Objects)
                {
                    content.AppendFormat(CultureInfo.InvariantCulture, "0.6 G {0} {1} {2} {3} re S\nBT /F1 9 Tf 0 g {4} {5} Td ({6}) Tj ET\n",
                        field.Left, field.Bottom, field.Right - field.Left, field.Top - field.Bottom, field.Left + 2, field.Bottom + 3, Escape(field.Text));
                    objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Annot /Subtype /Widget /FT /Tx /T ({0}) /V ({1}) /Rect [{2} {3} {4} {5}]{6} /DA (/Helv 9 Tf 0 g) >>",
                        Escape(field.Name), Escape(field.Text), field.Left, field.Bottom, field.Right, field.Top, field.Locked ? " /Ff 1" : string.Empty));
                    annots.Add(objects.Count);
                }
                fieldNumbers.AddRange(annots);
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "endstream");
                int contentNumber = objects.Count;
                objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R /Annots [{3}] >>",
                    page.Width, page.Height, contentNumber, string.Join(" ", annots.Select(n => n + " 0 R"))));
                pageNumbers.Add(objects.Count);
            }
            objects[0] = "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [" + string.Join(" ", fieldNumbers.Select(n => n + " 0 R")) + "] /DA (/Helv 9 Tf 0 g) >> >>";
            objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", pageNumbers.Select(n => n + " 0 R")) + "] /Count " + pageNumbers.Count + " >>";

            Encoding latin1 = Encoding.GetEncoding(28591);
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(latin1.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");

            byte[] bytes = latin1.GetBytes(pdf.ToString());
            stream.SetLength(0);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        public void Save(string fileName, IacFileSaveOption option)
        {
            using (FileStream stream = File.Create(fileName))
            {
                Save(stream, option);
            }
        }

        /// <summary>
        /// An empty body in this stub; Amyuni PDF Creator's document releases its native resources
        /// on Dispose.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>A PDF literal string, with \, ( and ) escaped and line breaks as \n.</summary>
        public static string Escape(string value)
        {
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public static string Unescape(string value)
        {
            return Regex.Replace(value, @"\\(.)", m => m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value == "r" ? "\r" : m.Groups[1].Value);
        }

        private static string PdfString(string dictionary, string key)
        {
            Match match = Regex.Match(dictionary, "/" + key + @" \(((?:\\.|[^\\)])*)\)", RegexOptions.Singleline);
            return match.Success ? Unescape(match.Groups[1].Value) : string.Empty;
        }

        private static float[] Numbers(string text)
        {
            return text.Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
