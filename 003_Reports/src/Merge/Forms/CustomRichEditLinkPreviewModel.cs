using DevExpress.Xpf.Printing;

namespace Reports.Merge.Forms
{
	/// <summary>
	/// The merge editor's print preview: its export runs the editor's own PDF export (which saves
	/// and locks the letter).
	/// </summary>
	public class CustomRichEditLinkPreviewModel : LinkPreviewModel
	{
		private readonly MergeIMS _form;
		private bool _setUp;

		public CustomRichEditLinkPreviewModel(LegacyPrintableComponentLink link, MergeIMS form) : base(link)
		{
			_form = form;
		}

		public void Setup()
		{
			_setUp = true;
		}

		public override void Export()
		{
			if (_setUp)
				_form.ExportFromPrintPreview();
			else
				base.Export();
		}
	}
}
