/*
 * Shows an XtraReport as plain text in a read-only text box and can print or save that text.
 * ShowPreview needs CurrentReport set beforehand; it builds the document if it has no pages,
 * copies the printing system's text into the box and titles the window. Print and Save both work
 * from the text box contents.
 */
namespace Reports.Shared.Forms
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Windows.Forms;
	using CustomControls;
	using DevExpress.XtraReports.UI;
	using ReportEntities.Reports;

	/// <summary>
	/// Shows a built report's pages, with print and save. A report that has no pages yet is built
	/// when the preview opens.
	/// </summary>
	public partial class ReportPreview : FMCForm
	{
		/// <summary>
		/// Next line to print, kept across PrintPage calls so each page continues where the
		/// previous one stopped.
		/// </summary>
		private int _printLine;

		public ReportPreview(bool accounting)
		{
			this.InitializeComponent();

			this.Accounting = accounting;
		}

		public ReportPreview(Guid categoryUID, bool accounting) : this(accounting)
		{
			// Only this constructor sets CategoryUID; with the other it stays null.
			this.CategoryUID = categoryUID;
		}

		public XtraReport CurrentReport { get; set; }

		public Report ReportRecord { get; set; }

		public Guid? CategoryUID { get; private set; }

		public bool Accounting { get; private set; }

		public string PreviewText
		{
			get { return this.previewTextBox.Text; }
		}

		public void ShowPreview()
		{
			// A report that already has pages is not rebuilt.
			if (this.CurrentReport.Pages.Count == 0)
			{
				this.CurrentReport.CreateDocument();
			}

			this.previewTextBox.Text = this.CurrentReport.PrintingSystem.GetText();
			// The title falls back to "Report Preview" when there is no record or its DisplayName
			// is empty.
			this.Text = this.ReportRecord != null && !string.IsNullOrEmpty(this.ReportRecord.DisplayName) ? this.ReportRecord.DisplayName : "Report Preview";

			this.Show();
		}

		private void printToolStripButton_Click(object sender, EventArgs e)
		{
			using (PrintDocument document = new PrintDocument())
			using (PrintDialog dialog = new PrintDialog { Document = document })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				string[] lines = this.previewTextBox.Lines;
				// Reset for each print so a second print starts again at the first line.
				_printLine = 0;
				document.PrintPage += (s, args) =>
				{
					float y = args.MarginBounds.Top;
					// Lines are drawn until the text runs out or the next line would start below
					// the bottom margin; HasMorePages stays true while lines remain, which makes
					// PrintPage run again for the next page.
					while (_printLine < lines.Length && y < args.MarginBounds.Bottom)
					{
						args.Graphics.DrawString(lines[_printLine++], this.previewTextBox.Font, Brushes.Black, args.MarginBounds.Left, y);
						y += this.previewTextBox.Font.GetHeight(args.Graphics);
					}
					args.HasMorePages = _printLine < lines.Length;
				};
				document.Print();
			}
		}

		private void saveToolStripButton_Click(object sender, EventArgs e)
		{
			// The suggested file name is the window title plus ".txt".
			using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Text files (*.txt)|*.txt", FileName = this.Text + ".txt" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					File.WriteAllText(dialog.FileName, this.previewTextBox.Text);
				}
			}
		}
	}
}
