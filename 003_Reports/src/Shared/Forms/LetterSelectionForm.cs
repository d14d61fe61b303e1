namespace Reports.Shared.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using CustomControls;
	using ReportEntities.Reports;
	using Reports.Letters.Classes;
	using Reports.Shared.Classes;

	/// <summary>
	/// Picks the letter (older letter system) a report or record merges into, among the letters of
	/// the given datasets, and whether it opens in Word.
	/// </summary>
	public partial class LetterSelectionForm : FMCForm
	{
		private Guid? _letterUID;
		private List<LettersView> _letters = new List<LettersView>();

		public LetterSelectionForm()
		{
			this.InitializeComponent();
		}

		public LettersView SelectedLetter { get; private set; }

		public bool UseWord
		{
			get { return this.useWordCheckEdit.Checked; }
		}

		/// <summary>
		/// The result dataset the picked letter merges.
		/// </summary>
		public ReportDatasetCode DatasetCode
		{
			get { return this.SelectedLetter == null || string.IsNullOrEmpty(this.SelectedLetter.DatasetCode) ? null : UtilityMethods.GetDatasetCode(this.SelectedLetter.DatasetCode); }
		}

		/// <summary>
		/// With skipShowForm, the report's own letter is taken without asking (RunSet).
		/// </summary>
		public DialogResult Open(Guid? letterUID, List<string> datasetCodes, bool wordInstalled, bool skipShowForm)
		{
			_letterUID = letterUID;
			_letters = LetterMethods.GetLetterViews(null)
				.Where(l => string.IsNullOrEmpty(l.DatasetCode) || datasetCodes == null || datasetCodes.Contains(l.DatasetCode) || l.UID == letterUID).ToList();
			this.letterGridControl1.DataSource = _letters;
			this.letterGridControl1.SetSelectedLetter(letterUID);
			this.useWordCheckEdit.Enabled = wordInstalled;
			this.useWordCheckEdit.Checked = false;

			if (skipShowForm && _letters.Any(l => l.UID == letterUID))
			{
				this.RunSet();
				return DialogResult.OK;
			}

			return this.ShowDialog();
		}

		/// <summary>
		/// Takes the letter the form was opened with.
		/// </summary>
		public void RunSet()
		{
			this.SelectedLetter = _letters.FirstOrDefault(l => l.UID == _letterUID);
		}

		private void Accept()
		{
			this.SelectedLetter = this.letterGridControl1.IsEmpty() ? null : this.letterGridControl1.Selected();
			if (this.SelectedLetter == null)
			{
				MessageBox.Show("Please select a letter.");
				return;
			}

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
