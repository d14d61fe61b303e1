// Stand-in for DevExpress: the document viewer, print preview window and print control, showing a report's text pages.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting.Control
{
    /// <summary>Shows a printing system's pages as text and passes commands to it.</summary>
    public class PrintControl : System.Windows.Forms.Control, IPrintControl
    {
        private readonly TextBox _textBox;
        private PrintingSystemBase _printingSystem;

        public PrintControl()
        {
            _textBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), Name = "pagesTextBox" };
            Controls.Add(_textBox);
        }

        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();

        public PrintingSystemBase PrintingSystem
        {
            get { return _printingSystem; }
            set { _printingSystem = value; UpdatePages(); }
        }

        /// <summary>The text shown: the pages of the printing system.</summary>
        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        public void UpdatePages()
        {
            _textBox.Text = _printingSystem == null ? string.Empty : string.Join(Environment.NewLine, _printingSystem.GetLines());
        }

        public void ExecCommand(PrintingSystemCommand command, object[] args)
        {
            if (_printingSystem != null)
                _printingSystem.ExecCommand(command, args, this);
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public interface IWaitIndicator
    {
        object TryShow(string description);

        bool TryHide(object token);
    }

    /// <summary>Shows the wait cursor while a document is built.</summary>
    internal class WaitIndicator : IWaitIndicator
    {
        public object TryShow(string description)
        {
            var cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            return cursor;
        }

        public bool TryHide(object token)
        {
            Cursor.Current = token as Cursor ?? Cursors.Default;
            return true;
        }
    }

    /// <summary>Shows a report (DocumentSource) and follows each new document it builds.</summary>
    public class DocumentViewer : DevExpress.XtraPrinting.Control.PrintControl
    {
        private object _documentSource;

        public bool IsMetric { get; set; }

        public object DocumentSource
        {
            get { return _documentSource; }
            set
            {
                var oldReport = _documentSource as XtraReport;
                if (oldReport != null)
                    oldReport.DocumentCreated -= ReportDocumentCreated;
                _documentSource = value;
                var report = value as XtraReport;
                if (report != null)
                {
                    report.DocumentCreated += ReportDocumentCreated;
                    PrintingSystem = report.PrintingSystem;
                }
                else
                {
                    PrintingSystem = value as PrintingSystemBase;
                }
            }
        }

        private void ReportDocumentCreated(object sender, EventArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new Action(UpdatePages));
            else
                UpdatePages();
        }

        public void ExecCommand(PrintingSystemCommand command)
        {
            ExecCommand(command, new object[0]);
        }
    }

    /// <summary>The print preview window: the pages, with print and export commands.</summary>
    public class PrintPreviewRibbonFormEx : Form
    {
        private readonly DevExpress.XtraPrinting.Control.PrintControl _printControl;

        public PrintPreviewRibbonFormEx()
        {
            Text = "Print Preview";
            Size = new Size(900, 700);
            _printControl = new DevExpress.XtraPrinting.Control.PrintControl { Dock = DockStyle.Fill, Name = "printControl" };
            var toolStrip = new ToolStrip { Name = "toolStrip" };
            toolStrip.Items.Add(new ToolStripButton("Print", null, (s, e) => _printControl.ExecCommand(PrintingSystemCommand.Print, new object[0])));
            foreach (var command in new[] { PrintingSystemCommand.ExportPdf, PrintingSystemCommand.ExportXlsx, PrintingSystemCommand.ExportXls, PrintingSystemCommand.ExportCsv, PrintingSystemCommand.ExportHtm })
            {
                var exportCommand = command;
                toolStrip.Items.Add(new ToolStripButton(exportCommand.ToString().Replace("Export", "Export "), null, (s, e) => _printControl.ExecCommand(exportCommand, new object[0])));
            }
            Controls.Add(_printControl);
            Controls.Add(toolStrip);
        }

        public DevExpress.XtraPrinting.Control.PrintControl PrintControl { get { return _printControl; } }

        public PrintingSystemBase PrintingSystem
        {
            get { return _printControl.PrintingSystem; }
            set { _printControl.PrintingSystem = value; }
        }
    }
}
