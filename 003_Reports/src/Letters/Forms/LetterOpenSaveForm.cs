/*
 * Asks whether a letter opens from, or saves to, a file on this computer or the system's letters,
 * using open or save wording chosen at construction. OK and Cancel only set DialogResult and
 * close. The choice stays in the radio buttons and is read through DestinationType.
 */
namespace Reports.Letters.Forms
{
	using System;
	using System.Windows.Forms;
	using CustomControls;

	public enum OpenFormMode { Open, Save }

	public enum OpenFormType { FileSystem, System }

	/// <summary>
	/// Asks whether a letter opens from (or saves to) a file on this computer or the system's letters.
	/// </summary>
	public partial class LetterOpenSaveForm : FMCForm
	{
		public LetterOpenSaveForm(OpenFormMode mode)
		{
			this.InitializeComponent();
			this.Mode = mode;
			this.Text = mode == OpenFormMode.Open ? "Open Letter" : "Save Letter";
			this.fileSystemRadioButton.Text = mode == OpenFormMode.Open ? "Open a file from this computer" : "Save to a file on this computer";
			this.systemRadioButton.Text = mode == OpenFormMode.Open ? "Open a letter of the system" : "Save as a letter of the system";
		}

		public OpenFormMode Mode { get; private set; }

		public OpenFormType DestinationType
		{
			// Anything but the file-system button counts as System. The designer checks System by
			// default, so an untouched dialog answers System.
			get { return this.fileSystemRadioButton.Checked ? OpenFormType.FileSystem : OpenFormType.System; }
		}

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void okCancelControl1_CancelClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
