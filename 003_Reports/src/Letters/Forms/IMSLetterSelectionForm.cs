/*
 * Fills a grid with the system's letter views. OK or a double-click loads the full letter for the
 * selected row into SelectedLetter and closes with OK. Cancel closes without loading anything.
 */
namespace Reports.Letters.Forms
{
	using System;
	using System.Windows.Forms;
	using CustomControls;
	using ReportEntities.Reports;
	using Reports.Letters.Classes;

	/// <summary>
	/// Picks a letter of the system (any dataset) and reads it.
	/// </summary>
	public partial class IMSLetterSelectionForm : FMCForm
	{
		public IMSLetterSelectionForm()
		{
			this.InitializeComponent();
			this.letterGridControl1.DataSource = LetterMethods.GetLetterViews(null);
		}

		public Letter SelectedLetter { get; private set; }

		private void Accept()
		{
			// With no rows, OK and double-click do nothing and the dialog stays open, so
			// SelectedLetter stays null.
			if (this.letterGridControl1.IsEmpty())
				return;
			this.SelectedLetter = LetterMethods.GetLetter(this.letterGridControl1.Selected().UID);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			this.Accept();
		}

		private void okCancelControl1_CancelClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void letterGridControl1_GridDoubleClicked(object sender, EventArgs e)
		{
			this.Accept();
		}
	}
}
