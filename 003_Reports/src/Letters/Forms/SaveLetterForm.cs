/*
 * The constructor fills the name and description from the given letter, or from a new one, and
 * preselects a category. The OK handler checks the input and copies the edited fields, the chosen
 * category's UID and its dataset code onto CurrentLetter, which the caller reads after an OK
 * result.
 */
namespace Reports.Letters.Forms
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using CustomControls;
	using ReportEntities.Reports;
	using Reports.Letters.Classes;
	using SystemShared;

	/// <summary>
	/// Names a letter (new, or an uploaded Word document) and puts it in a letter category; the
	/// category's dataset becomes the letter's.
	/// </summary>
	public partial class SaveLetterForm : FMCForm
	{
		public SaveLetterForm(Letter letter, bool upload, Guid categoryUID)
		{
			this.InitializeComponent();
			this.CurrentLetter = letter ?? LetterMethods.CreateNewLetter();
			this.Text = upload ? "Upload Letter" : "Save Letter";
			this.nameTextEdit.Text = this.CurrentLetter.DisplayName;
			this.descriptionTextEdit.Text = this.CurrentLetter.Description;
			this.letterCategoryTreeControl1.DataSource = LetterMethods.ProcessCategoryUserRights(SystemGlobals.User);
			// The letter's own category wins over the categoryUID argument; a UID not found in
			// SystemTypes.LetterCategories selects nothing.
			Guid? current = this.CurrentLetter.CategoryUID ?? categoryUID;
			this.letterCategoryTreeControl1.SetCurrentCategory(SystemTypes.LetterCategories.Any(c => c.UID == current) ? current : null);
		}

		public Letter CurrentLetter { get; private set; }

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			LetterCategory category = this.letterCategoryTreeControl1.Selected();
			// A name of only spaces is refused, and the dialog stays open.
			if (string.IsNullOrWhiteSpace(this.nameTextEdit.Text) || category == null)
			{
				MessageBox.Show("Please enter a name and select a category.");
				return;
			}

			// An accepted name is stored trimmed; the description is stored as typed.
			this.CurrentLetter.DisplayName = this.nameTextEdit.Text.Trim();
			this.CurrentLetter.Description = this.descriptionTextEdit.Text;
			this.CurrentLetter.CategoryUID = category.UID;
			this.CurrentLetter.DatasetCode = category.DatasetCode;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void okCancelControl1_CancelClick(object sender, EventArgs e)
		{
			// Cancel leaves CurrentLetter's fields as the constructor found them.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
