namespace Reports
{
	using System;
	using System.Windows.Forms;
	using CustomControls;

	/// <summary>
	/// Picks the records a merge prints: all, the current one, or a range (shown from 1, kept from 0).
	/// </summary>
	public partial class PrintMergeOptionsForm : FMCForm
	{
		private readonly int _count;
		private readonly int _current;

		public PrintMergeOptionsForm(int count, int currentIndex)
		{
			this.InitializeComponent();
			_count = count;
			_current = Math.Max(0, currentIndex);
			this.fromSpinEdit.Properties.MinValue = 1;
			this.fromSpinEdit.Properties.MaxValue = Math.Max(1, count);
			this.toSpinEdit.Properties.MinValue = 1;
			this.toSpinEdit.Properties.MaxValue = Math.Max(1, count);
			this.fromSpinEdit.Value = 1;
			this.toSpinEdit.Value = Math.Max(1, count);
		}

		/// <summary>The first record to print (0-based).</summary>
		public int Minimum { get; private set; }

		/// <summary>The last record to print (0-based, included).</summary>
		public int Maximum { get; private set; }

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			if (this.currentRadioButton.Checked)
			{
				this.Minimum = this.Maximum = _current;
			}
			else if (this.rangeRadioButton.Checked)
			{
				int from = (int)this.fromSpinEdit.Value, to = (int)this.toSpinEdit.Value;
				if (from > to)
				{
					MessageBox.Show("The first record comes after the last one.");
					return;
				}
				this.Minimum = from - 1;
				this.Maximum = to - 1;
			}
			else
			{
				this.Minimum = 0;
				this.Maximum = _count - 1;
			}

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
