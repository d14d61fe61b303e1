using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using ReportEntities;
using ReportEntities.Reports;
using Reports.Letters.Forms;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.API.Native.Implementation;


namespace Reports.Letters.Classes
{
    #region CustomSaveCommand
    public class CustomSaveCommand : SaveDocumentCommand
    {
        public CustomSaveCommand(IRichEditControl control) : base(control) { }

        public event EventHandler OnSaveCommand;
        /// <summary>
        /// Only raises OnSaveCommand and does not run the base save, so the subscriber decides how
        /// the letter is stored.
        /// </summary>
        protected override void ExecuteCore()
        {
            if (OnSaveCommand != null)
                OnSaveCommand(this, new EventArgs());
        }
    }
    #endregion

    #region CustomPrintCommand
    public class CustomPrintCommand : PrintCommand
    {
        public CustomPrintCommand(IRichEditControl control) : base(control) { }

        public event EventHandler OnPrintCommand;
        protected override void ExecuteCore()
        {
            // The base print runs first, and the event is raised only after that call returns.
            base.ExecuteCore();
            if (OnPrintCommand != null)
                OnPrintCommand(this, new EventArgs());
        }
    }
    #endregion

    #region CustomQuickPrintCommand
    public class CustomQuickPrintCommand : QuickPrintCommand
    {
        public CustomQuickPrintCommand(IRichEditControl control) : base(control) { }

        public event EventHandler OnQuickPrintCommand;
        /// <summary>
        /// Uses the same order as the print command, and the factory wires this event to the form's
        /// print handler too.
        /// </summary>
        protected override void ExecuteCore()
        {
            base.ExecuteCore();
            if (OnQuickPrintCommand != null)
                OnQuickPrintCommand(this, new EventArgs());
        }
    }
    #endregion

    #region CustomSaveAsCommand
    public class CustomSaveAsCommand : SaveDocumentAsCommand
    {
        public CustomSaveAsCommand(IRichEditControl control)
            : base(control)
        {

        }

        public event EventHandler OnSaveAsCommand;
        /// <summary>
        /// Replaces the built-in save-as entirely with the event.
        /// </summary>
        protected override void ExecuteCore()
        {
            if (OnSaveAsCommand != null)
                OnSaveAsCommand(this, new EventArgs());
        }
    }
    #endregion

    #region CustomOpenCommand
    public class CustomOpenCommand : LoadDocumentCommand
    {
        public CustomOpenCommand(IRichEditControl control)
            : base(control)
        {

        }

        public event EventHandler OnOpenCommand;
        /// <summary>
        /// Replaces the built-in load with the event, so nothing is loaded unless a subscriber does
        /// it.
        /// </summary>
        protected override void ExecuteCore()
        {
            if (OnOpenCommand != null)
                OnOpenCommand(this, new EventArgs());
        }
    }
    #endregion

    #region CustomInsertMergeFieldCommand
    public class CustomInsertMergeFieldCommand : InsertMergeFieldCommand
    {
        public CustomInsertMergeFieldCommand(IRichEditControl control) : base(control) { }

        public delegate void CustomizeMergeFieldDelegate(string text);
        /// <summary>
        /// Receives the built field code text. When it is unset, signature and premium fields
        /// insert nothing.
        /// </summary>
        public CustomizeMergeFieldDelegate CustomizeMergeField { get; set; }

        protected override void ExecuteCore()
        {
            // The match is a case-insensitive substring test, so an argument such as
            // "UserSignature" or "MonthlyPremium" is rewritten and anything else goes to the base
            // command.
            if (FieldArgument.ToLower().Contains("signature") || FieldArgument.ToLower().Contains("premium"))
            {
                string hyperlink = string.Empty;

                if (FieldArgument.ToLower().Contains("signature"))
                    hyperlink = string.Format("INCLUDEPICTURE \"dbimg://{{ MERGEFIELD {0} }}\"\\d", FieldArgument);

                // This test runs after the signature test, so an argument containing both words
                // ends up as this premium field. The numeric picture has positive, negative and
                // zero sections: 1234.5 shows as $1,234.50 and 0 as $0.
                if (FieldArgument.ToLower().Contains("premium"))
                    hyperlink = @"MERGEFIELD " + FieldArgument + @"\# $#,##0.00;-$#,##0.00;$0";

                if (CustomizeMergeField != null)
                    CustomizeMergeField(hyperlink);
            }
            else
                base.ExecuteCore();
        }
    }
    #endregion

    #region CustomRichEditCommandFactoryService
    /// <summary>
    /// Wraps the control's default command factory so that only the ids listed in CreateCommand are
    /// customized.
    /// </summary>
    public class CustomRichEditCommandFactoryService : IRichEditCommandFactoryService
    {
        private readonly IRichEditCommandFactoryService service;
        private readonly RichEditControl control;

