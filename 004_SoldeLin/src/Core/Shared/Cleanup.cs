/*
 * Empties the temp folder beside the executable by deleting its top-level files one at a time and
 * ignoring any file that cannot be deleted.
 */
using System.IO;
using System.Windows.Forms;

namespace SoldeLin.Core.Shared
{
    public static class Cleanup
    {
        public static void ClearDirectory(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                foreach (string fileName in Directory.GetFiles(folderPath))
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    { }
                }
            }
        }

        public static void CleanOnStartupShutdown()
        {
            // Subfolders of temp are left alone, and a missing folder makes this do nothing.
            string path = Path.GetDirectoryName(Application.ExecutablePath).ToString() + @"\temp\";

            ClearDirectory(path);
        }
    }
}
