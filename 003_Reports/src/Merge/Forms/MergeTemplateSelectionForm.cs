/*
 * Lets the user pick a merge template from the embedded selection control and choose whether to
 * open it in Word. SetupForm must run before the form loads, because OnLoad passes the stored
 * section codes to the control. OK and a double-click both go through Accept, which closes with OK
 * only once a template is selected.
 */
using System;
using System.Windows.Forms;
using CustomControls;
using Entities.Merge;

namespace Reports.Merge.Forms
{
	/// <summary>
	/// Picks the merge template a letter is made from, and whether it opens in Word.
	/// </summary>
	public partial class MergeTemplateSelectionForm : FMCForm
	{
		private string _sectionCode = string.Empty;
		private string _dataSectionCode = string.Empty;

		public MergeTemplateSelectionForm()
		{
			InitializeComponent();
		}

		public MergeTemplateView MergeTemplateView { get; private set; }

		public bool UseWord
		{
			get { return useWordCheckEdit.Checked; }
		}

		public void SetupForm(string sectionCode, string dataSectionCode)
		{
			// Null codes become empty strings, so OnLoad never passes null section codes to the
			// control.
			_sectionCode = sectionCode ?? string.Empty;
			_dataSectionCode = dataSectionCode ?? string.Empty;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The last argument is true exactly when Word is not installed, the same case in which
			// the Word check box is disabled.
			mergeTemplateSelectionControl1.SetUpControl(false, null, _sectionCode, _dataSectionCode, !Letters.Classes.LetterProcessor.IsWordInstalled());
			useWordCheckEdit.Enabled = Letters.Classes.LetterProcessor.IsWordInstalled();
		}

		private void Accept()
		{
			// MergeTemplateView is assigned before the null check, so after a refused OK it holds
			// null.
			MergeTemplateView = mergeTemplateSelectionControl1.Selected;
			if (MergeTemplateView == null)
			{
				MessageBox.Show("Please select a template.");
				return;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			Accept();
		}

		private void okCancelControl1_CancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void mergeTemplateSelectionControl1_DoubleClicked(object sender, EventArgs e)
		{
			Accept();
		}
	}
}
