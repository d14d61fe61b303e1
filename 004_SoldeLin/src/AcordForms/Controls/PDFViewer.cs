/*
 * Shows a PDF form, opened from bytes, as white page panels stacked in a scrolling panel, with a
 * text box over each field. Typing in a box writes into its field, and the _boxes map lets
 * WriteToField update the box of a field set from code. Field values go in and out as FDF text
 * matched by field name, or one at a time by name. The document can be saved as a PDF, or printed
 * by drawing each field's rectangle and text. Loading, appending and FDF loading rebuild every box
 * through Refresh, so a box is only valid until the next Refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Amyuni.PDFCreator;
using DevExpress.XtraEditors;

namespace SoldeLin.AcordForms.Controls
{
    /// <summary>
    /// Shows an ACORD edition's PDF with its form fields as edit boxes in place. The fields are
    /// read and written by name; their values travel as FDF.
    /// </summary>
    public class PDFViewer : XtraUserControl
    {
        private readonly Panel _pagesPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.DimGray };
        private readonly PictureBox _signatureBox = new PictureBox { Dock = DockStyle.Top, Height = 0, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Holds each field's box from the last Refresh; the map is cleared and refilled there.
        /// </summary>
        private readonly Dictionary<IacObject, TextBox> _boxes = new Dictionary<IacObject, TextBox>();
        /// <summary>
        /// Kept so that Refresh colours editable boxes while highlighting is on.
        /// </summary>
        private bool _highlight = true;

        public SaveFileDialog saveFileDialog = new SaveFileDialog { DefaultExt = "pdf", Filter = "PDF files (*.pdf)|*.pdf", AddExtension = true };

        public PDFViewer()
        {
            Controls.Add(_pagesPanel);
            Controls.Add(_signatureBox);
        }

        public IacDocument Document { get; private set; } = new IacDocument();

        public void LoadPDF(byte[] form)
        {
            Document = Open(form);
            Refresh();
        }

        /// <summary>
        /// Appends the form's pages; each field name takes the suffix ("_1", "_2"...) so the
        /// page's fields stay apart from the first page's.
        /// </summary>
        public void AddToDocument(byte[] form, string suffix)
        {
            Document.Append(Open(form), suffix);
            Refresh();
        }

        private static IacDocument Open(byte[] form)
        {
            IacDocument document = new IacDocument();
            using (MemoryStream stream = new MemoryStream(form))
            {
                document.Open(stream, string.Empty);
            }
            return document;
        }

        /// <summary>Writes each "&lt;&lt; /T (name) /V (value) &gt;&gt;" of the FDF into its field.</summary>
        public void LoadFDF(string fdf)
        {
            // Group 1 is the name and group 2 the value; each may hold backslash-escaped
            // characters, so in (A\) B) the escaped parenthesis does not end the value. A null FDF
            // writes nothing, and WriteToField skips names the form lacks.
            foreach (Match field in Regex.Matches(fdf ?? string.Empty, @"/T \(((?:\\.|[^\\)])*)\) /V \(((?:\\.|[^\\)])*)\)"))
            {
                WriteToField(IacDocument.Unescape(field.Groups[1].Value), IacDocument.Unescape(field.Groups[2].Value));
            }
            Refresh();
        }

        /// <summary>The FDF of every field, in the document's order.</summary>
        public string GetFDF()
        {
            // The header opens the field array; one entry per object follows, then the trailer
            // closes it.
            StringBuilder fdf = new StringBuilder("%FDF-1.2\n1 0 obj\n<< /FDF << /Fields [\n");
            foreach (IacObject field in Document.Objects)
            {
                fdf.AppendFormat("<< /T ({0}) /V ({1}) >>\n", IacDocument.Escape(field.Name), IacDocument.Escape(field.Text));
            }
            return fdf.Append("] >> >>\nendobj\ntrailer\n<< /Root 1 0 R >>\n%%EOF\n").ToString();
        }

        public IEnumerable<IacObject> GetFields()
        {
            return Document.Objects.ToList();
        }

        public bool CheckIfFieldExists(string fieldName)
        {
            return Document.GetObjectByName(fieldName) != null;
        }

        /// <summary>The field's value; empty when the form has no such field.</summary>
        public string ReadFromField(string fieldName)
        {
            IacObject field = Document.GetObjectByName(fieldName);
            return field == null ? string.Empty : field.Text;
        }

        /// <summary>Sets the field's value; a form without the field is left as it is.</summary>
        public void WriteToField(string fieldName, string value)
        {
            // Every object with the name is set, not just the first; when there is none, nothing
            // changes.
            foreach (IacObject field in Document.Objects.Where(o => o.Name == fieldName))
            {
                field.Text = value ?? string.Empty;
                if (_boxes.TryGetValue(field, out TextBox box))
                {
                    // When the text differs, setting it fires the box's TextChanged handler, which
                    // writes the same text back to the field.
                    box.Text = field.Text;
                }
            }
        }

        /// <summary>
        /// Passing refresh as false lets a caller change highlighting without rebuilding the boxes
        /// yet.
        /// </summary>
        public void HighlightFields(bool highlight = true, bool refresh = true)
        {
            _highlight = highlight;
            foreach (IacObject field in Document.Objects)
            {
                field.Highlighted = highlight;
            }
            if (refresh)
            {
                Refresh();
            }
        }

        public void DisplaySignature(string fileName)
        {
            using (Image image = Image.FromFile(fileName))
            {
                // The image is copied into a new bitmap so the file is released when the loaded
                // image is disposed.
                _signatureBox.Image = new Bitmap(image);
            }
            // A height of 60 shows the signature strip; DisplayBlankSignature sets it back to 0 to
            // hide it.
            _signatureBox.Height = 60;
        }

        public void DisplayBlankSignature()
        {
            _signatureBox.Image = null;
            _signatureBox.Height = 0;
        }

        /// <summary>
        /// Saves the document as a PDF. A bare file name is offered in the save dialog first; a
        /// full path is written as it is.
        /// </summary>
        public void SaveAs(string fileName)
        {
            // A relative or bare name goes through the save dialog; cancelling returns without
            // saving.
            if (!Path.IsPathRooted(fileName))
            {
                saveFileDialog.FileName = fileName;
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                fileName = saveFileDialog.FileName;
            }
            Document.Save(fileName, IacFileSaveOption.ifsDefault);
        }

        /// <summary>Prints every page with its fields' values on the given printer.</summary>
        public void Print(PrinterSettings settings, bool showDialog)
        {
            // The page index is shared with the handler, which prints one page per call and asks
            // for more until all are done. With three pages, it sets HasMorePages to true after
            // pages 0 and 1 and to false after page 2.
            int page = 0;
            using (PrintDocument printDocument = new PrintDocument { PrinterSettings = settings, PrintController = new StandardPrintController() })
            {
                printDocument.PrintPage += (s, e) =>
                {
                    // The scale fits the page width to the printable width; for example, 612
                    // points onto 800 units gives about 1.31.
                    DrawPage(e.Graphics, Document.Pages[page], e.PageSettings.PrintableArea.Width / Document.Pages[page].Width);
                    e.HasMorePages = ++page < Document.Pages.Count;
                };
                printDocument.Print();
            }
        }

        private static void DrawPage(Graphics graphics, IacPage page, float scale)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                foreach (IacObject field in page.Objects)
                {
                    // PDF coordinates grow upward, so the top edge is page height minus field top:
                    // on a 792-high page, a field from 680 to 700 starts at 92 and is 20 high,
                    // before scaling.
                    RectangleF box = new RectangleF(field.Left * scale, (page.Height - field.Top) * scale, (field.Right - field.Left) * scale, (field.Top - field.Bottom) * scale);
                    graphics.DrawRectangle(Pens.LightGray, box.X, box.Y, box.Width, box.Height);
                    graphics.DrawString(field.Text, font, Brushes.Black, box);
                }
            }
        }

        /// <summary>Lays the pages out again with an edit box over each field.</summary>
        public override void Refresh()
        {
            _pagesPanel.SuspendLayout();
            _boxes.Clear();
            // Copied to a list because disposing a control removes it from the collection being
            // walked; disposing a page panel also disposes its boxes.
            foreach (Control control in _pagesPanel.Controls.Cast<Control>().ToList())
            {
                control.Dispose();
            }
            // Pages stack downward with an 8-pixel gap, starting 8 pixels from the top.
            int top = 8;
            foreach (IacPage page in Document.Pages)
            {
                Panel pagePanel = new Panel { Left = 8, Top = top, Width = (int)page.Width, Height = (int)page.Height, BackColor = Color.White };
                foreach (IacObject field in page.Objects)
                {
                    IacObject current = field;
                    // The box uses the same flipped coordinates as printing. Locked fields are
                    // read-only, boxes taller than 20 are multiline, and only editable fields get
                    // the highlight colour.
                    TextBox box = new TextBox
                    {
                        Left = (int)field.Left, Top = (int)(page.Height - field.Top), Width = (int)(field.Right - field.Left), Height = (int)(field.Top - field.Bottom),
                        BorderStyle = BorderStyle.FixedSingle, Text = field.Text, ReadOnly = field.Locked, Multiline = field.Top - field.Bottom > 20,
                        BackColor = _highlight && !field.Locked ? Color.AliceBlue : Color.White, Font = new Font(FontFamily.GenericSansSerif, 7f)
                    };
                    // Each keystroke writes the box's text straight into its field.
                    box.TextChanged += (s, e) => current.Text = box.Text;
                    _toolTip.SetToolTip(box, field.Name);
                    // The indexer replaces an entry for the same field instead of throwing.
                    _boxes[field] = box;
                    pagePanel.Controls.Add(box);
                }
                _pagesPanel.Controls.Add(pagePanel);
                top += pagePanel.Height + 8;
            }
            _pagesPanel.ResumeLayout();
            base.Refresh();
        }
    }
}
