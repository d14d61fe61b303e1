/*
 * Edits one stored file header through an ImageEditPresenter, which holds the FileHeader and does
 * the loading, saving, printing, exporting and e-mailing, while the form forwards calls and shows
 * state. The Edit and New overloads pass the open request to the presenter; the members that read
 * FileHeader need the presenter to hold one by then. Description, summary, customer and folder are
 * bound straight to that header, so edits reach it at once. A document's pages stay in the viewer
 * until ValidateData copies them back, just before the base validation runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;
using Proxies;
using SoldeLin.FileCenter.Classes;
using SoldeLin.FileCenter.Controls;
using SoldeLin.FileCenter.Interfaces;

namespace SoldeLin.FileCenter.Forms
{
    /// <summary>
    /// Edit window of a stored file: a document shows its pages in the image viewer, an
    /// attachment its file, opened in its own program. The summary can become a note or a task.
    /// </summary>
    public partial class ImageEditForm : BaseEditForm, IImageEditView
    {
        public ImageEditForm()
        {
            InitializeComponent();
            // In the designer no presenter is built and the save and cancel items are left
            // unwired.
            if (!CustomControlMethods.IsDesignerHosted(this))
            {
                Presenter = new ImageEditPresenter(this);
                saveButtonItem.ItemClick += (s, e) => Presenter.Save();
                cancelButtonItem.ItemClick += (s, e) => Presenter.Cancel();
            }
        }

        /// <summary>
        /// Presenter cast to its concrete type; it is null if Presenter holds some other type.
        /// </summary>
        private ImageEditPresenter ImageEditPresenter
        {
            get { return Presenter as ImageEditPresenter; }
        }

        private FileHeader FileHeader
        {
            get { return ImageEditPresenter.FileHeader; }
        }

        /// <summary>
        /// Called with the saved header's UID, as RefreshCallbackMethod is, when the caller's
        /// refresh may be missing.
        /// </summary>
        public Common.Constants.RefreshCallbackDelegate OptionalRefreshCallbackMethod { get; set; }

        public ImageViewerControl ImageViewer
        {
            get { return imageViewerControl; }
        }

        public void Edit(Guid fileHeaderUID, bool readOnly)
        {
            // Copied to the presenter before each load, so the presenter holds the callback
            // current at this call.
            ImageEditPresenter.RefreshCallbackMethod = RefreshCallbackMethod;
            ImageEditPresenter.Edit(fileHeaderUID, readOnly);
        }

        public void New(Guid entityUID, Guid folderUID, string fileName, bool isDocument = false, Guid? policyUID = null)
        {
            ImageEditPresenter.RefreshCallbackMethod = RefreshCallbackMethod;
            ImageEditPresenter.New(entityUID, folderUID, fileName, isDocument, policyUID);
        }

        public void New(Guid entityUID, Guid folderUID, string[] files)
        {
            ImageEditPresenter.RefreshCallbackMethod = RefreshCallbackMethod;
            ImageEditPresenter.New(entityUID, folderUID, files);
        }

        public void New(FileHeader fileHeader)
        {
            ImageEditPresenter.RefreshCallbackMethod = RefreshCallbackMethod;
            ImageEditPresenter.New(fileHeader);
        }

        public void New(AcordForm acordForm, MemoryStream stream)
        {
            ImageEditPresenter.New(acordForm, stream);
        }

        public void New(string fileName)
        {
            ImageEditPresenter.New(fileName);
        }

        public override void SetBindings()
        {
            // Bindings are cleared first because WinForms throws when a second binding targets the
            // same EditValue property, which lets SetBindings run again for another header.
            // OnPropertyChanged writes each keystroke to the header instead of waiting until the
            // field loses focus.
            descriptionTextEdit.DataBindings.Clear();
            summaryMemoEdit.DataBindings.Clear();
            descriptionTextEdit.DataBindings.Add("EditValue", FileHeader, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            summaryMemoEdit.DataBindings.Add("EditValue", FileHeader, "Summary", true, DataSourceUpdateMode.OnPropertyChanged);
            ShowTags();
            ShowFiling();
            // Only documents go to the viewer; other files are shown through the file panel that
            // SetFileMode sets up.
            if (FileHeader.IsDocument)
            {
                imageViewerControl.LoadDocument(FileHeader.File.FileData);
            }
            SetSaveOptions(ImageEditPresenter.ShowSaveOptions);
        }

        /// <summary>
        /// A document's pages, as the viewer holds them, become the stored file.
        /// </summary>
        public override bool ValidateData()
        {
            // Skipped for attachments, locked headers and view mode, so their stored bytes are
            // left as they are.
            if (FileHeader.IsDocument && !FileHeader.Locked && DataState != CustomControls.Constants.DataState.View)
            {
                FileHeader.File.FileData = imageViewerControl.GetDocument();
                // Integer division gives whole kilobytes rounded down: 5,000 bytes gives 4, and
                // anything under 1,024 bytes gives 0.
                FileHeader.File.FileSize = FileHeader.File.FileData.Length / 1024;
                FileHeader.File.FileType = "XDOC";
            }

            return base.ValidateData();
        }

        public override void PresenterSaved()
        {
            // Runs before the base handling, and only when a caller has set it; it receives the
            // UID of the header just saved.
            OptionalRefreshCallbackMethod?.Invoke(FileHeader.UID);
            base.PresenterSaved();
        }

        /// <summary>
        /// Unlike DisableEditing, this leaves description, summary and tags editable and only
        /// freezes the pages; the open button is relabelled to show the lock.
        /// </summary>
        public void LockImageEditing()
        {
            imageViewerControl.SetReadOnly(true);
            openFileButton.Text = "Open (locked)";
        }

        public void DisableEditing()
        {
            descriptionTextEdit.Properties.ReadOnly = true;
            summaryMemoEdit.Properties.ReadOnly = true;
            tagsButton.Enabled = false;
            imageViewerControl.SetReadOnly(true);
        }

        /// <summary>
        /// A document shows its pages; any other file shows its name, size and icon, and opens in
        /// its own program.
        /// </summary>
        public void SetFileMode()
        {
            // The E-mail button and the note and task buttons are not touched here, so e-mailing
            // the whole file stays available for both kinds.
            bool document = FileHeader.IsDocument;
            imageViewerControl.Visible = document;
            filePanel.Visible = !document;
            printButton.Visible = document;
            exportAllButton.Visible = document;
            exportSelectedButton.Visible = document;
            emailSelectedButton.Visible = document;
            if (!document)
            {
                // For example, a file named report.pdf with FileSize 120 reads "report.pdf (120
                // KB)".
                fileNameLabel.Text = string.Format("{0} ({1} KB)", FileHeader.File.FileName, FileHeader.File.FileSize);
                // A null file name is passed as empty, and a null icon leaves the picture box with
                // no image.
                fileIconPictureBox.Image = FileIconLoader.GetFileIcon(FileHeader.File.FileName ?? string.Empty, true)?.ToBitmap();
            }
        }

        public void SetSaveOptions(bool hasComments)
        {
            addNoteButton.Visible = hasComments;
            addTaskButton.Visible = hasComments;
        }

        /// <summary>
        /// A batch transferred with no entity (from a file or from memory) is filed here under a customer and a folder.
        /// </summary>
        private void ShowFiling()
        {
            // A header whose EntityUID is empty has no customer yet, so the customer and folder
            // pickers are shown and bound to it.
            bool unfiled = FileHeader.EntityUID == Guid.Empty;
            entityLabel.Visible = entityLookUpEdit.Visible = folderLabel.Visible = folderLookUpEdit.Visible = unfiled;
            // Old bindings are dropped on every call, so a filed header keeps no picker bindings
            // left over from an earlier unfiled one.
            entityLookUpEdit.DataBindings.Clear();
            folderLookUpEdit.DataBindings.Clear();
            if (!unfiled)
                return;
            // Picking a customer writes its UID into EntityUID; the folder list keeps only folders
            // whose AllowFiles is set.
            entityLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetCustomerSearchViews(string.Empty);
            entityLookUpEdit.Properties.DisplayMember = "DisplayName";
            entityLookUpEdit.Properties.ValueMember = "UID";
            entityLookUpEdit.DataBindings.Add("EditValue", FileHeader, "EntityUID", true, DataSourceUpdateMode.OnPropertyChanged);
            folderLookUpEdit.Properties.DataSource = ProxyManager.ThinDataServiceProxy.GetFileFolders("C").Where(f => f.AllowFiles).ToList();
            folderLookUpEdit.Properties.DisplayMember = "DisplayName";
            folderLookUpEdit.Properties.ValueMember = "UID";
            folderLookUpEdit.DataBindings.Add("EditValue", FileHeader, "FileFolderUID", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void ShowTags()
        {
            tagsLabel.Text = Entities.Tag.GetTagsAsDelimitedString(FileHeader.Tags, "; ");
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            ImageEditPresenter.Print();
        }

        private void exportAllButton_Click(object sender, EventArgs e)
        {
            ImageEditPresenter.ExportAll();
        }

        private void exportSelectedButton_Click(object sender, EventArgs e)
        {
            ImageEditPresenter.ExportSelected();
        }

        private void emailAllButton_Click(object sender, EventArgs e)
        {
            ImageEditPresenter.EmailAll();
        }

        private void emailSelectedButton_Click(object sender, EventArgs e)
        {
            ImageEditPresenter.EmailSelected();
        }

        private void addNoteButton_Click(object sender, EventArgs e)
        {
            ImageEditPresenter.AddNote(openForEditing: true);
        }

        private void addTaskButton_Click(object sender, EventArgs e)
        {
            ImageEditPresenter.AddNote(openForEditing: true, isTask: true);
        }

        private void tagsButton_Click(object sender, EventArgs e)
        {
            // Tags have no data binding, so when the tag dialog reports a change the header is
            // flagged as modified by hand and the label is redrawn.
            if (Classes.FormManager.SelectTags(FileHeader.Tags))
            {
                FileHeader.MarkAsModified();
                ShowTags();
            }
        }

        private void openFileButton_Click(object sender, EventArgs e)
        {
            // The attachment opens read-only exactly when the form is in view mode.
            new FileAttachment(FileHeader, DataState == CustomControls.Constants.DataState.View).Open();
        }
    }
}
