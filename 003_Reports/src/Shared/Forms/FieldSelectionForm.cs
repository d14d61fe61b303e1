/*
 * Lets the user choose the dataset a grid report draws on and an ordered list of its columns,
 * moving fields between an available list and a field grid. Open fills the dataset box while
 * _filling is set, then selects the default code; that selection change runs SetUpFields, which
 * reloads the available list and sets up the grid from the report's columns. The grid's ItemAdded
 * and ItemDeleted callbacks keep the available list in step with the grid. OK needs at least one
 * column, and SaveFields writes the grid's columns under a report UID afterwards.
 */
namespace Reports.Shared.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using CustomControls;
	using Entities;
	using ReportEntities.Reports;
	using Reports.Shared.Classes;
	using SystemShared;

	/// <summary>
	/// Picks the dataset a grid report shows and its columns, in order. It starts from the report's
	/// saved columns, else the dataset's default columns.
	/// </summary>
	public partial class FieldSelectionForm : FMCForm
	{
		private Report _report;
		private List<string> _fieldsList = new List<string>();
		private bool _filling;

		public FieldSelectionForm()
		{
			this.InitializeComponent();

			// A field added to the grid is taken off the available list, and a deleted one is put
			// back, so the two lists mirror each other.
			this.fieldsAddDeleteGridControl1.ItemAdded = item => this.RemoveAvailable(item);
			this.fieldsAddDeleteGridControl1.ItemDeleted = item => this.availableListBox.Items.Add(item);
		}

		/// <summary>
		/// True once the form holds the fields of a report.
		/// </summary>
		public bool IsOpen { get; private set; }

		public ReportCategory Category { get; private set; }

		public ReportDatasetCode DatasetCode
		{
			get { return this.datasetComboBox.SelectedItem as ReportDatasetCode; }
		}

		public List<ReportDisplayField> DisplayFields
		{
			get { return this.fieldsAddDeleteGridControl1.ReportDisplayFields; }
		}

		public bool IncludeExtendedFields
		{
			get { return this.extendedCheckBox.Checked; }
		}

		/// <summary>
		/// Opens on a category, or on a dataset's UID, whose result dataset gives the columns.
		/// </summary>
		public DialogResult Open(Guid categoryUID)
		{
			ReportCategory category = UtilityMethods.GetCategory(categoryUID);
			// The UID did not name a category, so it is tried as a dataset's UID and the category
			// is found through that dataset's result code.
			if (category == null)
			{
				ReportDataset dataset = UtilityMethods.GetDatasetFromUID(categoryUID);
				category = dataset == null ? null : UtilityMethods.GetCategoryFromResultCode(dataset.ResultCode);
			}

			// Opens on a blank report of that category with no filter sections in use.
			return this.Open(new Report { CategoryUID = category == null ? (Guid?)null : category.UID }, new List<string>());
		}

		/// <summary>
		/// The datasets offered are the category's result dataset and those that cover the filter
		/// sections in use. With skipShowForm, a report that already has columns runs with them
		/// without asking.
		/// </summary>
		public DialogResult Open(Report report, List<string> sectionsWithContent, string datasetCode = "", bool skipShowForm = false)
		{
			_report = report;
			this.Category = UtilityMethods.GetCategory(report.CategoryUID.GetValueOrDefault());

			List<string> codes = new List<string>();
			if (this.Category != null)
			{
				codes.Add(this.Category.ResultCode);
			}
			// The datasets covering the sections in use come after the category's own result
			// dataset; Distinct below drops repeated codes, and codes with no dataset code are
			// left out.
			codes.AddRange(SetupMethods.ReturnDatasets(SystemGlobals.User, sectionsWithContent ?? new List<string>()).Select(d => d.ResultCode));

			// Guards SelectedIndexChanged so fields are not loaded while the items are being
			// added.
			_filling = true;
			this.datasetComboBox.Items.Clear();
			this.datasetComboBox.Items.AddRange(codes.Distinct().Select(c => UtilityMethods.GetDatasetCode(c)).Where(c => c != null).ToArray());
			_filling = false;

			// An empty datasetCode falls back to the category's result code, for example "" with a
			// category whose result code is "POLRR" selects POLRR; if nothing matches, no item is
			// selected and no fields load.
			string code = string.IsNullOrEmpty(datasetCode) && this.Category != null ? this.Category.ResultCode : datasetCode;
			// This assignment is outside the guard, so it raises SelectedIndexChanged and
			// SetUpFields fills DisplayFields before the skipShowForm check reads it.
			this.datasetComboBox.SelectedItem = this.datasetComboBox.Items.Cast<ReportDatasetCode>().FirstOrDefault(c => c.Code == code);

			this.IsOpen = true;

			if (skipShowForm && this.DisplayFields != null && this.DisplayFields.Any())
			{
				return DialogResult.OK;
			}

			return this.ShowDialog();
		}

		public void SaveFields(Guid reportUID)
		{
			this.fieldsAddDeleteGridControl1.SaveFields(reportUID);
		}

		private void SetUpFields()
		{
			if (this.DatasetCode == null)
			{
				return;
			}

			string code = this.DatasetCode.Code;
			_fieldsList = DisplayMethods.BuildFieldsList(code);

			this.availableListBox.Items.Clear();
			this.availableListBox.Items.AddRange(DisplayMethods.BuildFieldItems(_fieldsList, code, false, true).ToArray());

			// The available list is filled first, so any ItemAdded raised while the grid loads the
			// report's columns finds entries to remove.
			this.fieldsAddDeleteGridControl1.SetupControl(code, _report, _fieldsList);
		}

		private void RemoveAvailable(Item item)
		{
			// Matches by the string form of Value rather than by reference.
			Item available = this.availableListBox.Items.Cast<Item>().FirstOrDefault(i => i.Value.ToString() == item.Value.ToString());
			if (available != null)
			{
				this.availableListBox.Items.Remove(available);
			}
		}

		private void datasetComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_filling)
			{
				this.SetUpFields();
			}
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			// The selection is copied first, because AddField's callback removes items from the
			// list being walked.
			foreach (Item item in this.availableListBox.SelectedItems.Cast<Item>().ToList())
			{
				this.fieldsAddDeleteGridControl1.AddField(item);
			}
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			// IsEmpty is checked first so Selected is only asked of a grid that holds fields.
			ReportDisplayField field = this.fieldsAddDeleteGridControl1.IsEmpty() ? null : this.fieldsAddDeleteGridControl1.Selected();
			if (field != null)
			{
				this.fieldsAddDeleteGridControl1.DeleteField(field);
			}
		}

		private void okCancelControl1_OkClick(object sender, EventArgs e)
		{
			// OK with no columns leaves the dialog open after the message.
			if (this.DisplayFields == null || !this.DisplayFields.Any())
			{
				MessageBox.Show("Please select at least one field.");
				return;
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
