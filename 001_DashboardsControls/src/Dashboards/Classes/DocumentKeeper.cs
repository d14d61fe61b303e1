/*
 * Builds a separate, non-preview copy of a report and routes the preview's export commands to it.
 * DocumentKeeper holds a report type and a printing system. The first read of ModifiedCopy creates
 * the report, fixes Letter paper and builds its document under the printing system's wait
 * indicator, and later reads return the same instance. ExportCommandHandler takes over the PDF,
 * XLSX, XLS, CSV and HTML export commands of a print control: it takes format options from the
 * control's printing system but exports from the keeper's copy, and may then open the first file
 * written.
 */
#region
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
#endregion

namespace Dashboards.Classes
{
    public class DocumentKeeper
    {
        /// <summary>
        /// Null until the first read of ModifiedCopy; afterwards the same built report is returned
        /// every time.
        /// </summary>
        private XtraReport _report;
        private Type _type;
        private PrintingSystemBase _ps;

        public DocumentKeeper(Type type, PrintingSystemBase ps)
        {
            _type = type;
            _ps = ps;
        }
        /// <summary>
        /// The report type needs a public parameterless constructor for Activator.CreateInstance,
        /// and must define a parameter named forPreview, which is set before the document is built.
        /// </summary>
        void Prepare()
        {
            _report = (XtraReport)Activator.CreateInstance(_type);
            _report.Parameters["forPreview"].Value = false;
            // The token from TryShow is kept so the finally block hides the same indicator even
            // when CreateDocument throws.
            object waitFormServiceToken = _ps.GetService<DevExpress.XtraPrinting.Preview.IWaitIndicator>().TryShow(DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_CreatingDocument.GetString());
            try
            {
                _report.RollPaper = false;
                _report.PaperKind = PaperKind.Letter;
                _report.CreateDocument(false);
            }
            finally { _ps.GetService<DevExpress.XtraPrinting.Preview.IWaitIndicator>().TryHide(waitFormServiceToken); }
        }

        public XtraReport ModifiedCopy
        {
            get
            {
                if (_report == null)
                    Prepare();
                return _report;
            }
        }
    }

    public class ExportCommandHandler : DevExpress.XtraPrinting.ICommandHandler
    {
        PrintingSystemBase _psOriginal;
        DocumentKeeper _keeper;

        Form ownerForm;
        DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel;

        public ExportCommandHandler(DocumentKeeper keeper)
        {
            this._keeper = keeper;
        }
        public virtual void HandleCommand(PrintingSystemCommand command, object[] args, DevExpress.XtraPrinting.IPrintControl printControl, ref bool handled)
        {
            // Other commands return here with handled left as it was.
            if (!CanHandleCommand(command, printControl))
                return;
            DevExpress.XtraPrinting.ExportOptionsBase options = null;
            ownerForm = (printControl as DevExpress.XtraPrinting.Control.PrintControl).FindForm();
            lookAndFeel = (printControl as DevExpress.XtraPrinting.Control.PrintControl).LookAndFeel;
            _psOriginal = (printControl as DevExpress.XtraPrinting.Control.PrintControl).PrintingSystem;
            // The first export builds the copy here; later exports reuse it.
            PrintingSystemBase _psModified = _keeper.ModifiedCopy.PrintingSystem;
            switch (command)
            {
                case DevExpress.XtraPrinting.PrintingSystemCommand.ExportPdf:
                    options = _psOriginal.ExportOptions.Pdf;
                    break;
                case DevExpress.XtraPrinting.PrintingSystemCommand.ExportXlsx:
                    options = _psOriginal.ExportOptions.Xlsx;
                    break;
                case DevExpress.XtraPrinting.PrintingSystemCommand.ExportXls:
                    options = _psOriginal.ExportOptions.Xls;
                    break;
                case DevExpress.XtraPrinting.PrintingSystemCommand.ExportCsv:
                     options = _psOriginal.ExportOptions.Csv;
                    break;

                case DevExpress.XtraPrinting.PrintingSystemCommand.ExportHtm:
                    options = _psOriginal.ExportOptions.Html;
                    break;
            }

            MyExportHelper exportHelper = new MyExportHelper(_psModified, this.lookAndFeel, this.ownerForm);
            // The callback receives the names of the written files. Only the first is offered for
            // opening, and nothing is opened when the array is empty or the options do not enable
            // the after-export action.
            exportHelper.CreateExportFiles(options, (names) =>
            {
                if (DevExpress.XtraPrinting.Native.ExportOptionsHelper.GetUseActionAfterExportAndSaveModeValue(options) && names.Length > 0)
                {
                   StartProcess(_psModified, names[0]);
                }
            });

            handled = true;
        }

        /// <summary>
        /// The after-export action is read from the copy's printing system, not from the one that
        /// supplied the options. A missing file does nothing; Open launches it, AskUser launches it
        /// only after a Yes, and other values do nothing.
        /// </summary>
        private void StartProcess(PrintingSystemBase ps, string fileName) {
            if (System.IO.File.Exists(fileName)) {
                switch (ps.ExportOptions.PrintPreview.ActionAfterExport) {
                    case DevExpress.XtraPrinting.ActionAfterExport.Open:
                        DevExpress.XtraPrinting.Native.ProcessLaunchHelper.StartProcess(fileName, false);
                        break;
                    case DevExpress.XtraPrinting.ActionAfterExport.AskUser:
                        if (ShouldOpenExportedFile(DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_ExportAndOpen_Message, DevExpress.XtraPrinting.Localization.PreviewStringId.Msg_ExportAndOpen_Caption))
                            DevExpress.XtraPrinting.Native.ProcessLaunchHelper.StartProcess(fileName, false);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// True only when the user answers Yes in the box shown over the owner form captured in
        /// HandleCommand.
        /// </summary>
        protected bool ShouldOpenExportedFile(DevExpress.XtraPrinting.Localization.PreviewStringId messageId, DevExpress.XtraPrinting.Localization.PreviewStringId captionId)
        {
            return DevExpress.XtraPrinting.NotificationService.ShowMessage<PrintingSystemBase>(lookAndFeel, ownerForm, messageId.GetString(), captionId.GetString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        public virtual bool CanHandleCommand(PrintingSystemCommand command, DevExpress.XtraPrinting.IPrintControl printControl)
        {
            return command == PrintingSystemCommand.ExportPdf || command == PrintingSystemCommand.ExportXlsx || command == PrintingSystemCommand.ExportXls || command == PrintingSystemCommand.ExportCsv || command == PrintingSystemCommand.ExportHtm;
        }
    }
}
