/*
 * Static entry points that open the file-center edit and batch forms. Each one builds a form,
 * gives it the FMC taken from UpdateManager and usually a refresh callback, loads data through one
 * of the form's New, Edit or Add methods, and then shows it. All but one show the form modeless
 * and return true; Transfer shows it modally and disposes it afterwards. ViewDocument and
 * NewAttachment can return false without opening anything, when the user lacks the view right or
 * the file fails attachment validation.
 */
using Common;
using Entities;
using System;
using System.IO;
using Proxies;
using SystemShared;

using FileAttachment = SoldeLin.FileCenter.Classes.FileAttachment;
using SoldeLin.FileCenter.Forms;

namespace SoldeLin.FileCenter.Classes
{
    public static class FormManager
    {
        /// <summary>
        /// Read from UpdateManager on each access, so every form gets whatever FMC is current at
        /// the time it is built.
        /// </summary>
        public static CustomControls.FormManagerControl FMC
        {
            get { return Core.Shared.UpdateManager.FMC; }
        }

        /// <summary>
        /// Returns false and opens nothing when the user profile denies viewing; otherwise opens
        /// the edit form on the stored header, passing readOnly through.
        /// </summary>
        public static bool ViewDocument(Guid fileHeaderUID, bool readOnly, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            if (!SystemGlobals.User.Profile.FileCenterRights.AllowView)
            {
                return false;
            }

            ImageEditForm imageEditForm = new ImageEditForm
                {
                    FMC = FMC,
                    RefreshCallbackMethod = refreshMethod
                };

            // The record is loaded before Show, so the form is displayed already populated.
            imageEditForm.Edit(fileHeaderUID, readOnly);
            imageEditForm.Show();

            return true;
        }

        /// <summary>
        /// Validation checks that the extension is a registered attachment type and that the file
        /// size in KB is within that type's limit. suppressError only hides the warning box; the
        /// false result is the same either way.
        /// </summary>
        public static bool NewAttachment(Guid entityUID, Guid folderUID, string fileName, Common.Constants.RefreshCallbackDelegate refreshMethod, bool suppressError = false, Guid? policyUID = null)
        {
            if(!Methods.IsValidAttachment(fileName))
            {
                if(!suppressError)
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.FilePermissionWarning, 
                        Properties.Resources.FilePermissionWarningCaption, 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Warning);
                }
                
                return false;
            }          

            ImageEditForm imageEditForm = new ImageEditForm
                {
                    FMC = FMC,
                    RefreshCallbackMethod = refreshMethod
                };

            imageEditForm.New(entityUID, folderUID, fileName, policyUID: policyUID);
            imageEditForm.Show();

