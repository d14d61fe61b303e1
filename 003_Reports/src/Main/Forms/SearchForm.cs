/*
 * Runs ad-hoc and saved report searches and shows the results in a grid. Open sets the user's
 * entity scope, the optional entity, the category and the search options, then shows the form.
 * Events from the options control feed UpdateCategory and UpdateCurrentSearch, and these rebuild
 * the filter control. Search turns the filter into SQL, adds an optional restriction to the
 * current entity, fetches the rows, binds them and updates the toolbar. The handlers share
 * _currentCategory, _currentSearch, _advancedMode and _searchEntity, and go-to actions reach the
 * host only through the delegate properties. Closing hides and clears the form instead of
 * disposing it, so Open can be called again on the same instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Entities;

using ReportEntities;
using ReportEntities.Reports;
using ReportEntities.ReportViews;
using ReportLayouts;

using Reports.Filters.Classes;
using Reports.Filters.Controls;
using Reports.Shared.Classes;
using Reports.Shared.Controls;
using Reports.Shared.Forms;

using SystemShared;

using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;

using IMSGlyphs;


using CustomControls;
using CustomControls.Constants;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;


namespace Reports.Main.Forms
{
	public partial class SearchForm : FMCForm
	{
		/// <summary>
		/// Category whose result dataset drives Search, SetColumnOrder, SaveSearch and
		/// SetGoToVisibility; only Open and UpdateCategory assign it, so ClearSearch leaves it in
		/// place.
		/// </summary>
		private ReportCategory _currentCategory;
		/// <summary>
		/// Saved report the filter was built from. Null means an unsaved search, and SaveSearch
		/// then creates a new report even for a plain Save.
		/// </summary>
		private Report _currentSearch;
		/// <summary>
		/// Set in Open only when a saved search was passed and none was selected yet; the next
		/// SearchSelected with a selection then loads and runs that search and resets this flag.
		/// </summary>
		private bool _isOpeningSearch;
		/// <summary>
		/// True means Advanced filter mode; the toggle button's caption always names the other
		/// mode.
		/// </summary>
		private bool _advancedMode;
		private List<ReportDatasetCode> _datasetCodeList;
		/// <summary>
		/// Entity the form was opened for; null when no UID was given or the lookup returned null,
		/// which turns off the EntityUID restriction in ReturnCurrentRecordSQL.
		/// </summary>
		private EntitiesView _searchEntity;
		/// <summary>
		/// Starts from the user's rights and is narrowed by SetEntityScopeFromEntityType when an
		/// entity is given.
		/// </summary>
		private ReportConstants.EntityScopeType _entityScope;
		/// <summary>
		/// Holds the UID returned by the save dialog only while the saved-search list is refilled,
		/// then goes back to Guid.Empty.
		/// </summary>
		private Guid _uidFromSave = Guid.Empty;

		public delegate void DelegateFilterEntityList(List<Guid> entityUIDList);

		public delegate void DelegateGoToRecord(Guid objectUID);

		public delegate void DelegatePopOutEntity(Guid entityUID);

		/// <summary>
		/// Entity UIDs of the grid's current rows, read straight from the grid.
		/// </summary>
		public List<Guid> EntityUIDList => reportGridControl1.EntityUIDList;

		/// <summary>
		/// Host callbacks; when one is null, the matching go-to action does nothing.
		/// </summary>
		public DelegateGoToRecord PopOutNote { get; set; }

		public DelegateGoToRecord PopOutFile { get; set; }

		public DelegateGoToRecord PopOutPolicy { get; set; }

		/// <summary>
		/// Picked from PopOutFile, PopOutNote or PopOutPolicy by UpdateCurrentItemText. The
		/// delegate is copied at that moment, so a host that sets those properties later is not
		/// seen until the category changes again.
		/// </summary>
		private DelegateGoToRecord PopOutRecord { get; set; }

		public DelegatePopOutEntity PopOutEntity { get; set; }

		public DelegateFilterEntityList FilterEntityList { get; set; }

		public SearchForm()
		{
			// The export popup is filled with items whose clicks go to ExportClickEvent. Advanced
			// mode is the default until a saved search or SetAl3Mode changes it. The final Size
			// replaces the designer's client size.
			InitializeComponent();
			CustomControlMethods.BuildExportItems(exportPopupMenu, ExportClickEvent);
			reportGridControl1.OnGoToRecord += GoToRecord;
			SaveButton = SaveMenuBarButtonItem;
			CancelButton = CancelBarButtonItem;
			_advancedMode = true;
            SetUpGlyphs();
			Size = new Size(875, 625);
		}

        private void SetUpGlyphs()
        {
            SearchBarButtonItem.ImageOptions.Image = GlyphManager.Find;
            ClearButtonItem.ImageOptions.Image = GlyphManager.Clean;
            saveMenuBarSubItem.ImageOptions.Image = GlyphManager.Save;
            deleteBarButtonItem.ImageOptions.Image = GlyphManager.Delete;
            CancelBarButtonItem.ImageOptions.Image = GlyphManager.Cancel;
            GoToBarSubItem.ImageOptions.Image = GlyphManager.MediumPopOut;
            PrintExportBarButtonItem.ImageOptions.Image = GlyphManager.Print;
            ExportBarSubItem.ImageOptions.Image = GlyphManager.Export;
            filterModeBarButtonItem.ImageOptions.Image = GlyphManager.Filter;
            summaryBarButtonItem.ImageOptions.Image = GlyphManager.Summary;
            reportBarSubItem.ImageOptions.Image = GlyphManager.Reports24;
        }

        /// <summary>
        /// The order matters: scope is read before SetSearchEntity, which may narrow it, and both
        /// happen before the options control is set up with the entity type.
        /// </summary>
        public void Open(string sectionCode, Report savedSearch, Guid? entityUID)
		{
			_datasetCodeList = SystemTypes.ReportDatasetCodes;
			_entityScope = UtilityMethods.ReturnEntityScopeFromUserRights(SystemGlobals.User);
			SetSearchEntity(entityUID);

			// Sets the title to "Searching All..." even when SetSearchEntity has just shown the
			// entity name; CurrentCheckedChanged changes it later.
			UpdateTitleText("All...");
			// Without an entity, the options control is set up as for entity type "C".
			string entityType = _searchEntity != null ? _searchEntity.EntityType : "C";

			_currentCategory = UtilityMethods.GetCategoryFromSection(sectionCode);

			searchOptionsControl1.SetupControl(_currentCategory, savedSearch, entityType, entityUID.HasValue);
			// Called directly so a search the options control has already selected is loaded,
			// without running it because _isOpeningSearch is still false here. If nothing was
			// selected, _currentSearch stays null, and the block below stores savedSearch and arms
			// _isOpeningSearch for the next selection.
			SearchSelected(null, null);

			if (_currentSearch == null)
			{
				_currentSearch = savedSearch;
				_isOpeningSearch = _currentSearch != null;
			}

			// Print and Export stay disabled until Search returns rows; the user's report rights
			// decide whether they are visible at all.
			PrintExportBarButtonItem.Enabled = false;
			ExportBarSubItem.Enabled = false;

			if (SystemGlobals.User.Profile.HasReportRights)
			{
				PrintExportBarButtonItem.Visibility = SystemGlobals.User.Profile.ReportRights.AllowPrint
					? BarItemVisibility.Always
					: BarItemVisibility.Never;
				ExportBarSubItem.Visibility = SystemGlobals.User.Profile.ReportRights.AllowExport
					? BarItemVisibility.Always
					: BarItemVisibility.Never;
			}
			else
			{
				PrintExportBarButtonItem.Visibility = BarItemVisibility.Never;
				ExportBarSubItem.Visibility = BarItemVisibility.Never;
			}

			// The "AL3TR" section opens straight into AL3 mode.
			if (sectionCode == "AL3TR")
			{
				SetAl3Mode(true);
			}

			Show();
		}

		/// <summary>
		/// Changing the category drops the old results and resets the results header to 0 records.
		/// SetUpFilterControl runs before _currentSearch is cleared, so it still receives the
		/// previous search.
		/// </summary>
		private void UpdateCategory(ReportCategory category)
		{
			_currentCategory = category;

			reportGridControl1.Clear();
			reportGridControl1.DataSource = null;

			UpdateResultsText(0);

			SetUpFilterControl();
			// Categories whose display name contains "Download" switch on AL3 mode; others switch
			// it off.
			SetAl3Mode(category.DisplayName.Contains("Download"));
			_currentSearch = null;

			SetGoToText(category.ResultCode);
			SetGoToVisibility();
			UpdateCurrentItemText(category.ResultCode);
			UpdateEntityTypeText(category.DefaultSection);
		}

		/// <summary>
		/// A null Simple flag counts as false, so such a search opens in Advanced mode. Save is
		/// enabled only for an unlocked search, and the grid is emptied; with performSearch the new
		/// search runs at once.
		/// </summary>
		private void UpdateCurrentSearch(Report search, bool performSearch)
		{
			_currentSearch = search;

			if (_currentSearch != null)
			{
				_advancedMode = !_currentSearch.Simple.GetValueOrDefault(false);
				filterControl1.CurrentFilterPageControl.CurrentMode = _advancedMode ? FilterMethods.FilterMode.Advanced : FilterMethods.FilterMode.Simple;
                filterModeBarButtonItem.Caption = _advancedMode ? "Simple" : "Advanced";

                SetUpFilterControl();
			}

			SaveMenuBarButtonItem.Enabled = _currentSearch != null && !_currentSearch.Locked.GetValueOrDefault(false);
			PrintExportBarButtonItem.Enabled = false;
			ExportBarSubItem.Enabled = false;
			reportGridControl1.Clear();

			if (performSearch)
			{
				Search();
			}
		}

		/// <summary>
		/// Rebuilds the filter for the selected category and current search, then gives it focus,
		/// with a wait cursor while this runs.
		/// </summary>
		private void SetUpFilterControl()
		{
			Cursor = Cursors.WaitCursor;
			var selectedCategory = searchOptionsControl1.SelectedCategory;
			filterControl1.SetUpFilter(_currentSearch, selectedCategory, _entityScope, true, true);
            ActiveControl = filterControl1;
            filterControl1.Focus();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// A failed filter validation returns before anything changes. Only a DialogResult.OK from
		/// ValidateFilterSQL goes on to fetch data, and the finally block restores the cursor even
		/// when the fetch throws.
		/// </summary>
		private void Search()
		{
			if (!filterControl1.DoValidation(true)) return;

			try
			{
				Cursor = Cursors.WaitCursor;

				ReportDatasetCode resultDatasetCode = UtilityMethods.GetResultDatasetCodeFromCategory(_currentCategory);
				string sql;

				// The fifth argument is true only for dataset code "ACTRR"; the sixth is false for
				// categories whose display name contains "Down".
				DialogResult validateResult = FilterMethods.ValidateFilterSQL(
					filterControl1,
					resultDatasetCode.Code,
					true,
					out sql,
					resultDatasetCode.Code == "ACTRR",
					!_currentCategory.DisplayName.Contains("Down"));

				if (validateResult == DialogResult.OK)
				{
					// The entity restriction is appended to the validated SQL, using "and" when
					// that SQL is not empty and "WHERE" when it is.
					var ds = DatasourceMethods.ReturnDataSource(
						resultDatasetCode,
						(sql) + ReturnCurrentRecordSQL(resultDatasetCode.Code, sql.Length > 0),
						filterControl1.GetParameterItems(),
						FilterMethods.ReturnDefaultOrderBy(resultDatasetCode.Code),
						false,
						null,
						false);

					// For "FILRR" the result must be a List<FileResultReport>. Rows are kept only
					// when their AgencyUID matches one of the user's agencies, so the grid count
					// can be lower than the query returned.
					if (resultDatasetCode.Code == "FILRR")
						ds = ((List<FileResultReport>) ds)
							.Where(
								d =>
									SystemGlobals.User.Agencies.Any(
										a => a.UID == d.AgencyUID)).ToList();

					reportGridControl1.Clear();
					reportGridControl1.DataSource = null;
					reportGridControl1.DataSource = ds;
					
					UpdateResultsText(reportGridControl1.RecordCount);

					SetGoToVisibility();
					
					SetColumnOrder();

                    // The Report menu appears only when there are rows. Its Layout submenu also
                    // needs the title "Reviewing Downloads...", which SetAl3Mode sets.
                    reportBarSubItem.Visibility = reportGridControl1.IsEmpty() ? BarItemVisibility.Never : BarItemVisibility.Always;
                    layoutMenuBarSubItem.Visibility = (reportBarSubItem.Visibility == BarItemVisibility.Never || this.Text != "Reviewing Downloads...") ? BarItemVisibility.Never : BarItemVisibility.Always;
					if (reportGridControl1.RecordCount > 0)
					{
						PrintExportBarButtonItem.Enabled = true;
						ExportBarSubItem.Enabled = true;

						// The row type comes from the list's single generic argument; Single
						// throws if there are none or several. An instance is created only to test
						// which interfaces the type implements, so the type needs a public
						// parameterless constructor.
						Type especificType = ds.GetType().GetGenericArguments().Single();
						object t = Activator.CreateInstance(especificType);

						// The grid context menu works for row types that implement IEntityInfo or
						// IRecord; filtering the entity list needs IEntityInfo.
						contextMenuStrip1.Enabled = t is IEntityInfo ||
						                            t is IRecord;
						filterEntityListBarButtonItem.Enabled = filterSearchListFromResultsToolStripMenuItem.Enabled = t is IEntityInfo;
						SetGoToText(resultDatasetCode.Code);
					}
					else
					{
						filterEntityListBarButtonItem.Enabled = false;
						contextMenuStrip1.Enabled = false;
					}
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Column handling uses the selected category's name: the third argument is true for names
		/// without "Download" and the fourth for names with it.
		/// </summary>
		private void SetColumnOrder()
		{
			ReportDatasetCode resultDatasetCode = UtilityMethods.GetResultDatasetCodeFromCategory(_currentCategory);
			List<ReportDisplayField> defaultFields = DatasourceMethods.GetDisplayFields(resultDatasetCode.Code, false, true);
			reportGridControl1.RemoveColumns(defaultFields, resultDatasetCode.Code, !searchOptionsControl1.SelectedCategory.DisplayName.Contains("Download"), searchOptionsControl1.SelectedCategory.DisplayName.Contains("Download"));
			reportGridControl1.SetColumnOrder(defaultFields);
		}
		
		/// <summary>
		/// Returns Cancel when ValidateFilterSQL answers Yes; otherwise it returns whatever the
		/// save dialog returns. The result of DoValidation is not checked here.
		/// </summary>
		private DialogResult SaveSearch(ReportConstants.SaveType saveType)
		{
			var result = DialogResult.Cancel;
			filterControl1.DoValidation(true);

			string sql;
			string keyfield = UtilityMethods.GetResultDatasetCodeFromCategory(_currentCategory).Keyfield;
			DialogResult validateResult = FilterMethods.ValidateFilterSQL(filterControl1, keyfield, true, out sql, false, false);
			if (validateResult == DialogResult.Yes)
			{
				return result;
			}

			// Save As, or a save with no current search, builds a new unlocked find report in the
			// current category. Otherwise the existing report has its pieces and fields replaced
			// before its change tracker accepts changes.
			if (_currentSearch == null || saveType == ReportConstants.SaveType.SaveAs)
			{
				_currentSearch = DatasourceMethods.CreateReport();
				_currentSearch.CategoryUID = _currentCategory.UID;
				_currentSearch.IsFind = true;
				_currentSearch.Locked = false;
				GetReportPieces(_currentSearch);
				GetRequiredFields(_currentSearch);
			}
			else
			{
				GetReportPieces(_currentSearch);
				GetRequiredFields(_currentSearch);
				_currentSearch.ChangeTracker.AcceptChanges();
			}
			using (var saveForm = new SaveReportForm())
			{
				result = saveForm.Open(_currentSearch, saveType, true, null, null, null, null, null, null, false);
				if (result == DialogResult.OK)
				{
					// After a successful save the new UID is passed to FillSavedReportList, then
					// cleared.
					_uidFromSave = saveForm.GetUidFromSave();
                    searchOptionsControl1.FillSavedReportList(_uidFromSave);
					_uidFromSave = Guid.Empty;
				}
			}
			return result;
		}

		/// <summary>
		/// Every existing required field is marked Deleted rather than removed, and the filter's
		/// current fields are appended, so the collection holds both sets until the data layer acts
		/// on the states.
		/// </summary>
		private void GetRequiredFields(Report report)
		{
			for (int i = report.ReportRequiredFields.Count - 1; i >= 0; i--)
			{
				report.ReportRequiredFields[i].ChangeTracker.State = ObjectState.Deleted;
			}
			foreach (ReportRequiredField reportRequiredField in filterControl1.GetRequiredFields())
			{
				report.ReportRequiredFields.Add(reportRequiredField);
			}
		}

		/// <summary>
		/// Same replace pattern as GetRequiredFields, applied to the report pieces the filter
		/// control produces.
		/// </summary>
		private void GetReportPieces(Report report)
		{
			for (int i = report.ReportPieces.Count - 1; i >= 0; i--)
			{
				report.ReportPieces[i].ChangeTracker.State = ObjectState.Deleted;
			}
			foreach (ReportPiece reportPiece in filterControl1.GetReportPieces(true))
			{
				report.ReportPieces.Add(reportPiece);
			}
		}

		/// <summary>
		/// Replaces the current search with the one the options control returns for the given UID.
		/// </summary>
		private void SetCurrentSearchFromSave(Guid uid)
		{
			_currentSearch = searchOptionsControl1.GetCurrentSearchFromSave(uid);
		}

		/// <summary>
		/// Used by the Clear button and on closing. It resets the simple filter values, the options
		/// control, the grid and the Save, Print and Export buttons, but keeps the category and the
		/// entity.
		/// </summary>
		private void ClearSearch()
		{
			_currentSearch = null;
			filterControl1.ResetSimpleFilterValues();
			PrintExportBarButtonItem.Enabled = false;
			ExportBarSubItem.Enabled = false;
			SaveMenuBarButtonItem.Enabled = false;
			searchOptionsControl1.Clear();
			reportGridControl1.Clear();
		}

		/// <summary>
		/// An empty UID or a failed lookup leaves no entity and shows "All..." in the title.
		/// Otherwise the entity type sets the texts and may narrow the scope, and the options
		/// control then updates its current-item check.
		/// </summary>
		private void SetSearchEntity(Guid? entityUID)
		{
			if (entityUID.HasValue)
			{
				_searchEntity = DatasourceMethods.GetSearchEntity(entityUID.Value);
			}
			else
			{
				_searchEntity = null;
			}
			
			if(_searchEntity == null)
			{
				UpdateTitleText("All...");
			}
			else
			{
				UpdateEntityTypeText(_searchEntity.EntityType);
				UpdateTitleText(_searchEntity.DisplayName);
				SetEntityScopeFromEntityType(_searchEntity.EntityType);
				UpdateTitleText(_searchEntity.DisplayName);
			}
			searchOptionsControl1.SetCurrentChecked();
		}

		/// <summary>
		/// Only the All scope is narrowed: "C" becomes Customer and any other type, such as "R",
		/// becomes AgencyRecord.
		/// </summary>
		private void SetEntityScopeFromEntityType(string entityType)
		{
			if (_entityScope == ReportConstants.EntityScopeType.All)
				_entityScope = entityType == "C"
					? ReportConstants.EntityScopeType.Customer
					: ReportConstants.EntityScopeType.AgencyRecord;
		}

		/// <summary>
		/// With no entity, or with the current-item option unchecked, this returns an empty string.
		/// Example: code "NOTRR" with useAnd false gives " WHERE NOTRR.EntityUID = '{uid}'", using
		/// the dataset code as the table qualifier.
		/// </summary>
		private string ReturnCurrentRecordSQL(string datasetCode, bool useAnd)
		{
			string currentRecord = string.Empty;
			if (_searchEntity != null
			    && searchOptionsControl1.CurrentChecked)
			{
				currentRecord = string.Format(" {0} {2}.EntityUID = '{1}'",
					useAnd ? "and" : "WHERE",
					_searchEntity.UID.ToString(),
					datasetCode);
			}

			return currentRecord;
		}

		/// <summary>
		/// The context-menu current-item entry is visible for "NOTRR", "TSKRR", "POLRR" and
		/// "FILRR", and enabled only when the grid has rows.
		/// </summary>
		private void SetGoToText(string datasetCode)
		{
			if (datasetCode == "NOTRR" || datasetCode == "TSKRR" ||
			    datasetCode == "POLRR" || datasetCode == "FILRR")
			{
				goToCurrentItemToolStripMenuItem.Visible = true;
				goToCurrentItemToolStripMenuItem.Enabled = !reportGridControl1.IsEmpty();
			}
			else
			{
				goToCurrentItemToolStripMenuItem.Visible = false;
				goToCurrentItemToolStripMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// An empty grid hides both go-to entries. The four record codes show both, and any other
		/// code shows only the entity entry. The Go To dropdown is hidden when neither entry is
		/// visible.
		/// </summary>
		private void SetGoToVisibility()
		{
			ReportDatasetCode resultDatasetCode = UtilityMethods.GetResultDatasetCodeFromCategory(_currentCategory);
			if (reportGridControl1.IsEmpty())
			{
				GoToCurrentButtonItem.Visibility = BarItemVisibility.Never;
				GoToEntityButtonItem.Visibility = BarItemVisibility.Never;
			}
			else if (resultDatasetCode.Code == "NOTRR" || resultDatasetCode.Code == "TSKRR" ||
			    resultDatasetCode.Code == "POLRR" || resultDatasetCode.Code == "FILRR")
			{
				GoToCurrentButtonItem.Visibility = BarItemVisibility.Always;
				GoToEntityButtonItem.Visibility = BarItemVisibility.Always;
			}
			else
			{
				GoToCurrentButtonItem.Visibility = BarItemVisibility.Never;
				GoToEntityButtonItem.Visibility = BarItemVisibility.Always;
			}
            if ((GoToEntityButtonItem.Visibility == BarItemVisibility.Always || GoToCurrentButtonItem.Visibility == BarItemVisibility.Always))
            {
                GoToBarSubItem.Visibility = BarItemVisibility.Always;
            }
            else
            {
                GoToBarSubItem.Visibility = BarItemVisibility.Never;
            }
		}

		/// <summary>
		/// PopOutRecord is reset first, so contact and email codes, and any code not listed, leave
		/// it null. The button caption changes only for FILRR, NOTRR and TSKRR, so POLRR keeps
		/// whatever caption it had before. TSKRR uses PopOutNote.
		/// </summary>
		private void UpdateCurrentItemText(string datasetCode)
		{
			PopOutRecord = null;
			switch (datasetCode)
			{
				case "CONRR":
				case "CUSRR":
				case "ACDRR":
				case "ADRRR":
				case "EMLRR":
				case "HLDRR":
				case "PHNRR":
				case "WEBRR":
					goToCurrentItemToolStripMenuItem.Text = "Go To Current Contact";
					break;
				case "EMLNR":
					goToCurrentItemToolStripMenuItem.Text = "Go To Current Email";
					break;
				case "FILRR":
					GoToCurrentButtonItem.Caption = "Current File";
					goToCurrentItemToolStripMenuItem.Text = "Go To Current File";
					PopOutRecord = PopOutFile;
					break;
				case "NOTRR":
					GoToCurrentButtonItem.Caption = "Current Note";
					goToCurrentItemToolStripMenuItem.Text = "Go To Current Note";
					PopOutRecord = PopOutNote;
					break;
				case "POLRR":
				case "PCARR":
				case "PTRMR":
				case "PTRNR":
					goToCurrentItemToolStripMenuItem.Text = "Go To Current Policy";
					PopOutRecord = PopOutPolicy;
					break;
				case "TSKRR":
					GoToCurrentButtonItem.Caption = "Current Task";
					goToCurrentItemToolStripMenuItem.Text = "Go To Current Task";
					PopOutRecord = PopOutNote;
					break;
			}
		}

		/// <summary>
		/// "C", "CISR" and any unlisted type use Customer wording; "R", "ARSR" and "ACNSR" use
		/// Agency Record. "U" hides the entity go-to entries, and no other case here makes the
		/// context-menu entry visible again.
		/// </summary>
		private void UpdateEntityTypeText(string entityType)
		{
			switch (entityType)
			{
				case "C":
					searchOptionsControl1.UpdateText("Search Only Current Customer");
					GoToEntityButtonItem.Caption = "Customer";
					goToEntityToolStripMenuItem.Text = "Go To Customer";
					break;
				case "R":
					searchOptionsControl1.UpdateText("Search Only Current Agency Record");
					GoToEntityButtonItem.Caption = "Agency Record";
					goToEntityToolStripMenuItem.Text = "Go To Agency Record";
					break;
				case "CISR":
					searchOptionsControl1.UpdateText("Search Only Current Customer");
					GoToEntityButtonItem.Caption = "Customer";
					goToEntityToolStripMenuItem.Text = "Go To Customer";
					break;
				case "ARSR":
				case "ACNSR":
					searchOptionsControl1.UpdateText("Search Only Current Agency Record");
					GoToEntityButtonItem.Caption = "Agency Record";
					goToEntityToolStripMenuItem.Text = "Go To Agency Record";
					break;
				case "U":
					searchOptionsControl1.UpdateText(string.Empty);
					GoToEntityButtonItem.Visibility = BarItemVisibility.Never;
					goToEntityToolStripMenuItem.Visible = false;
					break;
				default:
					searchOptionsControl1.UpdateText("Search Only Current Customer");
					GoToEntityButtonItem.Caption = "Customer";
					goToEntityToolStripMenuItem.Text = "Go To Customer";
					break;
			}
		}

		/// <summary>
		/// The item Tag set when the export menu was built is cast to ExportOption.
		/// </summary>
		private void ExportClickEvent(object sender, ItemClickEventArgs e)
		{
			reportGridControl1.Export((ExportOption)e.Item.Tag);
		}
		
		/// <summary>
		/// Example: "All..." gives "Searching All...".
		/// </summary>
		private void UpdateTitleText(string name)
		{
			Text = String.Format("{0} {1}", "Searching", name);
		}

		/// <summary>
		/// Example: 12 gives "Search Results (12 Records)".
		/// </summary>
		private void UpdateResultsText(int count)
		{
			string recordCount = string.Format("({0} Records)", count);
			searchResultsLayoutControlGroup.Text =
				string.Format("Search Results {0}", recordCount);
		}

		/// <summary>
		/// Raised by the grid's OnGoToRecord event, using the current row's UID.
		/// </summary>
		private void GoToRecord(object sender, EventArgs e)
		{
			Guid objectUID = reportGridControl1.CurrentUID;
			if (PopOutRecord != null)
				PopOutRecord(objectUID);
		}

		/// <summary>
		/// Null category selections are ignored.
		/// </summary>
		private void DatasetSelected(object sender, EventArgs e)
		{
			if (searchOptionsControl1.SelectedCategory != null)
			{
				UpdateCategory(searchOptionsControl1.SelectedCategory);
			}
		}

		/// <summary>
		/// A search is reloaded only when opening, when there is no current search or when the UID
		/// differs, so selecting the same search again keeps unsaved filter edits. Save and Delete
		/// follow the selected search's Locked flag.
		/// </summary>
		private void SearchSelected(object sender, EventArgs e)
		{
			if (searchOptionsControl1.SelectedSearch != null)
			{
				if (_isOpeningSearch || _currentSearch == null || _currentSearch.UID != searchOptionsControl1.SelectedSearch.UID)
				{
					UpdateCurrentSearch(searchOptionsControl1.SelectedSearch, _isOpeningSearch);
				}

				SaveMenuBarButtonItem.Enabled = !searchOptionsControl1.SelectedSearch.Locked.GetValueOrDefault(false);
				deleteBarButtonItem.Enabled = !searchOptionsControl1.SelectedSearch.Locked.GetValueOrDefault(false);
				_isOpeningSearch = false;
			}
			else
			{
				SaveMenuBarButtonItem.Enabled = false;
				deleteBarButtonItem.Enabled = false;
			}
		}

		/// <summary>
		/// The title shows the entity name only when the current-item option is checked and an
		/// entity exists.
		/// </summary>
		private void CurrentCheckedChanged(object sender, EventArgs e)
		{
			if (searchOptionsControl1.CurrentChecked)
			{
				if (_searchEntity != null)
				{
					UpdateTitleText(_searchEntity.DisplayName);
				}
			}
			else
			{
				UpdateTitleText("All...");
			}
		}

		/// <summary>
		/// In AL3 mode, or when the filter has only one mode, the mode toggle is hidden. Advanced
		/// mode results only when not AL3 and dual modes are unavailable. The title is changed only
		/// when isAl3 is true, so leaving AL3 mode keeps "Reviewing Downloads...".
		/// </summary>
		private void SetAl3Mode(bool isAl3)
		{
			filterModeBarButtonItem.Visibility = isAl3 || !filterControl1.DualModesAvailable ? BarItemVisibility.Never : BarItemVisibility.Always;
			_advancedMode = !isAl3 && !filterControl1.DualModesAvailable;
			filterControl1.CurrentFilterPageControl.CurrentMode = _advancedMode
				? FilterMethods.FilterMode.Advanced
				: FilterMethods.FilterMode.Simple;
            filterModeBarButtonItem.Caption = _advancedMode ? "Simple" : "Advanced";
			
			reportBarSubItem.Visibility = isAl3 && !reportGridControl1.IsEmpty() ? BarItemVisibility.Always : BarItemVisibility.Never;
            layoutMenuBarSubItem.Visibility = isAl3 && !reportGridControl1.IsEmpty() ? BarItemVisibility.Always : BarItemVisibility.Never;
			if (isAl3)
			{
				this.Text = "Reviewing Downloads...";
			}
		}

		#region Control Events

		private void SearchBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Search();
		}

		private void CancelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Asks the grid to go to its current record with the argument false.
		/// </summary>
		private void GoToBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			reportGridControl1.GoToRecord(false);
		}

		private void PrintExportBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!reportGridControl1.IsEmpty())
			{
				reportGridControl1.Print();
			}
		}

		private void ClearButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			ClearSearch();
		}

        /// <summary>
        /// Cancelling the close and hiding keeps this instance alive for later Open calls; the
        /// Cancel button reaches this path through Close.
        /// </summary>
        private void SearchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            Hide();
            ClearSearch();
        }

		private void SaveAsMenuBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			SaveSearch(ReportConstants.SaveType.SaveAs);
		}

		private void SaveMenuBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			SaveSearch(ReportConstants.SaveType.Save);
		}

		/// <summary>
		/// Acts only when a host delegate exists and the current row has a non-empty entity UID.
		/// </summary>
		private void GoToEntityButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (PopOutEntity != null && reportGridControl1.CurrentEntityUID != Guid.Empty)
			{
				PopOutEntity(reportGridControl1.CurrentEntityUID);
			}
		}

		private void GoToCurrentButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (PopOutRecord != null)
			{
				PopOutRecord(reportGridControl1.CurrentUID);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// Toolbar fonts are set before the base load runs.
			AppearanceFonts.SetUpToolBarFonts(bar1, false);
			base.OnLoad(e);
		}

		protected override void OnShown(EventArgs e)
		{
            filterControl1.Focus();
			base.OnShown(e);
		}

		private void flatButton1_Click(object sender, EventArgs e)
		{
			Search();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Control | Keys.S))
			{
				// On Ctrl+S the SaveButton given to the base form is switched before the base
				// handles the key: Save when it is enabled, otherwise Save As.
				SaveButton = SaveMenuBarButtonItem.Enabled ? SaveMenuBarButtonItem : SaveAsMenuBarButtonItem;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion Control Events

		private void filterControl1_FindButtonClicked(object sender, EventArgs e)
		{
			Search();
		}

		private void filterEntityListBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (FilterEntityList != null)
			{
				FilterEntityList(reportGridControl1.EntityUIDList);
			}
		}

		private void goToEntityToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (PopOutEntity != null && reportGridControl1.CurrentEntityUID != Guid.Empty)
			{
				PopOutEntity(reportGridControl1.CurrentEntityUID);
			}
		}

		private void goToCurrentItemToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (PopOutRecord != null)
			{
				PopOutRecord(reportGridControl1.CurrentUID);
			}
		}

		private void filterSearchListFromResultsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (FilterEntityList != null)
			{
				FilterEntityList(reportGridControl1.EntityUIDList);
			}
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// The grid context menu does not open when there are no rows.
			e.Cancel = reportGridControl1.RecordCount <= 0;
		}

		private void filterModeBarButtonItem_DownChanged(object sender, ItemClickEventArgs e)
		{
            // Sets the filter mode and caption from the button's pressed state.
            filterControl1.CurrentFilterPageControl.CurrentMode = filterModeBarButtonItem.Down
				? FilterMethods.FilterMode.Advanced
				: FilterMethods.FilterMode.Simple;
            filterModeBarButtonItem.Caption = filterModeBarButtonItem.Down ? "Simple" : "Advanced";
		}

		private void filterModeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Flips the stored mode and applies it to the filter page and the caption.
			_advancedMode = !_advancedMode;
			filterControl1.CurrentFilterPageControl.CurrentMode = _advancedMode
				? FilterMethods.FilterMode.Advanced
				: FilterMethods.FilterMode.Simple;
            filterModeBarButtonItem.Caption = _advancedMode ? "Simple" : "Advanced";
		}

		private void gridBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Collects descriptions of custom fields that match the category's default display
			// fields, then opens a non-modal grid form over the current results with those default
			// fields.
			List<Item> List = new List<Item>();

			List<ReportDisplayField> ColumnsShowing = DatasourceMethods.GetDisplayFields(_currentCategory.ResultCode, false, true);
			
			foreach (var df in DatasourceMethods.GetDisplayFields(_currentCategory.ResultCode, false, true))
			{
				var cf = SystemTypes.ReportCustomFields.FirstOrDefault(c => c.DatasetCode == df.DatasetCode && c.FieldName == df.FieldName);

				if (cf != null)
				{
					List.Add(new Item(cf.Description, cf.FieldName));
				}
			}

			GridForm gridForm = new GridForm(reportGridControl1.DataSource, ColumnsShowing, _currentCategory, null, null, false, false);


			Cursor = Cursors.Default;
			gridForm.Show();

		}

		private void layoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (LayoutSelectionForm layoutSelectionForm = new LayoutSelectionForm())
			{
			    // A fresh Report supplies the current category's id; it has no layout id.
			    Report report = new Report();
			    report.CategoryUID = _currentCategory.UID;

				// The layout choice is limited to dataset "AL3RR". On OK the chosen layout's
				// report class is bound to the current results and displayed.
				if (layoutSelectionForm.Open(report.CategoryUID.Value, report.LayoutUID, new List<string> {"AL3RR"}, false) == DialogResult.OK)
				{
					var datasetCode = layoutSelectionForm.DatasetCode;
				    var resultLayoutDefault = layoutSelectionForm.SelectedLayout;
				    XtraReport selectedLayout = DisplayMethods.ReturnReport(resultLayoutDefault.ReportClass);

				    selectedLayout.DataSource = reportGridControl1.DataSource;

				    DisplayMethods.DisplayReport(selectedLayout, false, false, true, report, "", false);
				}
			}
		}

		private void deleteBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Nothing happens without a selected search. After a confirmed delete the saved list
			// is refilled with no UID to select.
			if (searchOptionsControl1.SelectedSearch == null)
				return;

			if (
                MessageBox.Show(string.Format("Are you sure you want to delete '{0}'?", searchOptionsControl1.SelectedSearch.DisplayName), "Delete Confirmation",
					MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{

				DatasourceMethods.DeleteReport(searchOptionsControl1.SelectedSearch.UID);
				searchOptionsControl1.FillSavedReportList(Guid.Empty);
			}
		}

        private void listLayoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            
            // Each layout button binds a fixed named report to the grid's current results and
            // displays it.
            var selectedLayout = DisplayMethods.ReturnReport("DownloadList");

			selectedLayout.DataSource = reportGridControl1.DataSource;

			DisplayMethods.DisplayReport(selectedLayout, false, false, false, null, "", false);
        }

        private void dateLayoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = DisplayMethods.ReturnReport("DownloadListByDate");

			selected.DataSource = reportGridControl1.DataSource;

			DisplayMethods.DisplayReport(selected, false, false, false, null, "", false);
        }

        private void carrierLayoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = DisplayMethods.ReturnReport("DownloadListByCarrier");

            selected.DataSource = reportGridControl1.DataSource;

            DisplayMethods.DisplayReport(selected, false, false, false, null, "", false);
        }

        private void transactionLayoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = DisplayMethods.ReturnReport("DownloadListByTransaction");

            selected.DataSource = reportGridControl1.DataSource;

            DisplayMethods.DisplayReport(selected, false, false, false, null, "", false);
        }

        private void changePremiumLayoutBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selected = DisplayMethods.ReturnReport("DownloadListWithChangePremium");

            selected.DataSource = reportGridControl1.DataSource;

            DisplayMethods.DisplayReport(selected, false, false, false, null, "", false);
        }

		#region Events

		private void reportGridControl1_GridDoubleClicked(object sender, EventArgs e)
		{
			// A double-click opens the current record when a record callback is set, otherwise the
			// row's entity.
			if (reportGridControl1.IsEmpty())
				return;

			if (PopOutRecord != null)
			{
				PopOutRecord(reportGridControl1.CurrentUID);
			}
			else if (PopOutEntity != null && reportGridControl1.CurrentEntityUID != Guid.Empty)
			{
				PopOutEntity(reportGridControl1.CurrentEntityUID);
			}
		}

		#endregion

		private void summaryBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The summary footer follows the button's pressed state.
			reportGridControl1.ToggleSummaryFooter(summaryBarButtonItem.Down);
		}

        private void searchOptionsControl1_Scroll(object sender, ScrollEventArgs e)
        {
        }
    }
}
