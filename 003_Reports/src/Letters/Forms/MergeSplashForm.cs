/*
 * Three buttons each call Send with a section code ("NOTE", "TASK" or "EMAIL"). Send merges the
 * stored RTF once per record of the data source and passes each result to MergeMethods.SendToNote
 * with that section and the dataset code. It then closes the form with OK.
 */
namespace Reports.Letters.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using CustomControls;
	using Reports.Merge.Classes;

	/// <summary>
	/// Sends the letter, merged for each record, to the records' notes, tasks or queued e-mails.
	/// </summary>
	public partial class MergeSplashForm : FMCForm
	{
		private readonly object _dataSource;
		private readonly string _rtf;
		private readonly string _datasetCode;

		public MergeSplashForm(object dataSource, string rtf, string datasetCode)
		{
			this.InitializeComponent();
			_dataSource = dataSource;
			_rtf = rtf;
			_datasetCode = datasetCode;
		}

		private void Send(string section)
		{
			// A null data source yields no records, so nothing is sent, but the form still closes
			// with OK.
			List<object> records = ((System.Collections.IEnumerable)_dataSource ?? new object[0]).Cast<object>().ToList();
			WaitFormManager.ShowWaitForm(section == "EMAIL" ? "Creating Emails" : "Creating Notes");
			foreach (object record in records)
			{
				// Merging a one-item list gives each record its own letter.
				MergeMethods.SendToNote(section, _datasetCode, record, null, MergeLetterHandler.GetBlindMergeRtf(_rtf, new List<object> { record }));
			}
			WaitFormManager.CloseWaitForm();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void noteButton_Click(object sender, EventArgs e)
		{
			this.Send("NOTE");
		}

		private void taskButton_Click(object sender, EventArgs e)
		{
			this.Send("TASK");
		}

		private void emailButton_Click(object sender, EventArgs e)
		{
			this.Send("EMAIL");
		}
	}
}
