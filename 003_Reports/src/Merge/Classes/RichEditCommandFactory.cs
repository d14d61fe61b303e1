/*
 * Wraps another command factory service for a RichEditControl and replaces a few of its commands.
 * FileSave becomes a CustomSaveCommand that raises OnSave, and InsertMailMergeField becomes a
 * CustomInsertMergeFieldCommand that inserts a field at the caret. Print, QuickPrint and
 * PrintPreview return null, and every other id is passed to the wrapped service.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Services;
using Reports.Letters.Classes;

namespace Reports.Merge.Classes
{
	public class RichEditCommandFactory : IRichEditCommandFactoryService
	{
		readonly IRichEditCommandFactoryService service;
		readonly RichEditControl control;

		public EventHandler OnPrint { get; set; }
		public EventHandler OnQuickPrint { get; set; }
		public EventHandler OnSave { get; set; }

		public RichEditCommandFactory(RichEditControl control, IRichEditCommandFactoryService service)
		{
			Guard.ArgumentNotNull(control, "control");
			Guard.ArgumentNotNull(service, "service");
			this.control = control;
			this.service = service;
		}

		public RichEditCommand CreateCommand(RichEditCommandId id)
		{
			if (id == RichEditCommandId.FileSave)
			{
				var c = new CustomSaveCommand(control);
				// OnSave's current value is attached when the command is created, so a handler
				// assigned later does not reach commands that already exist.
				c.OnSaveCommand += OnSave;
				return c;
			}
			if(id == RichEditCommandId.PrintPreview)
			{
				return null;
			}
			if (id == RichEditCommandId.InsertMailMergeField)
			{
				var c = new  CustomInsertMergeFieldCommand(control);
				c.CustomizeMergeField += InsertCustomMergeField;
				return c;
			}
			if (id == RichEditCommandId.Print)
			{
				return null;
			}
			if (id == RichEditCommandId.QuickPrint)
			{
				return null;
			}
			return service.CreateCommand(id);
		}

		/// <summary>
		/// Null or empty text inserts nothing. Otherwise a field whose code is the given text is
		/// created at the caret.
		/// </summary>
		public void InsertCustomMergeField(string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				control.Document.Fields.Create(control.Document.CaretPosition, text);
			}
		}
		
	}
}
