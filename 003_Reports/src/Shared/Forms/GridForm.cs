/*
 * Shows report rows in a grid of the chosen columns, with export, print, refresh and administrator
 * clean-up menus. Both public constructors go through the private one, which stores the columns,
 * resolves the result dataset code, sets the title and builds the export and clean-up menus. The
 * SQL constructor then runs RefreshData, which adds the user's agency rights section to the SQL,
 * fetches the rows and passes them to SetData; the data constructor calls SetData directly.
 * SetData binds the rows, trims and orders the columns and updates the record count. Clean-up
 * passes the listed UIDs to AdminCleanupForm and reruns the SQL after OK.
 */
namespace Reports.Shared.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using CustomControls;
	using CustomControls.Constants;
	using ReportEntities;
	using ReportEntities.Reports;
	using Reports.Filters.Classes;
	using Reports.Shared.Classes;
	using SystemShared;

	/// <summary>
	/// A report shown as a grid of the chosen columns. Built from SQL, it runs the SQL again on
	/// refresh; built from data, it shows the data as given. Administrators get the bulk clean-up
	/// of the listed records.
	/// </summary>
	public partial class GridForm : FMCForm
	{
		/// <summary>
		/// Clean-up actions offered per result dataset code; a code not listed here gets no
		/// clean-up menu, and the chosen caption is passed to AdminCleanupForm as the action.
		/// </summary>
		private static readonly Dictionary<string, string[]> _cleanupCaptions = new Dictionary<string, string[]>
		{
			{ "CUSRR", new[] { "Add Tag", "Remove Tag", "Change Agency", "Change CSR", "Change Producer", "Make Inactive", "Remove Comments" } },
			{ "CSPRR", new[] { "Add Tag", "Remove Tag", "Change Agency", "Change CSR", "Change Producer", "Make Inactive", "Remove Comments" } },
			{ "POLRR", new[] { "Add Tag", "Remove Tag", "Change Agency", "Change CSR", "Change Producer", "Make Inactive", "Change LOB", "Change Writing Company" } },
			{ "TSKRR", new[] { "Add Tag", "Remove Tag", "Close Tasks", "Change Due Date", "Add User", "Remove User" } }
		};

		private readonly string _sql;
		private readonly ReportDatasetCode _resultCode;
		private readonly List<ParameterItem> _parameters;
		private readonly bool _includeExtended;
		private readonly List<ReportDisplayField> _displayFields;
		private readonly ReportCategory _category;
		private readonly FieldSelectionForm _fieldSelectionForm;
		private readonly Report _report;

		public GridForm(string sql, ReportDatasetCode resultCode, List<ParameterItem> parameters, bool includeExtended, List<ReportDisplayField> displayFields, ReportCategory category, FieldSelectionForm fieldSelectionForm, Report report)
			: this(displayFields, category, fieldSelectionForm, report, resultCode)
		{
			// These are set after the chained constructor returns, so RefreshData below runs with
			// the SQL, parameters and extended flag in place.
			_sql = sql;
			_parameters = parameters;
			_includeExtended = includeExtended;

			this.RefreshData();
		}

		/// <summary>
		/// Shows data that was fetched elsewhere; captured data (a report action's) cannot be
		/// refreshed or cleaned up.
		/// </summary>
		public GridForm(object source, List<ReportDisplayField> displayFields, ReportCategory category, FieldSelectionForm fieldSelectionForm, Report report, bool editable, bool capturedData)
			: this(displayFields, category, fieldSelectionForm, report, null)
		{
			// The &= can only hide the menu, never show one the private constructor hid.
			this.cleanupToolStripDropDownButton.Visible &= !capturedData;
			this.SetData(source);
		}

		private GridForm(List<ReportDisplayField> displayFields, ReportCategory category, FieldSelectionForm fieldSelectionForm, Report report, ReportDatasetCode resultCode)
		{
			this.InitializeComponent();

			_displayFields = displayFields ?? new List<ReportDisplayField>();
			_category = category;
			_fieldSelectionForm = fieldSelectionForm;
			_report = report;
			// The code comes from the argument, else the first display field's dataset, else the
			// category's result code; for example the data constructor passes null, and fields
			// from "POLRR" give POLRR. It can stay null, which leaves out clean-up and column
			// trimming.
			_resultCode = resultCode
				?? (_displayFields.Any() ? UtilityMethods.GetDatasetCode(_displayFields.First().DatasetCode) : null)
				?? (category == null ? null : UtilityMethods.GetDatasetCode(category.ResultCode));

			this.Text = report != null && !string.IsNullOrEmpty(report.DisplayName) ? report.DisplayName : (category == null ? "Report" : category.DisplayName);

			foreach (ExportOption option in new[] { ExportOption.ExportExcel, ExportOption.ExportCsv, ExportOption.ExportTxt, ExportOption.ExportHtml, ExportOption.PDF })
			{
				// The caption drops "Export" from the option name, so ExportExcel shows as "Excel"
				// and PDF stays "PDF"; each item exports in its own format.
				this.exportToolStripDropDownButton.DropDownItems.Add(option.ToString().Replace("Export", string.Empty), null, (s, e) => this.reportGridControl1.Export(option));
			}

			string[] captions;
			// Clean-up needs administrator rights, a resolved result code and a caption list for
			// that code.
			bool cleanup = SystemGlobals.User.Profile.HasAdminRights && _resultCode != null && _cleanupCaptions.TryGetValue(_resultCode.Code, out captions);
			if (cleanup)
			{
				foreach (string caption in _cleanupCaptions[_resultCode.Code])
				{
					this.cleanupToolStripDropDownButton.DropDownItems.Add(caption, null, this.CleanupItem_Click);
				}
			}

			this.cleanupToolStripDropDownButton.Visible = cleanup;
			// Refresh stays hidden until RefreshData shows it, so only grids built from SQL offer
			// it.
			this.refreshToolStripButton.Visible = false;
		}

		public int RecordCount
		{
			get { return this.reportGridControl1.RecordCount; }
		}

		private void RefreshData()
		{
			this.refreshToolStripButton.Visible = true;
			// Relies on _resultCode being set, since its code is used to insert the user's agency
			// rights into the SQL.
			this.SetData(DatasourceMethods.ReturnDataSource(FilterMethods.InsertUserAgencyRightsQuerySection(_sql, _resultCode.Code, SystemGlobals.User), _resultCode, _parameters, false, _includeExtended));
		}

		private void SetData(object source)
		{
			// Clears the old binding before the new source is bound.
			this.reportGridControl1.DataSource = null;
			this.reportGridControl1.DataSource = source;

			// Columns are trimmed to the display fields and put in their order only when both the
			// fields and a result code exist.
			if (_displayFields.Any() && _resultCode != null)
			{
				this.reportGridControl1.RemoveColumns(_displayFields, _resultCode.Code, false);
				this.reportGridControl1.SetColumnOrder(_displayFields);
			}

			// Shows the count as, for example, "(25 Records)".
			this.recordsToolStripLabel.Text = string.Format("({0} Records)", this.reportGridControl1.RecordCount);
		}

		private void CleanupItem_Click(object sender, EventArgs e)
		{
			List<Guid> uids = this.reportGridControl1.UIDList;
			if (!uids.Any())
			{
				return;
			}

			using (AdminCleanupForm cleanupForm = new AdminCleanupForm())
			{
				// Only a grid built from SQL is rerun after a clean-up; a grid built from data
				// keeps its rows.
				if (cleanupForm.Open(_resultCode.Code, ((ToolStripItem)sender).Text, uids) == DialogResult.OK && _sql != null)
				{
					this.RefreshData();
				}
			}
		}

		private void refreshToolStripButton_Click(object sender, EventArgs e)
		{
			this.RefreshData();
		}

		private void printToolStripButton_Click(object sender, EventArgs e)
		{
			// Printing is skipped when the grid has no rows.
			if (!this.reportGridControl1.IsEmpty())
			{
				this.reportGridControl1.Print();
			}
		}
	}
}
