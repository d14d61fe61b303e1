// Stand-in for DevExpress: the rich-edit commands and the command factory service that makes them.
using System;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId { None, FileNew, FileOpen, FileSave, FileSaveAs, Print, PrintPreview, QuickPrint, InsertMailMergeField, ShowAllFieldCodes, ToggleViewMergedData }

    public abstract class Command
    {
        public void Execute() => ExecuteCore();

        protected abstract void ExecuteCore();
    }

    public abstract class RichEditCommand : Command
    {
        protected RichEditCommand(IRichEditControl control) { Control = control; }

        public IRichEditControl Control { get; }

        internal RichEditControl Editor => Control as RichEditControl;
    }

    public class SaveDocumentCommand : RichEditCommand
    {
        public SaveDocumentCommand(IRichEditControl control) : base(control) { }

        protected override void ExecuteCore() => Editor?.SaveDocument();
    }

    public class SaveDocumentAsCommand : RichEditCommand
    {
        public SaveDocumentAsCommand(IRichEditControl control) : base(control) { }

        protected override void ExecuteCore() => Editor?.SaveDocumentAs();
    }

    public class LoadDocumentCommand : RichEditCommand
    {
        public LoadDocumentCommand(IRichEditControl control) : base(control) { }

        protected override void ExecuteCore() => Editor?.LoadDocument();
    }

    public class PrintCommand : RichEditCommand
    {
        public PrintCommand(IRichEditControl control) : base(control) { }

        protected override void ExecuteCore() => Editor?.ShowPrintDialog();
    }

    public class QuickPrintCommand : RichEditCommand
    {
        public QuickPrintCommand(IRichEditControl control) : base(control) { }

        protected override void ExecuteCore() => Editor?.Print();
    }

    public class PrintPreviewCommand : RichEditCommand
    {
        public PrintPreviewCommand(IRichEditControl control) : base(control) { }

        protected override void ExecuteCore() => Editor?.ShowPrintPreview();
    }

    /// <summary>Inserts MERGEFIELD FieldArgument at the caret.</summary>
    public class InsertMergeFieldCommand : RichEditCommand
    {
        public InsertMergeFieldCommand(IRichEditControl control) : base(control) { }

        public string FieldArgument { get; set; }

        protected override void ExecuteCore()
        {
            if (!string.IsNullOrEmpty(FieldArgument))
                Control.Document.Fields.Create(Control.Document.CaretPosition, "MERGEFIELD " + FieldArgument);
        }
    }
}

namespace DevExpress.XtraRichEdit.Services
{
    using DevExpress.XtraRichEdit.Commands;

    public interface IRichEditCommandFactoryService
    {
        RichEditCommand CreateCommand(RichEditCommandId id);
    }

    /// <summary>The control's own commands.</summary>
    public class RichEditCommandFactoryService : IRichEditCommandFactoryService
    {
        private readonly IRichEditControl _control;

        public RichEditCommandFactoryService(IRichEditControl control) { _control = control; }

        public RichEditCommand CreateCommand(RichEditCommandId id)
        {
            switch (id)
            {
                case RichEditCommandId.FileOpen: return new LoadDocumentCommand(_control);
                case RichEditCommandId.FileSave: return new SaveDocumentCommand(_control);
                case RichEditCommandId.FileSaveAs: return new SaveDocumentAsCommand(_control);
                case RichEditCommandId.Print: return new PrintCommand(_control);
                case RichEditCommandId.QuickPrint: return new QuickPrintCommand(_control);
                case RichEditCommandId.PrintPreview: return new PrintPreviewCommand(_control);
                case RichEditCommandId.InsertMailMergeField: return new InsertMergeFieldCommand(_control);
                // Ids without a case here, such as FileNew and ShowAllFieldCodes, give null, so
                // ExecuteCommand does nothing for them. The DevExpress factory makes a command for
                // each of its command ids.
                default: return null;
            }
        }
    }
}

namespace DevExpress.XtraRichEdit.UI
{
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraRichEdit.Commands;

    /// <summary>A ribbon or bar button that runs one editor command on its control.</summary>
    public class RichEditCommandBarButtonItem : BarButtonItem
    {
        private readonly RichEditCommandId _id;

        protected RichEditCommandBarButtonItem(RichEditCommandId id, string caption)
        {
            _id = id;
            Caption = caption;
        }

        public RichEditControl RichEditControl { get; set; }

        protected internal override void OnClick(BarItemLink link)
        {
            base.OnClick(link);
            RichEditControl?.ExecuteCommand(_id);
        }
    }

    public class FileOpenItem : RichEditCommandBarButtonItem { public FileOpenItem() : base(RichEditCommandId.FileOpen, "Open") { } }
    public class FileSaveItem : RichEditCommandBarButtonItem { public FileSaveItem() : base(RichEditCommandId.FileSave, "Save") { } }
    public class FileSaveAsItem : RichEditCommandBarButtonItem { public FileSaveAsItem() : base(RichEditCommandId.FileSaveAs, "Save As") { } }
    public class PrintItem : RichEditCommandBarButtonItem { public PrintItem() : base(RichEditCommandId.Print, "Print") { } }
    public class QuickPrintItem : RichEditCommandBarButtonItem { public QuickPrintItem() : base(RichEditCommandId.QuickPrint, "Quick Print") { } }
    public class PrintPreviewItem : RichEditCommandBarButtonItem { public PrintPreviewItem() : base(RichEditCommandId.PrintPreview, "Print Preview") { } }

    /// <summary>Switches the control between the merge fields' names and the current record's values.</summary>
    public class ToggleViewMergedDataItem : BarCheckItem
    {
        public ToggleViewMergedDataItem()
        {
            Caption = "View Merged Data";
        }

        public RichEditControl RichEditControl { get; set; }

        protected internal override void OnClick(BarItemLink link)
        {
            if (RichEditControl != null && Enabled)
                RichEditControl.Options.MailMerge.ViewMergedData = !RichEditControl.Options.MailMerge.ViewMergedData;
            base.OnClick(link);
        }
    }

    /// <summary>Lists the control's merge fields; picking one runs the insert merge field command with its name.</summary>
    public class InsertMergeFieldItem : BarSubItem
    {
        public InsertMergeFieldItem()
        {
            Caption = "Insert Merge Field";
            // The drop-down lists the data source's merge fields as it opens; each inserts its field.
            Popup += (s, e) =>
            {
                ClearLinks();
                if (RichEditControl == null)
                    return;
                foreach (MergeFieldName field in RichEditControl.GetMergeFieldNames())
                {
                    BarButtonItem item = new BarButtonItem { Caption = field.DisplayName };
                    item.ItemClick += (o, a) => RichEditControl.ExecuteCommand(RichEditCommandId.InsertMailMergeField, field.Name);
                    AddItem(item);
                }
            };
        }

        public RichEditControl RichEditControl { get; set; }
    }
}
