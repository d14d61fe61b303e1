/*
 * Static helpers that classify files and build attachment data. Image and PDF extensions count as
 * "XDOC" documents, and any other file counts as an attachment identified by its upper-case
 * extension. Attachment types and their maximum sizes in KB come from the data service, which also
 * feeds the file dialog filter and the checks on Outlook attachments. A separate check flags PDFs
 * whose resources use CCITT G3 or JBIG2 compression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CustomControls;
using Entities;
using ImageRotationToolStrip;
using SoldeLin.Core.Shared;
using Proxies;
using SystemShared;
using Vintasoft.Imaging.Pdf;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.IO;

namespace SoldeLin.FileCenter.Classes
{
    public static class Methods
    {
        #region Methods

        public static bool CheckForUnsupportedCompression(PdfDocument document)
        {
            // True as soon as any resource uses CCITT G3 or JBIG2; every other compression gives
            // false.
            return document.GetResources().Any(image => image.Compression == PdfCompression.CcittG3 || image.Compression == PdfCompression.Jbig2);
        }

        /// <summary>
        /// Each file is appended to one of the caller's lists, both of which must be non-null;
        /// anything already in them is kept.
        /// </summary>
        public static void SeperateFileTypes(List<string> files, ref List<string> attachments, ref List<string> documents)
        {
            foreach (string file in files)
            {
                if(IsFileAnXDOC(file))
                {
                    documents.Add(file);
                }
                else
                {
                    attachments.Add(file);
                }
            }
        }

        public static bool IsFileAnXDOC(string file)
        {

            return GetFileTypeFromFilePath(file) == "XDOC";
        }

        public static bool IsFileListAnXDOC(List<string> files)
        {
            // An empty list gives true, since All holds vacuously.
            return files.All(file => GetFileTypeFromFilePath(file) == "XDOC");
        }

        public static string GetFileTypeFromFilePath(string file)
        {
            // "Scan.Jpeg" gives "JPEG", which is in the set and maps to "XDOC"; "notes.txt" gives
            // "TXT"; a name without an extension gives an empty string.
            string ext = Path.GetExtension(file).Replace(".", string.Empty).ToUpper();
            if (new[] { "BMP", "GIF", "JPG", "JPEG", "PDF", "PNG", "TIF", "TIFF" }.Contains(ext))
            {
                return "XDOC";
            }

            return ext;
        }

        public static FileHeader FileHeaderFromOutlookAttachment(Guid entityUID, bool allowUnlocked, Outlook.Attachment attachment)
        {
            string extention = GetFormattedExtention(attachment.FileName);
            AttachmentFileType type = ProxyManager.ThinDataServiceProxy.GetAttachmentFileTypeByExtention(extention);
            // Returns null when the extension is not a registered type or the size exceeds that
            // type's limit.
            if (type == null)
            {
                return null;
            }

            // Whole KB, truncated: a size of 1,500 gives 1, and a size equal to MaxFileSize still
            // passes.
            int size = attachment.Size / 1024;
            if (size > type.MaxFileSize)
            {
                return null;
            }

            FileHeader fileHeader = ProxyManager.ThinDataServiceProxy.NewFileHeader(entityUID, suppressFolderLookup: false);
            fileHeader.Description = attachment.DisplayName;
            fileHeader.IsDocument = false;
            // An attachment is locked unless the caller allows unlocked ones.
            fileHeader.Locked = !allowUnlocked;
            fileHeader.File.FileName = attachment.FileName;
            fileHeader.File.FileSize = size;
            fileHeader.File.FileType = extention;
            // The attachment is saved under its own name in the temp folder and then read back
            // into FileData.
            string actualFileName = Globals.TempPath + Path.GetFileName(attachment.FileName);
            attachment.SaveAsFile(actualFileName);
            fileHeader.File.FileData = SystemMethods.FilePathToByteArray(actualFileName, true);

            return fileHeader;
        }

        public static string GetAttachmentsFilter()
        {
            string filter = string.Empty;
            var attachmentFileTypes = ProxyManager.ThinDataServiceProxy.GetAttachmentFileTypes();
            foreach (AttachmentFileTypesView attachmentFileType in attachmentFileTypes)
            {
                // Types ("Word", "DOCX") and ("Text", "TXT") give "Word|*.docx|Text|*.txt", with
                // no bar after the last pair; an empty list gives an empty string.
                filter += attachmentFileType.Description + "|*." + attachmentFileType.FileType.ToLower();
                if (attachmentFileType != attachmentFileTypes.Last())
                {
                    filter += "|";
                }
            }

            return filter;
        }

        public static string GetFormattedExtention(string fileName)
        {
            string extention = Path.GetExtension(fileName);
            if (!string.IsNullOrEmpty(extention))
            {
                // ".pdf" becomes "PDF"; an empty extension is returned unchanged.
                return extention.Remove(0, 1).ToUpper();
            }

            return extention;
        }

        public static bool IsValidAttachment(string fileName)
        {
            string extention = GetFormattedExtention(fileName);
            AttachmentFileType type = ProxyManager.ThinDataServiceProxy.GetAttachmentFileTypeByExtention(extention);
            if (type == null)
            {
                return false;
            }

            // Both sides are in whole KB, so a 1,024 limit accepts files up to 1,049,599 bytes;
            // the file must exist for its length to be read.
            return GetFileSizeInKB(fileName) <= type.MaxFileSize;
        }

        public static int GetFileSizeInKB(string fileName)
        {
            FileInfo info = new FileInfo(fileName);
            // Integer division truncates, so any file under 1,024 bytes counts as 0 KB.
            return (int)(info.Length / 1024);
        }

        #endregion
    }
}
