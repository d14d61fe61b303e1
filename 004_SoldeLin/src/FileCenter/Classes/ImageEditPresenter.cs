/*
 * Presenter that ties an image edit view to a FileHeader held as the base class entity. The base
 * class is given a load delegate (GetFileHeader) and a save delegate (SaveImage). Edit loads an
 * existing header; the New overloads build one from an existing object, a file on disk, several
 * images merged into a temporary PDF, an ACORD form stream, or a file path. Each of them sets
 * DataState and calls UpdateView. UpdateView configures the view and subscribes to header changes,
 * so Summary edits toggle the save options. Print, export and email actions each record an
 * activity, and AddNote creates a note linked to the header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Entities;
using CustomControls;
using SoldeLin.Core.Shared;
using SoldeLin.FileCenter.Interfaces;
using Proxies;
using Vintasoft.Imaging;
using SystemShared;
using Common;
using SoldeLin.Notes.Classes;
using System.Reflection;
using DevExpress.XtraRichEdit;

namespace SoldeLin.FileCenter.Classes
{
	class ImageEditPresenter : BaseEditPresenter
	{
		#region Properties

        public FileHeader FileHeader
        {
            get { return _entity as FileHeader; }
        }

        private IImageEditView ImageEditView
        {
            get { return _view as IImageEditView; }
        }

        public bool IsDocument
        {
            get { return FileHeader.IsDocument; }
        }

        /// <summary>
        /// Kept apart from the entity so that AddNote can reload the header by UID when _entity is
        /// null.
        /// </summary>
        private Guid _fileHeaderUID = Guid.Empty;

        public Common.Constants.RefreshCallbackDelegate RefreshCallbackMethod { get; set; }
        /// <summary>
        /// Set by Edit; the first UpdateView call after it is set returns at once and clears the
        /// flag, so only a later call configures the view.
        /// </summary>
        private bool _onStartup;

		#endregion

		#region Methods

        public ImageEditPresenter(IImageEditView view)
            : base()
        {
            _view = view;
			// The base class calls these delegates to load and save, so both must keep these
			// signatures.
			base.SelectMethod = new SelectDelegate(GetFileHeader);
			base.SaveMethod = new SaveDelegate(SaveImage);
            base.SplashScreenManager = UpdateManager.SplashScreenManager;
        }

		private void SaveImage(object fileHeader)
		{
			// Saves under the current user's UID; the object passed in must be a FileHeader or the
			// cast throws.
			ProxyManager.ThickDataServiceProxy.SaveFileHeader((FileHeader)fileHeader, SystemGlobals.User.UID, true);
		}

		private FileHeader GetFileHeader(Guid fileHeaderUID)
		{
			// Records the UID as a side effect, so a later reload in AddNote uses the same header.
			_fileHeaderUID = fileHeaderUID;
			return ProxyManager.ThickDataServiceProxy.GetFileHeader(fileHeaderUID, true);
		}

        public void Edit(Guid uid, bool readOnlyImages)
        {
            _onStartup = true;
            _fileHeaderUID = uid;
            base.Edit(uid);
            // Set after base.Edit, so this mode is the one in force when UpdateView runs:
            // readOnlyImages gives View, otherwise Edit.
            base.DataState = readOnlyImages ? CustomControls.Constants.DataState.View : CustomControls.Constants.DataState.Edit;
            UpdateView(uid.ToString());
        }

        public void New(FileHeader fileHeader)
        {
            base.DataState = CustomControls.Constants.DataState.New;
            // The given header is used as it is, with no service call, and its UID becomes the one
            // used for later reloads.
            _entity = fileHeader;
            _fileHeaderUID = fileHeader.UID;
			UpdateView("New");
        }

        /// <summary>
        /// Reads the whole file into FileData. If the read throws, the exception is logged and
        /// rethrown, so no file data is stored. Images become "XDOC"; anything
        /// else stores its upper-case extension without the dot.
        /// </summary>
        public void New(Guid entityUID, Guid folderUID, string fileName, bool isDocument = false, Guid? policyUID = null)
        {
            // A fresh header is requested for the entity before the file is read, so FileHeader
            // below refers to this new object.
            base.DataState = CustomControls.Constants.DataState.New;
            _entity = ProxyManager.ThinDataServiceProxy.NewFileHeader(entityUID);
            _fileHeaderUID = FileHeader.UID;

            // FileShare.ReadWrite lets the file be opened even while another process holds it open
            // for writing.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] buffer = new byte[stream.Length];

                try
                {
                    stream.Read(buffer, 0, (int)stream.Length);
                }
                catch (Exception ex)
                {
                    SystemGlobals.EventTracking.LogException(MethodInfo.GetCurrentMethod(), ex, Properties.Resources.ByteArrayErrorMessage);
                    throw;
                }

                FileHeader.File.FileData = buffer;
                FileHeader.FileFolderUID = folderUID;
                // Size is whole KB, truncated: a 2,047-byte file is stored as 1.
                FileHeader.File.FileSize = Methods.GetFileSizeInKB(fileName);
                FileHeader.File.FileName = Path.GetFileName(fileName);
                FileHeader.File.FileType = isDocument ? "XDOC" : Methods.GetFormattedExtention(fileName);
                FileHeader.IsDocument = isDocument;
                FileHeader.PolicyUID = policyUID;
                stream.Close();
            }

			UpdateView("New");
        }

        public void New(AcordForm acordForm, MemoryStream stream)
        {
            base.DataState = CustomControls.Constants.DataState.New;
            // CustomerUID must have a value; reading Value on an empty nullable throws
            // InvalidOperationException.
            _entity = ProxyManager.ThinDataServiceProxy.NewFileHeader(acordForm.CustomerUID.Value);
            _fileHeaderUID = FileHeader.UID;
            FileHeader.Description = acordForm.AcordEdition.Description;
            FileHeader.Summary = acordForm.AlternateDescription;
            FileHeader.IsDocument = true;
            // The form's notes are attached to the new header so that they belong to the stored
            // document.
            foreach (var item in acordForm.NoteHeaders)
            {
                FileHeader.NoteHeaders.Add(item);
            }

            // ToArray copies the whole stream buffer, whatever the stream's current position.
            FileHeader.File.FileData = stream.ToArray();

            UpdateView("New");
        }

        /// <summary>
        /// Merges the given image files into a single temporary PDF and stores it as a document
        /// through the file-based New, with isDocument true, so the type becomes "XDOC".
        /// </summary>
        public void New(Guid entityUID, Guid folderUID, string[] files)
        {
            using (ImageCollection images = new ImageCollection())
            {
                // The path is joined by plain concatenation, so TempPath must end with a directory
                // separator; the new GUID keeps the name unique.
                string fileName = Globals.TempPath + Guid.NewGuid().ToString() + ".pdf";

                foreach (string file in files)
                {
                    images.Add(file);
                }

                using (VintaSave save = new VintaSave())
                {
                    save.EncodeImagesToPdfDocument(images, fileName, false, false);
                }

                New(entityUID, folderUID, fileName, true);
                // Deleting is possible here because New has already read the whole PDF into
                // FileData.
                File.Delete(fileName);

                images.ClearAndDisposeItems();
                images.ClearCache();
            }
        }

        public void New(string fileName)
        {
            base.DataState = CustomControls.Constants.DataState.New;
            // Guid.Empty is passed as the entity, so the header starts without an assigned entity.
            _entity = ProxyManager.ThinDataServiceProxy.NewFileHeader(Guid.Empty);
            _fileHeaderUID = FileHeader.UID;
            FileHeader.IsDocument = true;
            FileHeader.File.FileData = SystemMethods.FilePathToByteArray(fileName, assumeTemp: false);

            UpdateView("New");
        }

        protected override void UpdateView(string uidText)
        {
            if (_onStartup)
            {
                _onStartup = false;
                return;
            }

            if (HasView)
            {
                _view.DataState = base.DataState;
                // The caption shows "Document" or "File Attachment" from IsDocument, and the
                // entity's display name or "Not Assigned" when there is no entity.
                _view.BuildCaption(FileHeader.Description, FileHeader.IsDocument ? "Document" : "File Attachment",
                    FileHeader.Entity == null ? "Not Assigned" : FileHeader.Entity.DisplayName);
                if (base.DataState == CustomControls.Constants.DataState.View)
                {
                    ImageEditView.DisableEditing();
                }

                // Locking is checked separately from the View mode, so a locked header also blocks
                // image editing in Edit mode.
                if(FileHeader.Locked)
                {
                    ImageEditView.LockImageEditing();
                }

                ImageEditView.SetFileMode();
            }
			
            // The handler is attached whether or not a view exists, and before the base update
            // runs.
            FileHeader.PropertyChanged += new PropertyChangedEventHandler(FileHeaderPropertyChanged);
            base.UpdateView(uidText);
        }

		public void Print()
		{
			ImageEditView.ImageViewer.Print();
			// The activity is logged after the print call; export and email follow the same order
			// with "EXPRT" and "EMAIL".
			AddActivity("PRINT");
		}

		public void ExportAll()
		{
			ImageEditView.ImageViewer.ExportAll(false);
			AddActivity("EXPRT");
		}

		public void ExportSelected()
		{
			ImageEditView.ImageViewer.ExportSelected(false);
			AddActivity("EXPRT");
		}

		public void EmailAll()
		{
			List<string> filesToSend = new List<string>();
			// Documents are exported page by page through the viewer; an attachment is written
			// once to a temp file and its path is collected.
			if(FileHeader.IsDocument)
			{
				filesToSend = ImageEditView.ImageViewer.ExportAll(true);
			}
			else
			{
				using(FileAttachment attachment = new FileAttachment(FileHeader, true))
				{
					attachment.SaveToTemp(true);
					// FilePath is read inside the using block, before the attachment is disposed.
					filesToSend.Add(attachment.FilePath);
				}
			}
			// A fresh copy of the header is fetched and passed along, so the email is linked to
			// the stored record; EmailSelected passes no header.
			FileHeader fileHeader = ProxyManager.ThickDataServiceProxy.GetFileHeader(FileHeader.UID, false);
			Notes.Classes.FormManager.NewEmail(FileHeader.EntityUID, filesToSend, fileHeaders: fileHeader);
			AddActivity("EMAIL");
		}

		public void EmailSelected()
		{
			List<string> filesToSend = ImageEditView.ImageViewer.ExportSelected(true);
			Notes.Classes.FormManager.NewEmail(FileHeader.EntityUID, filesToSend);
			AddActivity("EMAIL");
		}

		public void AddActivity(string activityType)
		{
			// The file header's UID fills both of the last two arguments, under the "FILE"
			// category.
			ProxyManager.ThinDataServiceProxy.AddActivity(FileHeader.EntityUID, SystemGlobals.User.UID, "FILE",
				activityType, FileHeader.UID, FileHeader.UID);
		}

		/// <summary>
		/// Works even when _entity is null: the header is reloaded by the stored UID for this call
		/// only and cleared again at the end, so the presenter's state is unchanged. The summary is
		/// loaded as plain text into a rich-edit server to produce the note's RTF.
		/// </summary>
		public void AddNote(bool openForEditing = false, bool isTask = false)
		{
            bool newCopy = false;
            if (FileHeader == null)
            {
                _entity = GetFileHeader(_fileHeaderUID);
                newCopy = true;
            }
                
            NoteHeader noteHeader = ProxyManager.ThinDataServiceProxy.NewNote(FileHeader.EntityUID);
            var note = noteHeader.Notes.FirstOrDefault();    
            RichEditDocumentServer server = new RichEditDocumentServer();
            server.Text = FileHeader.Summary;
            noteHeader.Description = FileHeader.Description;
            noteHeader.CategoryUID = FileHeader.CategoryUID;
            note.RTF = server.RtfText;
            note.Text = FileHeader.Summary;
            noteHeader.LinkFileHeader(FileHeader.UID);
            if(FileHeader.PolicyUID.HasValue)
            {
                noteHeader.LinkPolicy(FileHeader.PolicyUID.Value);
            }
            noteHeader.SuppressLinkUpdate = true;

            // Each tag is fetched again from the service; a tag hidden from notes is switched on
            // and marked Modified so that saving the note persists the change.
            foreach (Tag tag in FileHeader.Tags)
            {
                Tag anotherTag = ProxyManager.ThinDataServiceProxy.GetTag(tag.UID);
                // Make sure we add this tag to the notes
                if(!anotherTag.ShowInNotes)
                {
                    anotherTag.ChangeTracker.ChangeTrackingEnabled = true;
                    anotherTag.ShowInNotes = true;
                    anotherTag.ChangeTracker.State = ObjectState.Modified;
                }

                noteHeader.Tags.Add(anotherTag);
            }            

            if (isTask)
            {
                noteHeader.ToggleTaskAssigned();
            }

            // With openForEditing the note form opens and the user saves; otherwise the note is
            // saved at once under the current user.
            if (openForEditing)
            {
                Notes.Classes.FormManager.NewNote(note, RefreshCallbackMethod);
            }
            else
            {
                ProxyManager.ThinDataServiceProxy.SaveNote(noteHeader, SystemGlobals.User.UID);
            }
            if(newCopy)
            {
                _entity = null;
            }
          
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Only Summary changes refresh the save options; any exception raised while updating the
		/// view is ignored.
		/// </summary>
		private void FileHeaderPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			try
			{
				if(e.PropertyName == "Summary")
				{
					ImageEditView.SetSaveOptions(ShowSaveOptions);
				}
			}
			catch
			{
			}
		}

        public bool ShowSaveOptions
        {
            get
            {
                // True only for a non-empty summary on a header that is not newly added; a
                // brand-new header with a summary gives false.
                return !string.IsNullOrEmpty(FileHeader.Summary) && FileHeader.ChangeTracker.State != Entities.ObjectState.Added;
            }
        }

		#endregion
	}
}
