/*
 * Shows a name and description for a merged letter, pre-filled by the constructor. The editing
 * flag only changes the title. The OK handler stores the values in DisplayName and Description
 * only once the name is non-blank, so callers read them after a DialogResult of OK.
 */
using System;
using System.Windows.Forms;
using CustomControls;

namespace Reports.Merge.Forms
{
	/// <summary>
	/// Names a merged letter and describes it.
	/// </summary>
	public partial class MergeSaveAs : FMCForm
	{
		public MergeSaveAs(string displayName, string description, bool editing)
		{
			InitializeComponent();
			nameTextEdit.Text = displayName;
			descriptionMemoEdit.Text = description;
			Text = editing ? "Edit Letter Details" : "Save Letter As";
		}

		public string DisplayName { get; private set; }

		public string Description { get; private set; }

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(nameTextEdit.Text))
			{
				MessageBox.Show("Please enter a name.");
				return;
			}

			// The name is trimmed but the description is kept as typed.
			DisplayName = nameTextEdit.Text.Trim();
			Description = descriptionMemoEdit.Text;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void okCancelControl1_CancelClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
