namespace Reports.Shared.Controls
{
	using System;
	using System.Drawing;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;

	/// <summary>
	/// The SQL text box of the SQL editor: SQL keywords are coloured while syntax colouring is on,
	/// and the editor's undo and redo buttons follow what can be undone and redone.
	/// </summary>
	public class RichTextboxSyntax : RichTextBox
	{
		private static readonly Regex _keywords = new Regex(@"\b(SELECT|FROM|WHERE|AND|OR|NOT|IN|IS|NULL|AS|ON|JOIN|INNER|LEFT|RIGHT|OUTER|GROUP|BY|ORDER|HAVING|DISTINCT|TOP|INSERT|INTO|VALUES|UPDATE|SET|DELETE|CREATE|DROP|ALTER|TABLE|VIEW|UNION|ALL|LIKE|BETWEEN|CASE|WHEN|THEN|ELSE|END|ASC|DESC|EXISTS)\b", RegexOptions.IgnoreCase);
		private bool _enableColoredSyntax;
		private bool _colouring;

		public SimpleButton btnUndo;
		public SimpleButton btnRedo;

		/// <summary>
		/// Set while an undo or redo runs, so the text change it makes is not coloured again.
		/// </summary>
		public bool IsUndoRedo { get; set; }

		public bool EnableColoredSyntax
		{
			get { return _enableColoredSyntax; }
			set
			{
				_enableColoredSyntax = value;
				this.ColourSyntax();
			}
		}

		public new void Undo()
		{
			this.IsUndoRedo = true;
			base.Undo();
			this.IsUndoRedo = false;
			this.UpdateButtons();
		}

		public new void Redo()
		{
			this.IsUndoRedo = true;
			base.Redo();
			this.IsUndoRedo = false;
			this.UpdateButtons();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			if (!this.IsUndoRedo && !_colouring)
			{
				this.ColourSyntax();
			}

			this.UpdateButtons();
		}

		private void UpdateButtons()
		{
			if (btnUndo != null)
			{
				btnUndo.Enabled = this.CanUndo;
			}

			if (btnRedo != null)
			{
				btnRedo.Enabled = this.CanRedo;
			}
		}

		private void ColourSyntax()
		{
			if (_colouring)
			{
				return;
			}

			_colouring = true;
			int start = this.SelectionStart, length = this.SelectionLength;
			try
			{
				this.SelectAll();
				this.SelectionColor = this.ForeColor;
				if (_enableColoredSyntax)
				{
					foreach (Match match in _keywords.Matches(this.Text))
					{
						this.Select(match.Index, match.Length);
						this.SelectionColor = Color.Blue;
					}
				}
			}
			finally
			{
				this.Select(start, length);
				this.SelectionColor = this.ForeColor;
				_colouring = false;
			}
		}
	}
}
