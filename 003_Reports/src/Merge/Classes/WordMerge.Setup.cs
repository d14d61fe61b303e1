using System;
using Microsoft.Office.Interop.Word;

namespace Reports.Merge.Classes
{
	/// <summary>
	/// Word itself: started with the template open and the exported records as its mail-merge
	/// data source, its save, print, close and merge events routed to this merge.
	/// </summary>
	public partial class WordMerge
	{
		private void SetupDocument(bool visible)
		{
			_wordDocument = new Application();
			_wordDocument.DocumentBeforeSave += _wordDocument_DocumentBeforeSave;
			_wordDocument.DocumentBeforePrint += _wordDocument_DocumentBeforePrint;
			_wordDocument.DocumentBeforeClose += WordDocument_DocumentBeforeClose;
			_wordDocument.MailMergeBeforeMerge += _wordDocument_MailMergeBeforeMerge;
			_wordDocument.MailMergeAfterMerge += WordDocument_MailMergeAfterMerge;

			_template = _wordDocument.Documents.Open(FilePath);
			_template.MailMerge.OpenDataSource(_dataSourcePath);
			_wordDocument.Visible = visible;
		}

		public void CleanEvents()
		{
			if (_wordDocument == null)
				return;
			_wordDocument.DocumentBeforeSave -= _wordDocument_DocumentBeforeSave;
			_wordDocument.DocumentBeforePrint -= _wordDocument_DocumentBeforePrint;
			_wordDocument.DocumentBeforeClose -= WordDocument_DocumentBeforeClose;
			_wordDocument.MailMergeBeforeMerge -= _wordDocument_MailMergeBeforeMerge;
			_wordDocument.MailMergeAfterMerge -= WordDocument_MailMergeAfterMerge;
		}
	}
}