        /// <summary>
        /// Receives the events of every command this factory builds.
        /// </summary>
        LetterProcessingForm _letterForm;

        public CustomRichEditCommandFactoryService(RichEditControl control, IRichEditCommandFactoryService service, LetterProcessingForm form)
        {
            Guard.ArgumentNotNull(control, "control");
            Guard.ArgumentNotNull(service, "service");

            this.control = control;
            this.service = service;
            this._letterForm = form;
        }

        /// <summary>
        /// Each call builds a new command and subscribes the form's handler to that instance.
        /// </summary>
        public RichEditCommand CreateCommand(RichEditCommandId id)
        {
            if (id == RichEditCommandId.FileSave)
            {
                CustomSaveCommand command = new CustomSaveCommand(control);
                command.OnSaveCommand += _letterForm.OnSaveCommand;
                return command;
            }

            if (id == RichEditCommandId.FileSaveAs)
            {
                CustomSaveAsCommand command = new CustomSaveAsCommand(control);
                command.OnSaveAsCommand += _letterForm.OnSaveAsCommand;
                return command;
            }

            if (id == RichEditCommandId.FileOpen)
            {
                CustomOpenCommand command = new CustomOpenCommand(control);
                command.OnOpenCommand += _letterForm.OnOpenFileCommand;
                return command;
            }

            if (id == RichEditCommandId.InsertMailMergeField)
            {
                CustomInsertMergeFieldCommand command = new CustomInsertMergeFieldCommand(control);
                command.CustomizeMergeField += _letterForm.InsertCustomMergeField;
                return command;
            }

            if (id == RichEditCommandId.Print)
            {
                CustomPrintCommand command = new CustomPrintCommand(control);
                command.OnPrintCommand += _letterForm.OnPrintCommand;
                return command;
            }

            if (id == RichEditCommandId.PrintPreview)
            {
                // Passed to the wrapped service explicitly, which gives the same result as the
                // final fallback.
                return service.CreateCommand(id);
            }

            if (id == RichEditCommandId.QuickPrint)
            {
                CustomQuickPrintCommand command = new CustomQuickPrintCommand(control);
                command.OnQuickPrintCommand += _letterForm.OnPrintCommand;
                return command;
            }

            // Every id not handled above keeps the wrapped service's default behavior.
            return service.CreateCommand(id);
        }
    }
    #endregion

    #region ImageStreamProvider
    public class ImageStreamProvider : DevExpress.Office.Services.IUriStreamProvider
    {
        #region ImageStreamProvider

        static readonly string _prefix = "dbimg://";
        /// <summary>
        /// Holds the byte-array stream, or the latest signature stream in binding-source mode.
        /// </summary>
        System.IO.Stream _userStream;
        System.Windows.Forms.BindingSource _bindingSource;
        string basePath = string.Empty;
        string _imageColumn = string.Empty;

        public ImageStreamProvider(string basePath)
        {
            this.basePath = basePath;
        }

        public ImageStreamProvider(byte[] byteArray)
        {
            // Creates a read-only stream over the given array, and GetStream returns this same
            // instance for every matching URI.
            _userStream = new System.IO.MemoryStream(byteArray, false);
        }

        public ImageStreamProvider(System.Windows.Forms.BindingSource bindingSource, string imageColumn)
        {
            this._bindingSource = bindingSource;
            this._imageColumn = imageColumn;
        }

        #endregion

        #region IUriStreamProvider Members

        public System.IO.Stream GetStream(string uri)
        {
            System.IO.Stream result = null;
            // Trimming first lets URIs with surrounding spaces still match the prefix.
            uri = uri.Trim();

            if (!uri.StartsWith(_prefix))
                return null;

            if (basePath != string.Empty)
            {
                string fileName = uri.Substring(_prefix.Length).Trim();
                // FileShare.ReadWrite lets the file open while other processes hold it open for
                // writing.
                result = new System.IO.FileStream(System.IO.Path.Combine(basePath, fileName), System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            }
            else if (_bindingSource == null)
            {
                result = _userStream;
            }
            else
            {
                string columnName = uri.Substring(_prefix.Length).Trim();

                // The picture comes from the current item, so the binding source's position
                // decides which letter's signature appears.
                ILetter letter = (_bindingSource.Current as ILetter);

                // Each call makes a new read-only stream over the signature bytes and keeps it in
                // _userStream.
                _userStream = new System.IO.MemoryStream(letter.UserSignature, false);
                result = _userStream;
            }

            return result;
        }

        #endregion
    }
    #endregion
}
