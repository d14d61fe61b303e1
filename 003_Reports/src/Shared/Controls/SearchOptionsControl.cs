namespace Reports.Shared.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using ReportEntities.Reports;
	using Reports.Shared.Classes;
	using SystemShared;

	/// <summary>
	/// The top row of the search screen: what to search (a category with a search section), the
	/// saved searches of that category, and whether to search only the current customer or
	/// agency record.
	/// </summary>
	public partial class SearchOptionsControl : UserControl
	{
		private List<ReportCategory> _categories = new List<ReportCategory>();
		private List<Report> _searches = new List<Report>();
		private bool _filling;

		public event EventHandler CategorySelected;
		public event EventHandler SearchSelected;
		public event EventHandler CurrentCheckedChanged;

		public SearchOptionsControl()
		{
			this.InitializeComponent();
		}

		public ReportCategory SelectedCategory { get; set; }

		public Report SelectedSearch { get; set; }

		public bool CurrentChecked
		{
			get { return this.currentCheckBox.Checked; }
			set { this.currentCheckBox.Checked = value; }
		}

		/// <summary>
		/// Lists the searchable categories and the given one, selects it (raising CategorySelected) and
		/// its saved searches, with the saved search given selected. The current-only box shows,
		/// and stays ticked, only when the screen was opened for an entity.
		/// </summary>
		public void SetupControl(ReportCategory category, Report savedSearch, string entityType, bool hasEntity)
		{
			_categories = SystemTypes.ReportCategories
				.Where(c => !string.IsNullOrEmpty(c.DefaultSection) && c.FilterArea != null && c.FilterArea.Contains("S"))
				.OrderBy(c => c.DisplayName).ToList();
			if (category != null && !_categories.Any(c => c.UID == category.UID))
			{
				_categories.Insert(0, category);
			}

			_filling = true;
			this.categoryComboBox.Items.Clear();
			this.categoryComboBox.Items.AddRange(_categories.ToArray());
			_filling = false;

			this.currentCheckBox.Visible = hasEntity;
			this.currentCheckBox.Checked &= hasEntity;

			this.categoryComboBox.SelectedItem = _categories.FirstOrDefault(c => category != null && c.UID == category.UID) ?? _categories.FirstOrDefault();
			this.FillSavedReportList(savedSearch == null ? Guid.Empty : savedSearch.UID);
		}

		/// <summary>
		/// Lists the saved searches of the selected category again and selects the one with this UID.
		/// </summary>
		public void FillSavedReportList(Guid selectUID)
		{
			_searches = this.SelectedCategory == null
				? new List<Report>()
				: DatasourceMethods.GetReports(this.SelectedCategory.UID, true).Where(r => r.IsFind == true).OrderBy(r => r.DisplayName).ToList();

			_filling = true;
			this.searchComboBox.Items.Clear();
			this.searchComboBox.Items.AddRange(_searches.ToArray());
			_filling = false;

			this.SelectedSearch = null;
			Report search = _searches.FirstOrDefault(s => s.UID == selectUID);
			if (search != null)
			{
				this.searchComboBox.SelectedItem = search;
			}
			else
			{
				this.SearchSelected?.Invoke(this, EventArgs.Empty);
			}
		}

		public Report GetCurrentSearchFromSave(Guid uid)
		{
			return _searches.FirstOrDefault(s => s.UID == uid);
		}

		public void Clear()
		{
			_filling = true;
			this.searchComboBox.SelectedIndex = -1;
			_filling = false;
			this.SelectedSearch = null;
		}

		/// <summary>
		/// Ticks the current-only box, so a screen opened for an entity starts with that entity's
		/// records.
		/// </summary>
		public void SetCurrentChecked()
		{
			this.CurrentChecked = true;
		}

		public void UpdateText(string text)
		{
			this.currentCheckBox.Text = text;
		}

		private void categoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_filling)
			{
				return;
			}

			this.SelectedCategory = this.categoryComboBox.SelectedItem as ReportCategory;
			this.CategorySelected?.Invoke(this, EventArgs.Empty);
			this.FillSavedReportList(Guid.Empty);
		}

		private void searchComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_filling)
			{
				return;
			}

			this.SelectedSearch = this.searchComboBox.SelectedItem as Report;
			this.SearchSelected?.Invoke(this, EventArgs.Empty);
		}

		private void currentCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.CurrentCheckedChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
