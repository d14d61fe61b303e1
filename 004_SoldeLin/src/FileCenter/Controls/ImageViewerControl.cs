/*
 * Shows a document's pages in a thumbnail strip with the selected page enlarged beside it, and
 * lets the pages be turned, printed, exported or read back as one PDF. LoadDocument fills the
 * strip's image collection from a byte array and selects the first page. Every turn, mouse click
 * or key release on the strip ends in ShowFocusedPage, which renders the first selected page
 * through PageImage into the picture box. The picture box holds only the bitmap it currently
 * shows, and ShowFocusedPage disposes that bitmap before replacing it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using SoldeLin.Core.Shared;
using SoldeLin.FileCenter.Classes;
using Vintasoft.Imaging;

namespace SoldeLin.FileCenter.Controls
{
    /// <summary>
    /// The pages of a document: the thumbnail strip on the left, the chosen page at full size, and
    /// the page turns above. Prints and exports all or the selected pages.
    /// </summary>
    public partial class ImageViewerControl : UserControl
    {
        public ImageViewerControl()
        {
            InitializeComponent();
            // Selection changes by mouse or by keyboard both refresh the large page once the
            // button or key is released.
            thumbnailControl.MouseUp += (s, e) => ShowFocusedPage();
            thumbnailControl.KeyUp += (s, e) => ShowFocusedPage();
            // Each turn changes the strip's pages and then goes through Turn, so the strip
            // repaints and the large page is redrawn with the new orientation.
            rotationToolStrip.RotateLeftClick += (s, e) => Turn(thumbnailControl.RotateLeft);
            rotationToolStrip.RotateRightClick += (s, e) => Turn(thumbnailControl.RotateRight);
            rotationToolStrip.Rotate180Click += (s, e) => Turn(thumbnailControl.Rotate180);
            rotationToolStrip.FlipHorizontallyClick += (s, e) => Turn(thumbnailControl.FlipHorizontally);
            rotationToolStrip.FlipVerticallyClick += (s, e) => Turn(thumbnailControl.FlipVertically);
        }

        public ThumbnailControl Thumbnails
        {
            get { return thumbnailControl; }
        }

        /// <summary>
        /// Shows the pages of a PDF or image file held in memory.
        /// </summary>
        public void LoadDocument(byte[] document)
        {
            // The old pages are disposed before the new ones load; a null or empty array leaves
            // the viewer blank.
            thumbnailControl.Images.ClearAndDisposeItems();
            if (document != null && document.Length > 0)
            {
                thumbnailControl.Images.Add(new MemoryStream(document));
            }
            if (thumbnailControl.Images.Count > 0)
            {
                // Selecting page 0 makes ShowFocusedPage show the first page; with no pages
                // nothing is selected and the picture box is cleared.
                thumbnailControl.SelectedIndices.Add(0);
            }
            ShowFocusedPage();
        }

        /// <summary>
        /// All pages, in their order and turns, as one PDF.
        /// </summary>
        public byte[] GetDocument()
        {
            using (MemoryStream stream = new MemoryStream())
            using (VintaSave save = new VintaSave())
            {
                // Encodes the strip's pages as they now stand, so turns made in the strip are part
                // of the PDF.
                save.EncodeImagesToPdfDocument(thumbnailControl.Images, stream, false);
                return stream.ToArray();
            }
        }

        public void SetReadOnly(bool readOnly)
        {
            rotationToolStrip.Enabled = !readOnly;
            thumbnailControl.AllowDelete = !readOnly;
        }

        public void Print()
        {
            // The pages are copied into a list up front so the PrintPage handler indexes a fixed
            // sequence, with next counting the pages already printed.
            List<VintasoftImage> pages = new List<VintasoftImage>(thumbnailControl.Images);
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                document.PrintPage += (s, e) =>
                {
                    using (Image page = PageImage(pages[next]))
                    {
                        // Fits the page inside the margins and keeps its aspect ratio: a 1300 x
                        // 1700 page in 650 x 900 margins gives ratio min(0.5, 0.529) = 0.5 and
                        // prints 650 x 850 from the top-left margin corner.
                        float ratio = Math.Min((float)e.MarginBounds.Width / page.Width, (float)e.MarginBounds.Height / page.Height);
                        e.Graphics.DrawImage(page, e.MarginBounds.X, e.MarginBounds.Y, page.Width * ratio, page.Height * ratio);
                    }
                    next++;
                    // With three pages, HasMorePages is true after pages 1 and 2 and false after
                    // page 3, which ends the job.
                    e.HasMorePages = next < pages.Count;
                };
                // An empty document never shows the dialog, which also keeps PrintPage from
                // indexing pages[0] of an empty list.
                if (pages.Count > 0 && dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        public List<string> ExportAll(bool toTemp)
        {
            return Export(false, toTemp);
        }

        public List<string> ExportSelected(bool toTemp)
        {
            return Export(true, toTemp);
        }

        /// <summary>
        /// For an e-mail the pages go to one PDF in the temp folder; otherwise the user names the
        /// file and its type.
        /// </summary>
        private List<string> Export(bool useSelected, bool toTemp)
        {
            if (toTemp)
            {
                // Mail exports go straight to a PDF in the temp folder, named with the current
                // time down to the second, without asking the user.
                return thumbnailControl.Export(useSelected, Globals.TempPath + "Document " + DateTime.Now.ToString("yyyyMMdd HHmmss") + ".pdf");
            }

            using (SaveFileDialog dialog = new SaveFileDialog { Filter = Classes.Constants.Filter, FilterIndex = Classes.Constants.FilterIndex })
            {
                // Cancelling the dialog returns an empty list rather than null.
                return dialog.ShowDialog(this) == DialogResult.OK ? thumbnailControl.Export(useSelected, dialog.FileName) : new List<string>();
            }
        }

        private void Turn(Action turn)
        {
            turn();
            thumbnailControl.Invalidate();
            ShowFocusedPage();
        }

        private void ShowFocusedPage()
        {
            Image old = pagePictureBox.Image;
            // The picture box is cleared before the old bitmap is disposed, so it never paints a
            // disposed image.
            pagePictureBox.Image = null;
            old?.Dispose();
            // Only the first index the selection yields is shown; with no selection the box stays
            // empty.
            foreach (int index in thumbnailControl.SelectedIndices)
            {
                pagePictureBox.Image = PageImage(thumbnailControl.Images[index]);
                break;
            }
        }

        /// <summary>
        /// The caller owns the returned bitmap: Print disposes each one after drawing it, and
        /// ShowFocusedPage hands it to the picture box.
        /// </summary>
        private static Image PageImage(VintasoftImage page)
        {
            string file = Path.GetTempFileName();
            page.Save(file, new Vintasoft.Imaging.Codecs.Encoders.PngEncoder());
            // The Bitmap is built over an in-memory copy of the PNG rather than from the file
            // path, because a Bitmap opened from a path keeps that file locked and the delete
            // below would fail.
            Image image = new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
            File.Delete(file);
            return image;
        }
    }
}
