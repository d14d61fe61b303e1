namespace Reports.Shared.Forms
{
	using System.Windows.Forms;
	using CustomControls;

	/// <summary>
	/// Shows the report's filters in words, kept current as they change while the form is open.
	/// Closing only hides it, so the report screen can show it again.
	/// </summary>
	public partial class EnglishDisplayForm : FMCForm
	{
		public EnglishDisplayForm()
		{
			this.InitializeComponent();
		}

		public void UpdateText(string text)
		{
			this.summaryMemoEdit.Text = text;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
				return;
			}

			base.OnFormClosing(e);
		}
	}
}