            return true;
        }

        /// <summary>
        /// The form is shown modally and disposed as soon as the modal call returns, unlike the
        /// modeless forms the other methods open.
        /// </summary>
        public static bool Transfer(FileHeader fileHeader, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            ImageEditForm imageEditForm = new ImageEditForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod
            };

      imageEditForm.New(fileHeader);
      imageEditForm.ShowDialog(false);
      imageEditForm.Dispose();

      return true;
    }

        /// <summary>
        /// Entity and folder are preselected on the batch form; with immediateScan the scan starts
        /// only after Show, while the form is already on screen.
        /// </summary>
        public static bool NewBatch(Guid entityUID, Guid folderUID, Common.Constants.RefreshCallbackDelegate refreshMethod,
            bool immediateScan = false)
        {
            ImageBatchForm imageBatchForm = new ImageBatchForm();
            imageBatchForm.FMC = FMC;
            imageBatchForm.RefreshCallbackMethod = refreshMethod;
            imageBatchForm.SelectedEntityUID = entityUID;
            imageBatchForm.SelectedFolderUID = folderUID;
            imageBatchForm.Show();
            if(immediateScan)
            {
                imageBatchForm.Scan();
            }

            return true;
        }

        /// <summary>
        /// Entity and folder are left empty, so the batch starts with nothing preselected;
        /// cancelMethod is optional and may stay null.
        /// </summary>
        public static bool NewBatchFromFile(string filePath, Common.Constants.RefreshCallbackDelegate refreshMethod, CustomControls.FMCForm.CancelCallbackDelegate cancelMethod = null)
        {
            ImageBatchForm imageBatchForm = new ImageBatchForm
            {
                FMC = FMC,
                RefreshCallbackMethod = refreshMethod,
                CancelCallbackMethod = cancelMethod,
                SelectedEntityUID = Guid.Empty,
                SelectedFolderUID = Guid.Empty
            };

            imageBatchForm.AddImages(filePath);
            imageBatchForm.Show();
            return true;
        }

        /// <summary>
        /// No refresh callback is set, so nothing is refreshed when this batch form finishes.
        /// </summary>
        public static bool NewBatchFromMemoryStream(MemoryStream stream)
        {
            ImageBatchForm imageBatchForm = new ImageBatchForm
            {
                FMC = FMC,
                RefreshCallbackMethod = null,
                SelectedEntityUID = Guid.Empty,
                SelectedFolderUID = Guid.Empty
            };

            imageBatchForm.AddImagesFromMemoryStream(stream);
            imageBatchForm.Show();
            return true;
        }


        /// <summary>
        /// No refresh callback is given; the form builds its document from the ACORD form data and
        /// the stream.
        /// </summary>
        public static bool NewDocumentFromACORDForm(AcordForm acordForm, MemoryStream stream)
        {
            ImageEditForm imageEditForm = new ImageEditForm
                {
                    FMC = FMC,
                    RefreshCallbackMethod = null
                };

            imageEditForm.New(acordForm, stream);
            imageEditForm.Show();

            return true;
        }

        public static bool NewDocument(Guid entityUID, Guid folderUID, string[] files, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            ImageEditForm imageEditForm = new ImageEditForm
                {
                    FMC = FMC,
                    RefreshCallbackMethod = refreshMethod
                };

            imageEditForm.New(entityUID, folderUID, files);
            imageEditForm.Show();

            return true;
        }

        /// <summary>
        /// This overload sets OptionalRefreshCallbackMethod rather than RefreshCallbackMethod,
        /// together with an optional cancel callback.
        /// </summary>
        public static bool NewDocument(string fileName, Common.Constants.RefreshCallbackDelegate refreshMethod, CustomControls.FMCForm.CancelCallbackDelegate cancelMethod = null)
        {
            ImageEditForm imageEditForm = new ImageEditForm
            {
                FMC = FMC,
                OptionalRefreshCallbackMethod = refreshMethod,
                CancelCallbackMethod = cancelMethod
            };

            imageEditForm.New(fileName);
            imageEditForm.Show();

            return true;
        }

        /// <summary>
        /// DataState is set to Edit before EditBatch loads the existing batch; the folder is left
        /// empty while the entity is preselected.
        /// </summary>
        public static bool EditBatch(Guid fileHeaderUID, Guid entityUID, Common.Constants.RefreshCallbackDelegate refreshMethod)
        {
            ImageBatchForm imageBatchForm = new ImageBatchForm
                {
                    FMC = FMC,
                    RefreshCallbackMethod = refreshMethod,
                    SelectedEntityUID = entityUID,
                    SelectedFolderUID = Guid.Empty,
                    DataState = CustomControls.Constants.DataState.Edit
                };

            imageBatchForm.EditBatch(fileHeaderUID);
            imageBatchForm.Show();

            return true;
        }

        /// <summary>
        /// File-center tags are fetched from the service on each call and handed to the shared tag
        /// picker, whose result is returned unchanged.
        /// </summary>
        public static bool SelectTags(TrackableCollection<Tag> tags)
        {
            return Tags.Classes.FormManager.SelectTags(tags, ProxyManager.ThinDataServiceProxy.GetFileCenterTags());
        }


    }
}
