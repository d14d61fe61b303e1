/*
 * Lets the user pick a report category in a look-up and a report from the list under it, raising
 * CategorySelected, ReportSelected and FindToggled for the host. SetUpControl must run first,
 * since it loads the categories. Every refill goes through FillReports, which applies the find
 * text and chooses the report to select. The _filling flag stops the look-up and list handlers
 * from reacting to changes the control makes itself. Ctrl+F on the list shows or hides the find
 * box.
 */
namespace Reports.Shared.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using CustomControls;
	using ReportEntities.Reports;
	using Reports.Shared.Classes;
	using SystemShared;

	/// <summary>
	/// The report picker of the report screen: a category and the saved reports under it. The
	/// "All Reports" category lists every unlocked report of the categories the user may see.
	/// </summary>
	public partial class ReportSelectionControl : UserControl
	{
		/// <summary>
		/// Matched against SystemTypes.ReportCategories to find the category that SetUpControl puts
		/// first or leaves out.
		/// </summary>
		public static readonly Guid AllReportsCategoryUID = Guid.Parse("cba792f4-89ca-4551-a4ef-166b484f880f");

		private List<ReportCategory> _categories = new List<ReportCategory>();
		private bool _letters;
		/// <summary>
		/// True while the control changes the category or the list itself, so their change handlers
		/// do nothing.
		/// </summary>
		private bool _filling;

		public event EventHandler CategorySelected;
		public event EventHandler ReportSelected;
		public event EventHandler FindToggled;

		public ReportSelectionControl()
		{
			this.InitializeComponent();
		}

		public Report SelectedReport
		{
			get { return this.reportListBox.SelectedItem as Report; }
		}

		/// <summary>
		/// The category of the selected report; with none selected, the picked category.
		/// </summary>
		public ReportCategory SelectedCategory
		{
			get
			{
				if (this.SelectedReport != null && this.SelectedReport.CategoryUID.HasValue)
				{
					return UtilityMethods.GetCategory(this.SelectedReport.CategoryUID.Value);
				}

				// When EditValue is null or not a Guid, no category matches and the result is
				// null.
				return _categories.FirstOrDefault(c => this.categoryLookUpEdit.EditValue is Guid && c.UID == (Guid)this.categoryLookUpEdit.EditValue);
			}
		}

		public bool FindEnabled
		{
			get { return this.findTextBox.Visible; }
			set { this.findTextBox.Visible = value; }
		}

		/// <summary>
		/// Lists the report categories the user may see, with the "All Reports" category first
		/// when asked for, and selects the first.
		/// </summary>
		public void SetUpControl(bool letters, bool allReports)
		{
			_letters = letters;
			_categories = SetupMethods.GetReportCategories("R", letters ? "L" : "R");

			ReportCategory all = SystemTypes.ReportCategories.FirstOrDefault(c => c.UID == AllReportsCategoryUID);
			// It is taken out whether or not allReports is set, and only put back at index 0 when
			// asked for and found.
			_categories.Remove(all);
			if (allReports && all != null)
			{
				_categories.Insert(0, all);
			}

			this.categoryLookUpEdit.Properties.DataSource = _categories;
			// This change is not guarded by _filling, so the look-up's change handler may run as
			// well.
			this.categoryLookUpEdit.EditValue = _categories.Any() ? (object)_categories.First().UID : null;
			this.FillReports(Guid.Empty);
		}

		public void Disable()
		{
			this.Enabled = false;
		}

		public void ToggleGridFind(bool show)
		{
			this.FindEnabled = show;
			if (!show)
			{
				this.findTextBox.Text = string.Empty;
			}
		}

		public void ResetControl()
		{
			this.FillReports(Guid.Empty);
		}

		/// <summary>
		/// Lists the reports again with this one selected, in its own category when the picked
		/// category does not hold it.
		/// </summary>
		public void ResetControl(Guid reportUID)
		{
			Report report = DatasourceMethods.GetReports().FirstOrDefault(r => r.UID == reportUID);
			// True only when the report is in the picked category's list, before the find text is
			// applied.
			bool listed = this.categoryLookUpEdit.EditValue is Guid && DatasourceMethods.GetReports((Guid)this.categoryLookUpEdit.EditValue, _categories).Any(r => r.UID == reportUID);
			// Example: a report of category B, while A is picked, switches the look-up to B. An
			// unknown or already listed UID just refills the list.
			if (report != null && report.CategoryUID.HasValue && !listed)
			{
				this.ResetControl(report.CategoryUID.Value, reportUID);
				return;
			}

			this.FillReports(reportUID);
		}

		public void ResetControl(Guid categoryUID, Guid reportUID)
		{
			this.Enabled = true;
			_filling = true;
			// An unknown category falls back to the first one, or to null when there are none.
			this.categoryLookUpEdit.EditValue = _categories.Any(c => c.UID == categoryUID) ? categoryUID : (_categories.Any() ? (object)_categories.First().UID : null);
			_filling = false;
			this.FillReports(reportUID);
		}

		private void FillReports(Guid reportUID)
		{
			_filling = true;
			List<Report> reports = new List<Report>();
			if (this.categoryLookUpEdit.EditValue is Guid)
			{
				// Keeps reports whose IsFind is not true and whose name contains the find text,
				// ignoring case. An empty find text matches every named report.
				reports = DatasourceMethods.GetReports((Guid)this.categoryLookUpEdit.EditValue, _categories)
					.Where(r => r.IsFind != true && r.DisplayName != null && r.DisplayName.IndexOf(this.findTextBox.Text, StringComparison.OrdinalIgnoreCase) >= 0)
					.OrderBy(r => r.DisplayName).ToList();
			}

			this.reportListBox.Items.Clear();
			this.reportListBox.Items.AddRange(reports.ToArray());
			_filling = false;

			// _filling is already cleared, so selecting a report raises ReportSelected through the
			// list handler. With an empty list the selection does not change, so the event is
			// raised here instead.
			Report report = reports.FirstOrDefault(r => r.UID == reportUID) ?? reports.FirstOrDefault();
			this.reportListBox.SelectedItem = report;
			if (report == null)
			{
				this.ReportSelected?.Invoke(this, EventArgs.Empty);
			}
		}

		private void categoryLookUpEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (_filling)
			{
				return;
			}

			this.CategorySelected?.Invoke(this, EventArgs.Empty);
			// A new category drops the old selection, and the first report is picked.
			this.FillReports(Guid.Empty);
		}

		private void reportListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_filling)
			{
				this.ReportSelected?.Invoke(this, EventArgs.Empty);
			}
		}

		private void findTextBox_TextChanged(object sender, EventArgs e)
		{
			Report report = this.SelectedReport;
			// Keeps the current report selected if it still matches the new text. Otherwise the
			// first match is selected.
			this.FillReports(report == null ? Guid.Empty : report.UID);
		}

		private void reportListBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == (Keys.Control | Keys.F))
			{
				// Hiding the box also clears its text, and if it held text the list refills
				// through findTextBox_TextChanged.
				this.ToggleGridFind(!this.FindEnabled);
				this.FindToggled?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
