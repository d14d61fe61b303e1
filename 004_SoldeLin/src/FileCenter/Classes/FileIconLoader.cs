/*
 * Fetches the shell's icon for a file type, judged only by the extension of the given name, so no
 * file has to exist. The shell fills a native icon handle; a managed clone is returned and the
 * native handle is released in the finally block. Any exception during the lookup or the
 * conversion yields null.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;

namespace SoldeLin.FileCenter.Classes
{
    public static class FileIconLoader
    {
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        private const uint SHGFI_ICON = 0x000000100;     // get icon
        private const uint SHGFI_LARGEICON = 0x000000000;    // get large icon
        private const uint SHGFI_SMALLICON = 0x000000001;    // get small icon
        /// <summary>
        /// With this flag the shell goes by the name and FILE_ATTRIBUTE_NORMAL rather than reading
        /// a file on disk.
        /// </summary>
        private const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

        public static Icon GetFileIcon(string fileName, bool largeIcon)
        {
            string extention = Path.GetExtension(fileName);
            // Only the extension matters, so "C:\docs\report.PDF" becomes "*.PDF"; a name with no
            // extension becomes "*".
            fileName = "*" + extention;
            SHFILEINFO fileInfo = new SHFILEINFO();
            try
            {
                // shell32 is a Windows library; elsewhere the call throws DllNotFoundException and
                // no icon is returned, as for a failed lookup.
                if(largeIcon)
                {
                    SHGetFileInfo(fileName, FILE_ATTRIBUTE_NORMAL, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), SHGFI_ICON | SHGFI_LARGEICON | SHGFI_USEFILEATTRIBUTES);
                }
                else
                {
                    SHGetFileInfo(fileName, FILE_ATTRIBUTE_NORMAL, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), SHGFI_ICON | SHGFI_SMALLICON | SHGFI_USEFILEATTRIBUTES);
                }

                // Cloned because the finally block destroys the shell's handle, and the returned
                // icon must not depend on it.
                return (Icon)Icon.FromHandle(fileInfo.hIcon).Clone();
            }
            catch
            {
                return null;
            }
            finally
            {
                // The struct starts zeroed, so a call that filled no icon leaves nothing to
                // destroy.
                if (fileInfo.hIcon != IntPtr.Zero)
                {
                    DestroyIcon(fileInfo.hIcon);
                }
            }
        }
    }
}
