/*
 * Builds a batch of pages in a thumbnail strip from a scanner, image files, pasted pages or memory
 * streams, where the pages can be turned, deleted, resized or stripped of blanks, and saves the
 * result as one PDF. Scanning goes through a Document object that Scan or source selection creates
 * on first use; its ScanCompleted event appends the scanned bytes to the strip. Save branches on
 * DataState: in Edit it overwrites the file header that EditBatch loaded, otherwise it builds a
 * new header from SelectedEntityUID and SelectedFolderUID and passes it to FormManager.Transfer.
 * Closing the form disposes the scanner Document.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CustomControls;
using CustomControls.Constants;
using Entities;
using Proxies;
using SoldeLin.FileCenter.Classes;
using SystemShared;

namespace SoldeLin.FileCenter.Forms
{
    /// <summary>
    /// A batch of pages from the scanner, from files or from memory, arranged in the thumbnail
    /// strip. A new batch is transferred into a new document of the selected entity and folder; an
    /// edited batch is saved back to its document.
    /// </summary>
    public partial class ImageBatchForm : FMCForm
    {
        /// <summary>
        /// Created on the first Scan or source selection, with its ScanCompleted handler attached
        /// once at creation; disposed when the form closes.
        /// </summary>
        private Document _document;
        /// <summary>
        /// Set only by EditBatch; saving in the Edit state writes through it, so EditBatch must run
        /// before Save is pressed in that state.
        /// </summary>
        private FileHeader _fileHeader;

        public ImageBatchForm()
        {
            InitializeComponent();
            thumbnailControl.AllowInsert = true;
            thumbnailControl.AllowDelete = true;
            rotationToolStrip.RotateLeftClick += (s, e) => Turn(thumbnailControl.RotateLeft);
            rotationToolStrip.RotateRightClick += (s, e) => Turn(thumbnailControl.RotateRight);
            rotationToolStrip.Rotate180Click += (s, e) => Turn(thumbnailControl.Rotate180);
            rotationToolStrip.FlipHorizontallyClick += (s, e) => Turn(thumbnailControl.FlipHorizontally);
            rotationToolStrip.FlipVerticallyClick += (s, e) => Turn(thumbnailControl.FlipVertically);
        }

        public Guid SelectedEntityUID { get; set; }

        public Guid SelectedFolderUID { get; set; }

        /// <summary>
        /// New makes Save create a document through the transfer window; Edit makes it overwrite
        /// the batch loaded by EditBatch. EditBatch does not set this itself, so the caller must
        /// set Edit for the loaded pages to be saved back.
        /// </summary>
        public DataState DataState { get; set; } = DataState.New;

        /// <summary>
        /// Scans from the default device into the batch; the pages arrive when the scan completes.
        /// </summary>
        public void Scan()
        {
            if (_document == null)
            {
                _document = new Document();
                _document.ScanCompleted += document_ScanCompleted;
            }

            scannerLabel.Text = _document.GetScannerName();
            // Duplex is requested only when the button is checked and the device reports support
            // for it; the scanner label is updated before the scan starts.
            _document.Scan(false, duplexButton.Checked && _document.SupportsDuplex(), colorButton.Checked);
        }

        public void AddImages(string filePath)
        {
            thumbnailControl.AddFile(filePath);
        }

        public void AddImagesFromMemoryStream(MemoryStream stream)
        {
            // Rewinds the stream so that one the caller has just written, left positioned at its
            // end, is read from its start.
            stream.Position = 0;
            thumbnailControl.Images.Add(stream);
        }

        public void EditBatch(Guid fileHeaderUID)
        {
            _fileHeader = ProxyManager.ThickDataServiceProxy.GetFileHeader(fileHeaderUID, true);
            Text = "Edit Batch - " + _fileHeader.Description;
            // The stored file's pages are appended to the strip, after any pages already there.
            thumbnailControl.Images.Add(new MemoryStream(_fileHeader.File.FileData));
        }

        /// <summary>
        /// The pages as one PDF.
        /// </summary>
        public byte[] GetBatch()
        {
            using (MemoryStream stream = new MemoryStream())
            using (VintaSave save = new VintaSave())
            {
                // Same encoding as the viewer's GetDocument: the strip's pages, in order and with
                // their turns, become one PDF.
                save.EncodeImagesToPdfDocument(thumbnailControl.Images, stream, false);
                return stream.ToArray();
            }
        }

        private void Turn(Action turn)
        {
            turn();
            // Only the strip repaints; this form has no separate large-page view to refresh.
            thumbnailControl.Invalidate();
        }

        private void document_ScanCompleted(object sender, EventArgs e)
        {
            byte[] scanned = _document.GetDocumentAsByteArray();
            // An empty result adds nothing; CreateNewFileStream runs after every completion either
            // way.
            if (scanned.Length > 0)
            {
                thumbnailControl.Images.Add(new MemoryStream(scanned));
            }
            _document.CreateNewFileStream();
        }

        /// <summary>
        /// An edited batch is written back; a new one becomes a document through the transfer
        /// window, where it gets its description.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // An empty batch only shows a message and leaves the form open.
            if (thumbnailControl.Images.Count == 0)
            {
                MessageBox.Show(Properties.Resources.NoImagesToExportMessage);
                return;
            }

            if (DataState == DataState.Edit)
            {
                _fileHeader.File.FileData = GetBatch();
                // The size is kept in whole kilobytes by integer division: a 5,000-byte PDF
                // records 4, and anything under 1,024 bytes records 0.
                _fileHeader.File.FileSize = _fileHeader.File.FileData.Length / 1024;
                ProxyManager.ThickDataServiceProxy.SaveFileHeader(_fileHeader, SystemGlobals.User.UID, true);
                // The callback, when set, receives the edited header's UID.
                RefreshCallbackMethod?.Invoke(_fileHeader.UID);
            }
            else
            {
                // The new header for the selected entity is filed under the selected folder and
                // marked as a document; it is not saved here but handed, with the callback, to
                // FormManager.Transfer.
                FileHeader fileHeader = ProxyManager.ThinDataServiceProxy.NewFileHeader(SelectedEntityUID);
                fileHeader.FileFolderUID = SelectedFolderUID;
                fileHeader.IsDocument = true;
                fileHeader.File.FileData = GetBatch();
                fileHeader.File.FileSize = fileHeader.File.FileData.Length / 1024;
                fileHeader.File.FileType = "XDOC";
                Classes.FormManager.Transfer(fileHeader, RefreshCallbackMethod);
            }

            // Runs on both paths, after the PDF has already been built from the pages.
            thumbnailControl.DeleteFilesAddedInSession();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel closes without touching any stored file or calling the callback.
            Close();
        }

        private void scanButton_Click(object sender, EventArgs e)
        {
            Scan();
        }

        private void selectSourceButton_Click(object sender, EventArgs e)
        {
            if (_document == null)
            {
                _document = new Document();
                _document.ScanCompleted += document_ScanCompleted;
            }
            // Shares the first-use creation with Scan, so picking a source first leaves a Document
            // that the next Scan reuses.
            _document.SelectSource();
            scannerLabel.Text = _document.GetScannerName();
        }

        private void addFilesButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = Classes.Constants.Filter, FilterIndex = Classes.Constants.FilterIndex, Multiselect = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    thumbnailControl.AddFiles(dialog.FileNames);
                }
            }
        }

        private void pasteButton_Click(object sender, EventArgs e)
        {
            thumbnailControl.Paste();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            thumbnailControl.DeleteSelected();
        }

        private void removeBlanksButton_Click(object sender, EventArgs e)
        {
            thumbnailControl.RemoveBlanks();
        }

        private void exportButton_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = Classes.Constants.Filter, FilterIndex = Classes.Constants.FilterIndex })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Exports every page, not only the selection; the returned list of written
                    // files is not used here.
                    thumbnailControl.Export(false, dialog.FileName);
                }
            }
        }

        private void sizeItem_Click(object sender, EventArgs e)
        {
            // Anything other than the first four items falls through to ResizeMax, which is how
            // maxSizeItem is handled.
            if (sender == smallSizeItem) thumbnailControl.ResizeSmall();
            else if (sender == normalSizeItem) thumbnailControl.ResizeNormal();
            else if (sender == largeSizeItem) thumbnailControl.ResizeLarge();
            else if (sender == extraLargeSizeItem) thumbnailControl.ResizeExtraLarge();
            else thumbnailControl.ResizeMax();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Releases the scanner document; nulling it means any later Scan would create a fresh
            // Document instead of reusing a disposed one.
            _document?.Dispose();
            _document = null;
            base.OnFormClosed(e);
        }
    }
}
