/*
 * A WinForms thumbnail viewer that loads image files into Images by drag-drop, clipboard paste or
 * direct calls. It paints each thumbnail with a rounded frame and a page number. It offers rotate,
 * flip, blank-page removal, thumbnail resizing and export of all or selected pages to PDF, TIFF or
 * one file per page. AllowInsert and AllowDelete switch the base viewer's shortcuts between the
 * defaults captured at construction and Shortcut.None. AddedFiles records paths loaded in the
 * session, so repeats are skipped and the originals can be deleted on request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoldeLin.FileCenter.Classes;
using SoldeLin.Properties;
using Vintasoft.Imaging;
using Vintasoft.Imaging.Codecs.Decoders;
using Vintasoft.Imaging.Codecs.Encoders;
using Vintasoft.Imaging.ImageProcessing;
using Vintasoft.Imaging.ImageProcessing.Info;
using Vintasoft.Imaging.ImageProcessing.Transforms;
using Vintasoft.Imaging.UI;

namespace SoldeLin.FileCenter.Controls
{
    public class ThumbnailControl : ThumbnailViewer
    {
        #region Private members

        /// <summary>
        /// Read in the constructor before SetAllowDelete and SetAllowInsert replace them with
        /// Shortcut.None, so enabling a permission again restores the base defaults.
        /// </summary>
        private readonly Shortcut _originalCutShortcut;
        private readonly Shortcut _originalDeleteShortcut;
        private readonly Shortcut _originalInsertShortcut;
        private bool _allowDelete;
        private bool _allowInsert;
        private System.ComponentModel.IContainer components = null;

        #endregion

        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Sets if image inserting is allowed.")]
        public bool AllowInsert
        {
            get { return _allowInsert; }
            set { SetAllowInsert(value); }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Description("Sets if image deleting is allowed.")]
        public bool AllowDelete
        {
            get { return _allowDelete; }
            set { SetAllowDelete(value); }
        }

        public List<string> AddedFiles { get; set; }

        private void SetAllowInsert(bool allow)
        {
            _allowInsert = allow;
            // Insert permission also sets AllowDrop, so drag-and-drop and the insert shortcut are
            // switched together.
            AllowDrop = allow;
            ShortcutInsert = allow ? _originalInsertShortcut : Shortcut.None;
        }

        private void SetAllowDelete(bool allow)
        {
            _allowDelete = allow;

            // Delete permission switches both the Delete and the Cut shortcuts.
            if (allow)
            {
                ShortcutDelete = _originalDeleteShortcut;
                ShortcutCut = _originalCutShortcut;
            }
            else
            {
                ShortcutDelete = Shortcut.None;
                ShortcutCut = Shortcut.None;
            }
        }

        public ThumbnailControl()
        {
            InitializeComponent();

            // Order matters: the original shortcuts must be read before the two SetAllow calls, or
            // Shortcut.None would be stored as the original. ResizeNormal gives the starting
            // 100x150 thumbnail size.
            ResizeNormal();
            _originalInsertShortcut = ShortcutInsert;
            _originalCutShortcut = ShortcutCut;
            _originalDeleteShortcut = ShortcutDelete;
            SetAllowDelete(false);
            SetAllowInsert(false);
            AddedFiles = new List<string>();
        }

        private bool IsFileStillNeeded(string fileName)
        {
            // Exact, case-sensitive ordinal comparison of each loaded image's source file name.
            for (int i = 0; i < Images.Count; i++)
                if (Images[i].SourceInfo.Filename == fileName) return true;

            return false;
        }

        private ImageCollection GetSelectedImages()
        {
            var collection = new ImageCollection();
            // Adds Images[index] for each selected index, in SelectedIndices order.
            foreach (int index in SelectedIndices)
                collection.Add(Images[index]);

            return collection;
        }

        public void SaveSelected(FileStream fileStream, bool asyncSave)
        {
            // Writes the selected pages as one PDF into the stream, asynchronously or not as
            // asyncSave says.
            using (var images = GetSelectedImages())
            using (var outputPdf = new VintaSave())
                outputPdf.EncodeImagesToPdfDocument(images, fileStream, asyncSave);
        }

        /// <summary>
        /// Format comes from the lower-cased extension: .pdf and .tif/.tiff give one multi-page
        /// file, and .bmp, .jpg, .jpeg, .gif or .png give one file per page. Anything else,
        /// including no extension, gives JPEG pages. Per-page names add a 1-based index, e.g.
        /// C:\out\scan.png with three pages gives scan_1.png to scan_3.png, and scan.xyz gives
        /// scan_1.jpg. Returns the written paths; null only when Path.GetExtension returns null, as
        /// for a null fileName.
        /// </summary>
        public List<string> Export(bool useSelected, string fileName)
        {
            var ext = Path.GetExtension(fileName);
            if (ext == null) return null;

            var retVal = new List<string>();
            var typeExt = ext.ToLower();
            var justFileName = Path.GetDirectoryName(fileName) + @"\" + Path.GetFileNameWithoutExtension(fileName);

            // Exporting everything replaces the user's selection with all pages, and they stay
            // selected afterwards.
            if (!useSelected) SelectAll();
            using (var images = GetSelectedImages())
            {
                // With nothing to export, a message is shown and an empty list, not null, is
                // returned.
                if (images.Count == 0)
                {
                    MessageBox.Show(Resources.NoImagesToExportMessage);
                    return retVal;
                }

                if (typeExt == ".pdf")
                {
                    using (var outputPdf = new VintaSave())
                        outputPdf.EncodeImagesToPdfDocument(images, fileName, false);

                    retVal.Add(fileName);
                }
                else if (typeExt == ".tif" || typeExt == ".tiff")
                {
                    images.SaveSync(fileName, new TiffEncoder(true));
                    retVal.Add(fileName);
                }
                else
                {
                    EncoderBase encoderToUse;
                    var index = 1;

                    switch (typeExt)
                    {
                        case ".bmp":
                            encoderToUse = new BmpEncoder();
                            break;
                        case ".jpeg":
                        case ".jpg":
                            encoderToUse = new JpegEncoder();
                            break;
                        case ".gif":
                            encoderToUse = new GifEncoder();
                            break;
                        case ".png":
                            encoderToUse = new PngEncoder();
                            break;
                        default:
                            encoderToUse = new JpegEncoder();
                            typeExt = ".jpg";
                            break;
                    }

                    foreach (VintasoftImage image in images)
                    {
                        var tempFileName = justFileName + "_" + index + typeExt;
                        image.Save(tempFileName, encoderToUse);
                        retVal.Add(tempFileName);
                        index++;
                    }
                }
            }

            return retVal;
        }

        public void RotateLeft()
        {
            RotateSelected(-90);
        }

        public void RotateRight()
        {
            RotateSelected(90);
        }

        public void Rotate180()
        {
            RotateSelected(180);
        }

        public void FlipHorizontally()
        {
            FlipSelected(ImageRotateFlipType.Rotate0FlipX);
        }

        public void FlipVertically()
        {
            FlipSelected(ImageRotateFlipType.Rotate0FlipY);
        }

        public void ResizeSmall()
        {
            ResizeThumbnails(SoldeLin.FileCenter.Controls.ThumbnailSize.Small);
        }

        public void ResizeNormal()
        {
            ResizeThumbnails(SoldeLin.FileCenter.Controls.ThumbnailSize.Normal);
        }

        public void ResizeLarge()
        {
            ResizeThumbnails(SoldeLin.FileCenter.Controls.ThumbnailSize.Large);
        }

        public void ResizeMax()
        {
            ResizeThumbnails(SoldeLin.FileCenter.Controls.ThumbnailSize.Max);
        }

        public void ResizeExtraLarge()
        {
            ResizeThumbnails(SoldeLin.FileCenter.Controls.ThumbnailSize.ExtraLarge);
        }

        public void SelectAll()
        {
            Focus();
            // Clearing before adding keeps each index in the selection once.
            SelectedIndices.Clear();
            for (var i = 0; i < Images.Count; ++i)
                SelectedIndices.Add(i);
        }

        /// <summary>
        /// Deletion hands a Delete key (WM_KEYDOWN) straight to the viewer's key handling so its own
        /// delete runs; a key sent through the system's input (SendKeys) reaches only an active
        /// window, which the form need not be. The first page is then reselected.
        /// </summary>
        public void DeleteSelected()
        {
            Focus();
            Message deleteKey = Message.Create(Handle, 0x0100, (IntPtr)Keys.Delete, IntPtr.Zero);
            PreProcessMessage(ref deleteKey);
            if (Images.Count > 0)
            {
                SelectedIndices.Add(0);
                FocusedIndex = 0;
            }
        }

        private void RotateSelected(int angle)
        {
            // Only selected pages change; with no selection nothing happens.
            foreach (int index in SelectedIndices)
                Images[index].Rotate(angle);
        }

        private void FlipSelected(ImageRotateFlipType flipDirection)
        {
            foreach (int index in SelectedIndices)
                Images[index].Flip(flipDirection);
        }

        private void ResizeThumbnails(ThumbnailSize size)
        {
            // Scales a 100x150 base by the size's factor, truncated to int: Small 0.5 gives 50x75,
            // Large 200x300, ExtraLarge 400x600, Max 800x1200. An unlisted value keeps factor 1.
            float sizeMultiplyer = 1.0F;

            switch (size)
            {
                case SoldeLin.FileCenter.Controls.ThumbnailSize.Max:
                    sizeMultiplyer = 8F;
                    break;
                case SoldeLin.FileCenter.Controls.ThumbnailSize.ExtraLarge:
                    sizeMultiplyer = 4F;
                    break;
                case SoldeLin.FileCenter.Controls.ThumbnailSize.Large:
                    sizeMultiplyer = 2F;
                    break;
                case SoldeLin.FileCenter.Controls.ThumbnailSize.Normal:
                    sizeMultiplyer = 1F;
                    break;
                case SoldeLin.FileCenter.Controls.ThumbnailSize.Small:
                    sizeMultiplyer = .5F;
                    break;
            }

            int intX = (int)(sizeMultiplyer * 100);
            int intY = (int)(sizeMultiplyer * 150);
            // Here ThumbnailSize is the viewer's property, not the enum, which is why the cases
            // spell out the enum's full name.
            ThumbnailSize = new Size(intX, intY);
        }

        public void RemoveBlanks()
        {
            // Blank pages are gathered into a separate list first and removed afterwards, so
            // Images is not changed while it is being enumerated.
            List<VintasoftImage> images =
                Images.Cast<VintasoftImage>().Where(image => CheckIfBlank(image)).ToList();

            foreach (VintasoftImage vintasoftImage in images)
                Images.Remove(vintasoftImage);

            images.Clear();
        }

        private bool CheckIfBlank(VintasoftImage image)
        {
            var cmd = new IsImageBlankCommand();

            try
            {
                cmd.ExecuteInPlace(image);
            }
            catch (ImageProcessingException err)
            {
                SystemShared.SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), err, true);
                return false;
            }

            return cmd.Result;
        }

        public void AddFiles(string[] files, bool suppressError = false)
        {
            // The query is lazy: each name is checked against AddedFiles only when reached, after
            // earlier names were added, so a name repeated within files loads once. A file that
            // failed to decode is not recorded and is tried again on a later call.
            foreach (string fileName in from fileName in files
                                        where AddedFiles.All(f => f != fileName)
                                        select fileName)
            {
                AddFile(fileName, suppressError);
            }
        }

        public void AddFile(string fileName, bool suppressError = false)
        {
            try
            {
                // Document.Downsize runs on the file before it loads. The name is recorded only
                // after Images.Add succeeds. Only DecoderException is caught and logged, with
                // suppressError passed negated; other exceptions reach the caller.
                Document.Downsize(fileName, false);
                Images.Add(fileName);
                Images.ClearCache();
                AddedFiles.Add(fileName);
            }
            catch (DecoderException ex)
            {
                SystemShared.SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex, !suppressError);
            }
        }

        public void AddFile(FileStream stream)
        {
            try
            {
                // A stream-loaded image is not recorded in AddedFiles, so duplicate checks and
                // session deletion ignore it.
                Images.Add(stream);
                Images.ClearCache();
            }
            catch (DecoderException ex)
            {
                SystemShared.SystemGlobals.EventTracking.LogException(MethodBase.GetCurrentMethod(), ex, false);
            }
        }

        public void DeleteFilesAddedInSession()
        {
            // Either answer empties AddedFiles, and only Yes deletes the files from disk. If a
            // File.Delete throws, the loop stops and the list is left as it was.
            if (AddedFiles.Count == 0) return;
            if (MessageBox.Show("Would you like to delete all original image files added during this batch session?",
                    @"Delete Original Image Files?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                DialogResult.Yes)
            {
                AddedFiles.Clear();
                return;
            }
            foreach (string s in AddedFiles)
                File.Delete(s);
            AddedFiles.Clear();
        }

        public void Paste()
        {
            // The clipboard's file-drop list is read twice, once for the size and once to copy;
            // with no files on it the array is empty and nothing is added.
            var arr = new string[Clipboard.GetFileDropList().Count];
            Clipboard.GetFileDropList().CopyTo(arr, 0);
            AddFiles(arr);
        }

        /// <summary>
        /// Paints the whole thumbnail itself: a white image area, the scaled image, a colored
        /// rounded frame and the 1-based page number centered below.
        /// </summary>
        public void DrawThumbnailWithPageNumber(ThumbnailViewer sender, ThumbnailPaintEventArgs e)
        {
            int index = e.ThumbnailIndex;
            string number = (index + 1).ToString();
            var font = new Font(sender.Font, FontStyle.Regular);
            SizeF size = e.Graphics.MeasureString(number, font);

            Color color = sender.SelectedIndices.Contains(index)
                              ? Color.Violet //Selected thumbnail
                              : Color.WhiteSmoke; //Unselected thumbnail

            using (var path = new GraphicsPath())
            {
                // The image area is inset 4 px from the left and top and stops above the number,
                // leaving the text's measured height plus 5 px.
                var imgRect = new RectangleF(4, 4, e.Graphics.VisibleClipBounds.Width - 9,
                                             e.Graphics.VisibleClipBounds.Height - (size.Height + 5));

                //Top left
                path.AddArc(new RectangleF(0, 0, 16, 16), 180, 90);

                //Top right
                path.AddArc(new RectangleF(e.Graphics.VisibleClipBounds.Width - 17, 0, 16, 16), 270, 90);

                //Bottom right
                path.AddArc(new RectangleF(e.Graphics.VisibleClipBounds.Width - 17,
                                           e.Graphics.VisibleClipBounds.Height - 17, 16, 16), 0, 90);

                //Bottom left
                path.AddArc(new RectangleF(0, e.Graphics.VisibleClipBounds.Height - 17, 16, 16), 90, 90);

                // Two closed figures share one path: the outer outline with 16 px corners and an
                // inner one with 8 px corners around the image area. Under GraphicsPath's default
                // alternate fill mode, FillPath colors only the ring between them, so the image
                // stays visible.
                path.CloseFigure();

                path.AddArc(new RectangleF(4, 4, 8, 8), 180, 90);
                path.AddArc(new RectangleF(e.Graphics.VisibleClipBounds.Width - 13, 4, 8, 8), 270, 90);
                path.AddArc(new RectangleF(e.Graphics.VisibleClipBounds.Width - 13, imgRect.Height - 4, 8, 8), 0, 90);
                path.AddArc(new RectangleF(4, imgRect.Height - 4, 8, 8), 90, 90);
                path.CloseFigure();

                // Fits the image with the smaller ratio to keep its aspect, then centers it.
                // Example: imgRect 91x130 at (4,4) and an image 200x400 give ratios 0.455 and
                // 0.325, so 65x130 placed at x = 4 + 45.5 - 32.5 = 17, y = 4.
                float ratioX = imgRect.Width / e.ThumbnailImage.Width;
                float ratioY = imgRect.Height / e.ThumbnailImage.Height;
                float ratio = Math.Min(ratioX, ratioY);

                float newWidth = e.ThumbnailImage.Width * ratio;
                float newHeight = e.ThumbnailImage.Height * ratio;

                var newRect = new RectangleF(imgRect.X + (imgRect.Width / 2 - (newWidth / 2)),
                                             imgRect.Y + (imgRect.Height / 2 - (newHeight / 2)), newWidth, newHeight);

                e.Graphics.FillRectangle(new SolidBrush(Color.White), imgRect);

                e.ThumbnailImage.Draw(e.Graphics, newRect,
                                      new Rectangle(0, 0, e.ThumbnailImage.Width, e.ThumbnailImage.Height));

                // The frame is drawn after the image and outlined in gray; the number is drawn
                // last, on top.
                e.Graphics.FillPath(new SolidBrush(color), path);

                e.Graphics.DrawPath(new Pen(Color.Gray), path);

                e.Graphics.DrawString(number, font, new SolidBrush(Color.Black),
                                      e.Graphics.VisibleClipBounds.Width / 2 - (size.Width / 2),
                                      e.Graphics.VisibleClipBounds.Height - size.Height);
            }

            e.Handled = true;
        }

        #region Private handlers

        protected override void OnThumbnailPainting(object sender, ThumbnailPaintEventArgs e)
        {
            // Custom drawing runs before the base handler gets the event.
            DrawThumbnailWithPageNumber(sender as ThumbnailViewer, e);
            base.OnThumbnailPainting(sender, e);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // Only file-drop data is added; the base handler runs in either case.
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop, false))
                AddFiles((string[])drgevent.Data.GetData(DataFormats.FileDrop));
            base.OnDragDrop(drgevent);
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            // Offers a drop effect only for file drops.
            if (drgevent.Data.GetDataPresent(DataFormats.FileDrop, false))
                drgevent.Effect = DragDropEffects.All;
            base.OnDragEnter(drgevent);
        }

        public override void DoInsert()
        {
            // Insert pastes files from the clipboard, then the base insert still runs.
            Paste();
            base.DoInsert();
        }

        protected override void Dispose(bool disposing)
        {
            // Clears AddedFiles, Images and the selection first, ignoring any error there, so that
            // component and base disposal still run.
            try
            {
                if (AddedFiles != null)
                    AddedFiles.Clear();
                if (Images != null)
                    Images.Clear();
                if (SelectedIndices != null)
                    SelectedIndices.Clear();
            }
            catch (Exception) { }

            if(disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ThumbnailControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(235,236,239);
            this.ThumbnailFlowStyle = Vintasoft.Imaging.UI.ThumbnailFlowStyle.TopToBottom;
            this.ResumeLayout(false);
        }
    }
}
