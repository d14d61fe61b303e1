/*
 * Collects the name, description, category, complete flag and default display of a Report and
 * saves it through DatasourceMethods. Open stores the report together with the field, layout,
 * filter and order-by objects it ran with; on OK with a non-blank name, Save reads them back into
 * the report. Searches hide and skip the category, complete flag and default display. For a
 * complete report with a filter control, SetCompleteQuery builds the stored SQL and parameters.
 * The UID that the save returns is kept for GetUidFromSave.
 */
namespace Reports.Shared.Forms
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Windows.Forms;
	using CustomControls;
	using ReportEntities;
	using ReportEntities.Reports;
	using Reports.Filters.Classes;
	using Reports.Filters.Controls;
	using Reports.Shared.Classes;

	/// <summary>
	/// Names and saves a report or a saved search. A report also takes its category, its default
	/// display and, when marked complete, the SQL and parameters it reruns with.
	/// </summary>
	public partial class SaveReportForm : FMCForm
	{
		private Report _report;
		private ReportConstants.SaveType _saveType;
		private bool _isSearch;
		private FieldSelectionForm _fieldForm;
		private LayoutSelectionForm _layoutForm;
		private FilterControl2 _filterControl;
		private OrderByForm _orderByForm;
		private bool _orderByBar;
		private Guid _uidFromSave = Guid.Empty;

		public SaveReportForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The three short overloads pass isSearch as false and null for the two selection forms
		/// they do not take.
		/// </summary>
		public DialogResult Open(Report report, ReportConstants.SaveType saveType, FieldSelectionForm fieldSelectionForm, FilterControl2 filterControl, Form owner, OrderByForm orderByForm, bool orderByBar)
		{
			return this.Open(report, saveType, false, fieldSelectionForm, null, null, filterControl, owner, orderByForm, orderByBar);
		}

		public DialogResult Open(Report report, ReportConstants.SaveType saveType, LayoutSelectionForm layoutForm, FilterControl2 filterControl, Form owner, OrderByForm orderByForm, bool orderByBar)
		{
			return this.Open(report, saveType, false, null, layoutForm, null, filterControl, owner, orderByForm, orderByBar);
		}

		public DialogResult Open(Report report, ReportConstants.SaveType saveType, LetterSelectionForm letterForm, FilterControl2 filterControl, Form owner, OrderByForm orderByForm, bool orderByBar)
		{
			return this.Open(report, saveType, false, null, null, letterForm, filterControl, owner, orderByForm, orderByBar);
		}

		public DialogResult Open(Report report, ReportConstants.SaveType saveType, bool isSearch, FieldSelectionForm fieldSelectionForm, LayoutSelectionForm layoutForm, LetterSelectionForm letterForm, FilterControl2 filterControl, Form owner, OrderByForm orderByForm, bool orderByBar)
		{
			_report = report;
			_saveType = saveType;
			_isSearch = isSearch;
			_fieldForm = fieldSelectionForm;
			_layoutForm = layoutForm;
			_filterControl = filterControl;
			_orderByForm = orderByForm;
			_orderByBar = orderByBar;

			this.Text = saveType == ReportConstants.SaveType.Edit ? "Edit Report" : (isSearch ? "Save Search" : "Save Report");
			// SaveAs and CreateNew start with a blank name, so the OK check makes the user type
			// one; any other save type shows the current name.
			this.nameTextBox.Text = saveType == ReportConstants.SaveType.SaveAs || saveType == ReportConstants.SaveType.CreateNew ? string.Empty : report.DisplayName;
			this.descriptionTextBox.Text = report.Description;

			List<ReportCategory> categories = SetupMethods.GetReportCategories("R", "R");
			this.categoryComboBox.Items.Clear();
			this.categoryComboBox.Items.AddRange(categories.ToArray());
			// When no category matches, nothing is selected, and Save then leaves the report's
			// CategoryUID unchanged.
			this.categoryComboBox.SelectedItem = categories.FirstOrDefault(c => c.UID == report.CategoryUID);

			this.categoryComboBox.Enabled = !isSearch;
			this.completeCheckBox.Visible = !isSearch;
			// A null IsComplete shows as unchecked.
			this.completeCheckBox.Checked = report.IsComplete.GetValueOrDefault(false);
			this.defaultDisplayControl1.Visible = !isSearch;

			if (!isSearch)
			{
				// The display the report ran with becomes its default display.
				if (layoutForm != null && layoutForm.SelectedLayout != null)
				{
					report.LayoutUID = layoutForm.SelectedLayout.UID;
				}
				else if (fieldSelectionForm != null)
				{
					// LayoutUID is changed here on Open, so the report object keeps the change
					// even if the dialog is cancelled; with neither form given, it is left as it
					// was.
					report.LayoutUID = null;
				}

				this.defaultDisplayControl1.SetUpControl(report, filterControl == null ? new List<string>() : filterControl.GetSectionsWithContent(), fieldSelectionForm);
			}

			return owner == null ? this.ShowDialog() : this.ShowDialog(owner);
		}

		public Guid GetUidFromSave()
		{
			return _uidFromSave;
		}

		private void Save()
		{
			// Name always mirrors the trimmed DisplayName.
			_report.DisplayName = this.nameTextBox.Text.Trim();
			_report.Name = _report.DisplayName;
			_report.Description = this.descriptionTextBox.Text;

			if (!_isSearch)
			{
				ReportCategory category = this.categoryComboBox.SelectedItem as ReportCategory;
				if (category != null)
				{
					_report.CategoryUID = category.UID;
				}

				// True for SaveAs and CreateNew, the same test used for newFlag below.
				this.defaultDisplayControl1.SetDefaultType(_saveType == ReportConstants.SaveType.SaveAs || _saveType == ReportConstants.SaveType.CreateNew);
				_report.IsComplete = this.completeCheckBox.Checked;
			}

			if (_filterControl != null)
			{
				_report.FilterString = _filterControl.MemoText;
				_report.Simple = _filterControl.CurrentMode == FilterMethods.FilterMode.Simple;

				// This runs only when a filter control is present, because SetCompleteQuery reads
				// from it; a complete report saved without one keeps its earlier SqlQueryText and
				// Parameters.
				if (_report.IsComplete == true)
				{
					this.SetCompleteQuery();
				}
			}
			else if (_isSearch)
			{
				// The search screen hands over no filter; a piece that keeps a condition tree comes back in the advanced filter.
				_report.Simple = !_report.ReportPieces.Any(p => p.ChangeTracker.State != Entities.ObjectState.Deleted && !string.IsNullOrEmpty(p.FilterString));
			}

			// DatasetUID carries the category, as a report run from the grid sets it.
			_report.DatasetUID = _report.CategoryUID;

			bool newFlag = _saveType == ReportConstants.SaveType.SaveAs || _saveType == ReportConstants.SaveType.CreateNew;
			// The returned UID is kept so that the grid fields below, and callers through
			// GetUidFromSave, use the UID the report was saved under, which can be a new one for
			// SaveAs and CreateNew.
			_uidFromSave = DatasourceMethods.SaveReport(_report, newFlag);

			// Grid display fields are saved only for a report (not a search) that has no layout
			// and no letter, where both a null and an empty letter UID count as none.
			if (!_isSearch && !_report.LayoutUID.HasValue && (!_report.LetterUID.HasValue || _report.LetterUID == Guid.Empty))
			{
				this.defaultDisplayControl1.SaveGridDisplayFields(_uidFromSave);
			}
		}

		/// <summary>
		/// A complete report keeps the SQL of its dataset and filters, without the user's agency
		/// rights (they are put in when it runs), and its parameters serialized.
		/// </summary>
		private void SetCompleteQuery()
		{
			// The dataset code is taken from the field form, then the layout form, then the result
			// code of the report's category, whichever gives a non-null value first.
			ReportDatasetCode resultCode = _fieldForm != null && _fieldForm.DatasetCode != null ? _fieldForm.DatasetCode
				: _layoutForm != null && _layoutForm.DatasetCode != null ? _layoutForm.DatasetCode
				: UtilityMethods.GetDatasetCode(UtilityMethods.GetCategory(_report.CategoryUID.GetValueOrDefault()).ResultCode);

			// The second argument is false only when the dataset code is "PLARR".
			string whereClause = _filterControl.GetSqlQuery(resultCode.Code, resultCode.Code != "PLARR", false);
			List<ParameterItem> parameters = _filterControl.GetParameterItems();
			// The order-by form's SQL is used only when the order-by bar is on and the form was
			// given; otherwise the dataset's default order is used.
			string orderBy = _orderByBar && _orderByForm != null ? _orderByForm.OrderBySql : FilterMethods.ReturnDefaultOrderBy(resultCode.Code);

			_report.SqlQueryText = GenerateSQLQuery.GenerateSQL(resultCode, whereClause, parameters, orderBy, _filterControl.GetExtraFilters());

			using (MemoryStream stream = new MemoryStream())
			{
				// The same parameter list that went into GenerateSQL is stored with the report as
				// BinaryFormatter bytes.
				new BinaryFormatter().Serialize(stream, parameters);
				_report.Parameters = stream.ToArray();
			}
		}

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			// A blank or whitespace-only name keeps the form open and saves nothing.
			if (string.IsNullOrWhiteSpace(this.nameTextBox.Text))
			{
				MessageBox.Show("Please enter a name.");
				return;
			}

			this.Save();
			// DialogResult is set only after Save returns.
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
