/*
 * Writes an attachment's stored bytes to a temp file and opens it with the default application.
 * The callback handed to that call then either just deletes the temp file (read-only) or first
 * reads the edited bytes back into the header. When that delete fails, a 10-second timer re-runs
 * the read-back-and-delete step.
 */
using System;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Entities;
using SoldeLin.Core.Shared;
using Proxies;
using SystemShared;

namespace SoldeLin.FileCenter.Classes
{
    class FileAttachment : IDisposable
    {
        /// <summary>
        /// Starts disabled and is started only when the delete fails; its handler stops it before
        /// retrying, so at most one retry is pending.
        /// </summary>
        System.Timers.Timer _timer;

        FileHeader FileHeader { get; set; }
        public string FilePath { get; set; }
        bool ReadOnly { get; set; }

        public FileAttachment(FileHeader fileHeader, bool readOnly=false)
        {
            ReadOnly = readOnly;
            FileHeader = fileHeader;
            _timer = new System.Timers.Timer();
            _timer.Enabled = false;
            _timer.Interval = 10 * 1000;
            _timer.Elapsed += ElapsedTimer;
        }

        public FileAttachment(Guid fileHeaderUID, bool readOnly = false)
        {
            ReadOnly = readOnly;
            FileHeader = ProxyManager.ThickDataServiceProxy.GetFileHeader(fileHeaderUID, true);
            _timer = new System.Timers.Timer();
            _timer.Enabled = false;
            _timer.Interval = 10 * 1000;
            _timer.Elapsed += ElapsedTimer;
        }

        public void Dispose()
        {
        }

        public void SaveToTemp(bool useOriginalName)
        {
            // With useOriginalName the stored file name is used as is; otherwise the UID plus the
            // uppercased file type, e.g. type "pdf" gives "<UID>.PDF".
            FilePath = BuildAttachmentPath(
                useOriginalName ? FileHeader.File.FileName : FileHeader.UID.ToString(),
                useOriginalName ? string.Empty : FileHeader.File.FileType);

            // A failed write is ignored, so FilePath is set even when no file was written.
            try
            {
                SystemMethods.SaveByteArray(FilePath, FileHeader.File.FileData);
            }
            catch (Exception) { }
        }

        public void Open()
        {
            SaveToTemp(false);

            if (ReadOnly)
            {
                SystemMethods.OpenFileWithDefaultApplication(FilePath, ProcessExited);
                return;
            }

            SystemMethods.OpenFileWithDefaultApplication(FilePath, ProcessExitedAndSave);
        }

        void ProcessExited(object sender, EventArgs e)
        {
            File.Delete(FilePath);
        }

        void ProcessExitedAndSave(object sender, EventArgs e)
        {
            Thread.Sleep(1500);

            // A locked header keeps its bytes, but the temp file is still deleted.
            if (!FileHeader.Locked)
                FileHeader.File.FileData = SystemMethods.FilePathToByteArray(FilePath, true);

            try
            {
                File.Delete(FilePath);
            }
            catch
            {
                _timer.Start();
            }
        }

        void ElapsedTimer(object sender, ElapsedEventArgs e)
        {
            _timer.Stop();

            // Runs on a timer thread rather than the UI thread; each retry reads the file back
            // again before trying the delete.
            ProcessExitedAndSave(null, new EventArgs());
        }
        
        string BuildAttachmentPath(string fileBaseName, string fileType)
        {
            string path = fileBaseName;
            if (!string.IsNullOrEmpty(fileType)) path += "." + fileType.ToUpper();

            return Globals.TempPath + path;
        }
    }
}
