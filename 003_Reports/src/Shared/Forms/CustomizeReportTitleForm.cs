namespace Reports.Shared.Forms
{
	using System;
	using System.Windows.Forms;
	using CustomControls;

	/// <summary>
	/// Asks for a report's title. It starts with the new title, or the layout's own title when no
	/// new one is given.
	/// </summary>
	public partial class CustomizeReportTitleForm : FMCForm
	{
		public CustomizeReportTitleForm(string currentTitle, string newTitle)
		{
			this.InitializeComponent();

			this.titleTextEdit.Text = string.IsNullOrEmpty(newTitle) ? currentTitle : newTitle;
		}

		public string TitleText
		{
			get { return this.titleTextEdit.Text; }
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
