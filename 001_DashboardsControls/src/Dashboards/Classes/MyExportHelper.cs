using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting;

namespace Dashboards.Classes
{
    /// <summary>
    /// Exports a printing system's document with the given options: asks for the file name and
    /// hands the written file names to the callback.
    /// </summary>
    public class MyExportHelper
    {
        private readonly PrintingSystemBase _ps;
        private readonly UserLookAndFeel _lookAndFeel;
        private readonly Form _ownerForm;

        public MyExportHelper(PrintingSystemBase ps, UserLookAndFeel lookAndFeel, Form ownerForm)
        {
            _ps = ps;
            _lookAndFeel = lookAndFeel;
            _ownerForm = ownerForm;
        }

        public void CreateExportFiles(ExportOptionsBase options, Action<string[]> callback)
        {
            if (options == null)
                return;

            string extension = options.FileExtension;
            using (var dialog = new SaveFileDialog { Filter = extension.TrimStart('.').ToUpper() + " files|*" + extension, DefaultExt = extension })
            {
                if (dialog.ShowDialog(_ownerForm) != DialogResult.OK)
                    return;

                _ps.Export(options, dialog.FileName);
                callback(new[] { dialog.FileName });
            }
        }
    }
}
