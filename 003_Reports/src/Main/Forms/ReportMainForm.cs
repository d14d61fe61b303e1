/*
 * Lets the user pick a saved report in the selection control on the left, set its filters in the
 * filter control on the right, and then execute, save, edit or delete it. Open loads the report
 * data once and sets up both controls; RunReport loads one given report straight into the filter
 * control and executes it. While either path changes the selection, the _ignoreSetup flag blocks
 * the ReportSelected handler, and that handler is then called by hand once setup is done. The
 * Grid, Layout and Letter check items exclude one another through their CheckedChanged handlers
 * and follow the filter control's display type, with _enableDisplayUpdate stopping the change from
 * echoing back. Closing only hides the form, so Open can show the same instance again.
 */
namespace Reports.Main.Forms
{
	using DevExpress.Utils;
	using DevExpress.Utils.Drawing;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraLayout;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using CustomControls;
	using Entities;
	using ReportEntities;
	using ReportEntities.Reports;
	using IMSGlyphs;
	using Proxies;
	using Reports.Filters.Classes;
	using Reports.Filters.Constants;
	using Reports.Filters.Controls;
	using Reports.Filters.ControlSet;
	using Reports.Filters.ControlSet.Fields;
	using Reports.Filters.ControlSet.Sections;
	using Reports.Shared.Classes;
	using Reports.Shared.Forms;
	using Reports.Shared.Templates;
	using SystemShared;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	public partial class ReportMainForm : BaseEditForm
	{
		#region Fields
		/// <summary>
		/// Prefix for the status bar display caption; the CheckedChanged handlers append "Grid",
		/// "Layout" or "Letter".
		/// </summary>
		private const string _displayTypeHeader = "Report Display: ";
		/// <summary>
		/// Sort order form handed to ReportHelper and to the save dialog; Save marks its items for
		/// saving only when its Report is the one being saved.
		/// </summary>
		private OrderByForm _orderByForm = null;
		/// <summary>
		/// Report given to RunReport; Execute prefers it to the grid selection for a single run and
		/// then clears it.
		/// </summary>
		private Report _autoReport = null;
		/// <summary>
		/// While true, reportSelectionControl1_ReportSelected does nothing, so selection changes
		/// made during Open or RunReport do not rebuild the filter control halfway through.
		/// </summary>
		private bool _ignoreSetup = false;
		/// <summary>
		/// Filter summary window, created on first use by the summary viewer item and refreshed
		/// from MemoTextChanged only once it exists.
		/// </summary>
		private EnglishDisplayForm _englishDisplayForm = null;
		/// <summary>
		/// Grid field selection form, created in the constructor (and again by Execute if null) and
		/// reused across runs and saves.
		/// </summary>
		private FieldSelectionForm _fieldSelectionForm = null;
		/// <summary>
		/// Layout selection form; Execute creates a new one on each layout run, and Save passes the
		/// most recent one.
		/// </summary>
		private LayoutSelectionForm _layoutForm = null;
		/// <summary>
		/// Letter selection form passed to ReportHelper for completed reports and letter runs, and
		/// to the save dialog for letter saves.
		/// </summary>
		private LetterSelectionForm _selectionForm = null;
		/// <summary>
		/// Set after the first Open, so later calls only show the form again without reloading
		/// reports.
		/// </summary>
		private bool _alreadyOpened = false;
		/// <summary>
		/// When false, the display CheckedChanged handlers do not push a display type to the filter
		/// control; filterControl21_DisplayTypeChanged clears it while it copies the control's type
		/// onto the check items.
		/// </summary>
		private bool _enableDisplayUpdate = true;
		#endregion

		#region Constructors
		/// <summary>
		/// Runtime setup is skipped when the form is hosted in the designer; at run time the
		/// designer's Save menu and Cancel button stand in for the base form's hidden save, cancel
		/// and UID items.
		/// </summary>
		public ReportMainForm()
		{
			this.InitializeComponent();

			if (!CustomControlMethods.IsDesignerHosted(this))
			{
				this.saveButtonItem.Visibility = BarItemVisibility.Never;
				this.cancelButtonItem.Visibility = BarItemVisibility.Never;
				this.uidBarButtonItem.Visibility = BarItemVisibility.Never;
				this.uidStaticItem.Visibility = BarItemVisibility.Never;

				_ignoreSetup = true;

				this.filterControl21.ExecuteButtonText = "Execute";

				_fieldSelectionForm = new FieldSelectionForm();

				this.SetUpGlyphs();

				this.ShowMenuCaptions = true;

				this.Text = "Create/Edit Report";

				// Checking this raises nameTitleBarButtonItem_CheckedChanged, which shows the
				// "Name as Title" status item and unchecks Customize Title, so layouts start with
				// the report name as title.
				this.nameTitleBarButtonItem.Checked = true;

				_ignoreSetup = false;
			}
		}
		#endregion

		#region Methods - Public
		/// <summary>
		/// The wait form covers the whole call; only the first call loads reports and layouts
		/// through DatasourceMethods and sets up the selection and filter controls.
		/// </summary>
		public void Open(bool show = true)
		{
			WaitFormManager.ShowWaitForm("Opening Reports");

			if (!_alreadyOpened)
			{
				// Keeps the ReportSelected handler from doing a full setup while the selection
				// control is being filled, before the filter control is ready.
				_ignoreSetup = true;

				DatasourceMethods.GetReports();
				DatasourceMethods.GetReportLayouts();

				this.reportSelectionControl1.SetUpControl(false, true);

				this.filterControl21.SetUpFilter(true);

				_ignoreSetup = false;

				User user = SystemGlobals.User;

				////// Adjust the save as and save buttons based on the user rights
				this.saveAsBarButtonItem.Visibility = (user.Profile.ReportRights.AllowNew) ? BarItemVisibility.Always : BarItemVisibility.Never;
				this.saveBarButtonItem.Visibility = (user.Profile.ReportRights.AllowEdit) ? BarItemVisibility.Always : BarItemVisibility.Never;
				// The Save menu is shown when at least one of its items is; with AllowNew true and
				// AllowEdit false, Save is hidden but Save As and the menu stay visible.
				this.saveMenuBarSubItem.Visibility = (this.saveAsBarButtonItem.Visibility == BarItemVisibility.Always || this.saveBarButtonItem.Visibility == BarItemVisibility.Always) ? BarItemVisibility.Always : BarItemVisibility.Never;

				this.editBarButtonItem.Visibility = (user.Profile.ReportRights.AllowEdit) ? BarItemVisibility.Always : BarItemVisibility.Never;
				this.deleteBarButtonItem.Visibility = (user.Profile.ReportRights.AllowDelete) ? BarItemVisibility.Always : BarItemVisibility.Never;

				this.letterBarCheckItem.Visibility = (user.Profile.ReportRights.AllowExport) ? BarItemVisibility.Always : BarItemVisibility.Never;

				// Checking this raises findBarCheckItem_CheckedChanged, which turns on the find
				// box in the selection grid.
				this.findBarCheckItem.Checked = true;

				// Called by hand, as in RunReport, so the report the control selected while the
				// handler was blocked is loaded (clicking it again changes no selection).
				this.reportSelectionControl1_ReportSelected(null, null);
			}

			// Runs on every call; after the first, Open only re-shows the form that FormClosing
			// hid.
			this.Show();

			_alreadyOpened = true;

			WaitFormManager.CloseWaitForm();
		}

		/// <summary>
		/// Fetches the report through the reporting service proxy; a null result is handled by the
		/// overload, which shows a message.
		/// </summary>
		public void RunReport(Guid reportUID)
		{
			Report report = ProxyManager.ReportingServiceProxy.ReturnReport(reportUID);

			this.RunReport(report);
		}

		/// <summary>
		/// Takes one of two paths: when validation fails, the form is shown with the report
		/// selected and the editing and display menus hidden; otherwise the report's default
		/// display is checked and it runs without the form being shown.
		/// </summary>
		public void RunReport(Report report)
		{
			if (report == null)
			{
				MessageBox.Show("This report no longer exists.");
				return;
			}

			WaitFormManager.ShowWaitForm("Generating Report");

			_autoReport = report;
			_ignoreSetup = true;

			//// Disable the grid control so the user cannot select another report while the current one is still loading
			//// otherwise the user could set the mode and that would cause the report to be pulled twice
			this.reportSelectionControl1.Disable();

			// GetValueOrDefault turns a missing category UID into Guid.Empty before the lookup.
			ReportCategory category = UtilityMethods.GetCategory(_autoReport.CategoryUID.GetValueOrDefault());

			this.filterControl21.SetUpFilter(_autoReport, category, this.GetEntityScopeType(category.DisplayName), true, false);

			//// If the user does not have the correct rights to run this report then close the report and open the report with it selected
			if (!this.filterControl21.DoValidation(true))
			{
				// Save, Edit and Delete are set again from the user's rights by the ReportSelected
				// call below.
				this.saveMenuBarSubItem.Visibility = BarItemVisibility.Never;
				this.cancelBarButtonItem.Visibility = BarItemVisibility.Never;
				this.editBarButtonItem.Visibility = BarItemVisibility.Never;
				this.deleteBarButtonItem.Visibility = BarItemVisibility.Never;

				this.displayMenuBarSubItem.Visibility = BarItemVisibility.Never;
				this.modeMenuBarSubItem.Visibility = BarItemVisibility.Never;
				this.orderByBarCheckItem.Visibility = BarItemVisibility.Never;
				this.inactiveBarCheckItem.Visibility = BarItemVisibility.Never;

				this.Show();
				// Selects the report's category and row in the grid; _ignoreSetup is still true
				// here, so the setup for that selection waits for the manual ReportSelected call
				// after the flag is cleared.
				this.reportSelectionControl1.ResetControl(_autoReport.CategoryUID.Value, _autoReport.UID);

				_ignoreSetup = false;

				this.reportSelectionControl1_ReportSelected(null, null);

				WaitFormManager.CloseWaitForm();
			}
			else
			{
				// The report is set up, so later selections set up the form again.
				_ignoreSetup = false;
				this.reportSelectionControl1.Enabled = true;

				// Checking a display item raises its CheckedChanged handler, which pushes the
				// display type to the filter control because _enableDisplayUpdate is true.
				this.SetDefaultDisplay(report);

				WaitFormManager.CloseWaitForm();

				// Completed reports go through ExecuteCompletedReport; the rest run with the
				// checked display. Neither call skips showing the result form.
				if (report.IsComplete.GetValueOrDefault())
				{
					this.Execute(true, false);
				}
				else
				{
					this.Execute(false, false);
				}
			}
		}
		#endregion

		#region Methods - Private
		/// <summary>
		/// Assigns GlyphManager images to the designer's toolbar items; called once from the
		/// constructor.
		/// </summary>
		private void SetUpGlyphs()
		{
			this.saveMenuBarSubItem.ImageOptions.Image = GlyphManager.Save;
			this.cancelBarButtonItem.ImageOptions.Image = GlyphManager.Cancel;
			this.editBarButtonItem.ImageOptions.Image = GlyphManager.Edit;
			this.deleteBarButtonItem.ImageOptions.Image = GlyphManager.Delete;
			this.optionsMenuBarSubItem.ImageOptions.Image = GlyphManager.Settings;
			this.displayMenuBarSubItem.ImageOptions.Image = GlyphManager.ReportDisplay;
			this.modeMenuBarSubItem.ImageOptions.Image = GlyphManager.Filter;
		}

		/// <summary>
		/// Edit needs edit rights and a report that is not locked (a null Locked counts as
		/// unlocked); Delete is shown only when Edit is. For example, AllowEdit and AllowDelete
		/// with Locked true hides both.
		/// </summary>
		private void SetUpEditMenu(Report report)
		{
			this.editBarButtonItem.Visibility = ((SystemGlobals.User.Profile.ReportRights.AllowEdit && !report.Locked.GetValueOrDefault(false)) ? BarItemVisibility.Always : BarItemVisibility.Never);
			if (this.editBarButtonItem.Visibility == BarItemVisibility.Always)
			{
				this.deleteBarButtonItem.Visibility = (SystemGlobals.User.Profile.ReportRights.AllowDelete) ? BarItemVisibility.Always : BarItemVisibility.Never;
			}
			else
			{
				this.deleteBarButtonItem.Visibility = BarItemVisibility.Never;
			}
		}

		/// <summary>
		/// Any mode other than Advanced checks Simple. The enabled states come from the current
		/// filter page, and the mode ItemClick handlers return early when the other item is
		/// disabled.
		/// </summary>
		private void SetModeItems(FilterMethods.FilterMode mode)
		{
			if (mode == FilterMethods.FilterMode.Advanced)
			{
				this.advancedBarCheckItem.Checked = true;
				this.simpleBarCheckItem.Checked = false;
			}
			else
			{
				this.advancedBarCheckItem.Checked = false;
				this.simpleBarCheckItem.Checked = true;
			}

			this.advancedBarCheckItem.Enabled = this.filterControl21.CurrentFilterPageControl.AdvancedModeAvailable;
			this.simpleBarCheckItem.Enabled = this.filterControl21.CurrentFilterPageControl.SimpleModeAvailable;
		}

		/// <summary>
		/// Each assignment raises the CheckedChanged handlers, which uncheck the other items, so
		/// the last item checked wins. With both a LayoutUID and a non-empty LetterUID plus export
		/// rights, Layout is checked, then Letter unchecks it, and Grid ends false. A Guid.Empty
		/// LetterUID counts as no letter.
		/// </summary>
		private void SetDefaultDisplay(Report report)
		{
			this.layoutBarCheckItem.Checked = report.LayoutUID.HasValue;
			this.letterBarCheckItem.Checked = (SystemGlobals.User.Profile.ReportRights.AllowExport && report.LetterUID.HasValue && report.LetterUID != Guid.Empty);

			this.gridBarCheckItem.Checked = (!this.layoutBarCheckItem.Checked && !this.letterBarCheckItem.Checked) ? true : false;
		}

		/// <summary>
		/// Cover page and title options apply only to layouts, and sort order only to other
		/// displays; choosing Layout also clears a checked sort order.
		/// </summary>
		private void SetOptionItems()
		{
			this.coverPageBarCheckItem.Enabled = this.layoutBarCheckItem.Checked;
			this.customizeTitleBarCheckItem.Enabled = this.layoutBarCheckItem.Checked;
			this.nameTitleBarButtonItem.Enabled = this.layoutBarCheckItem.Checked;

			this.orderByBarCheckItem.Enabled = !this.layoutBarCheckItem.Checked;

			if (this.orderByBarCheckItem.Checked)
			{
				this.orderByBarCheckItem.Checked = !this.layoutBarCheckItem.Checked;
			}
		}

		/// <summary>
		/// Contains is case-sensitive, so a category named "Summary" hides Letter and Grid, leaving
		/// only Layout, while "summary" would not.
		/// </summary>
		private void SetDisplayOptions(ReportCategory reportCategory)
		{
			this.layoutBarCheckItem.Visibility = BarItemVisibility.Always;
			this.letterBarCheckItem.Visibility = (reportCategory.DisplayName.Contains("Summ")) ? BarItemVisibility.Never : BarItemVisibility.Always;
			this.gridBarCheckItem.Visibility = (reportCategory.DisplayName.Contains("Summ")) ? BarItemVisibility.Never : BarItemVisibility.Always;

			this.filterControl21.SetDisplayOptions(reportCategory);
		}

		/// <summary>
		/// The tests run in order and are case-sensitive, so a name containing both "Agency" and
		/// "Note" gives Agency. For note, file, saved, activity and call names, a user without
		/// agency record rights gets Customer, one with them but without customer rights gets
		/// Agency, and one with both gets Both. Names containing "Conver" give General; all others
		/// give Customer.
		/// </summary>
		private ReportConstants.EntityScopeType GetEntityScopeType(string categoryName)
		{
			if (categoryName.Contains("Agency"))
			{
				return ReportConstants.EntityScopeType.Agency;
			}
			else if (categoryName.Contains("Note") || categoryName.Contains("File") || categoryName.Contains("Saved") || categoryName.Contains("Activ") || categoryName.Contains("Call"))
			{
				if (!SystemGlobals.User.Profile.HasAgencyRecordRights)
				{
					return ReportConstants.EntityScopeType.Customer;
				}
				else if (!SystemGlobals.User.Profile.HasCustomerRights)
				{
					return ReportConstants.EntityScopeType.Agency;
				}
				else
				{
					return ReportConstants.EntityScopeType.Both;
				}
			}
			else if (categoryName.Contains("Conver"))
			{
				return ReportConstants.EntityScopeType.General;
			}
			else
			{
				return ReportConstants.EntityScopeType.Customer;
			}
		}

		/// <summary>
		/// Nothing runs if the filter control fails validation. When more than one display is
		/// checked, Grid is tried first, then Layout, then Letter.
		/// </summary>
		private void Execute(bool isComplete = false, bool skipShowForm = false)
		{
			if (this.filterControl21.DoValidation(true))
			{
				// _autoReport is set by RunReport and is used by this one run only; later executes use
				// the grid selection.
				Report report = _autoReport != null ? _autoReport : this.reportSelectionControl1.SelectedReport;
				_autoReport = null;

				ReportHelper reportHelper = null;
				if (isComplete)
				{
					WaitFormManager.ShowWaitForm("Executing Report");

					Cursor.Current = Cursors.WaitCursor;
					// Lets the wait form and cursor repaint before the blocking execution starts.
					Application.DoEvents();

					reportHelper = new ReportHelper(report, _selectionForm);
					reportHelper.ExecuteCompletedReport(this.filterControl21.GetSectionsWithContent());
				}
				else
				{
					// Built from the live filter control, the sort order form and the sort option,
					// not from saved report pieces.
					reportHelper = new ReportHelper(report, this.filterControl21, _orderByForm, this.orderByBarCheckItem.Checked);

					if (this.gridBarCheckItem.Checked)
					{
						if (_fieldSelectionForm == null)
						{
							_fieldSelectionForm = new FieldSelectionForm();
						}

						// skipShowForm is true only when the run comes from the filter control's
						// Find button.
						reportHelper.ExecuteGrid(_fieldSelectionForm, skipShowForm);
					}
					else if (this.layoutBarCheckItem.Checked)
					{
						// A new layout form on every layout run; Save then passes this latest
						// instance.
						_layoutForm = new LayoutSelectionForm();

						reportHelper.ExecuteLayout(_layoutForm, this.coverPageBarCheckItem.Checked, this.customizeTitleBarCheckItem.Checked, this.nameTitleBarButtonItem.Checked, this.filterControl21.MemoText, skipShowForm);
					}
					else if (this.letterBarCheckItem.Checked)
					{
						reportHelper.ExecuteLetter(_selectionForm, this.orderByBarCheckItem.Checked, skipShowForm);
					}
				}

				// Resets the cursor set in the completed-report branch and closes the wait form on
				// every validated run.
				Cursor.Current = Cursors.Default;

				WaitFormManager.CloseWaitForm();
			}
		}

		/// <summary>
		/// New and Edit save the selected report object itself; CreateNew builds a fresh Report
		/// from the selected one's stored fields. In every case the pieces, required fields and
		/// cover page flag come from the current form state. Returns false when the dialog is
		/// cancelled or no display is checked.
		/// </summary>
		private bool Save(ReportConstants.SaveType saveType)
		{
			Report report;
			
			if (saveType != ReportConstants.SaveType.CreateNew)
			{
				report = this.reportSelectionControl1.SelectedReport;
			}
			else
			{
				report = new Report();
				report.UID = this.reportSelectionControl1.SelectedReport.UID;
				report.DisplayName = this.reportSelectionControl1.SelectedReport.DisplayName;
				report.Locked = this.reportSelectionControl1.SelectedReport.Locked;
				report.Simple = this.reportSelectionControl1.SelectedReport.Simple;
				report.CategoryUID = this.reportSelectionControl1.SelectedReport.CategoryUID;
				report.ChangeStamp = this.reportSelectionControl1.SelectedReport.ChangeStamp;
				report.ChangeTracker = this.reportSelectionControl1.SelectedReport.ChangeTracker;
				report.ChangeUID = this.reportSelectionControl1.SelectedReport.ChangeUID;
				report.DatasetUID = this.reportSelectionControl1.SelectedReport.DatasetUID;
				report.Description = this.reportSelectionControl1.SelectedReport.Description;
				report.EntryStamp = this.reportSelectionControl1.SelectedReport.EntryStamp;
				report.EntryUID = this.reportSelectionControl1.SelectedReport.EntryUID;
				report.FilterRoot = this.reportSelectionControl1.SelectedReport.FilterRoot;
				report.FilterString = this.reportSelectionControl1.SelectedReport.FilterString;
				report.IncludeCoverPage = this.reportSelectionControl1.SelectedReport.IncludeCoverPage;
				report.IsFind = this.reportSelectionControl1.SelectedReport.IsFind;
				report.LayoutUID = this.reportSelectionControl1.SelectedReport.LayoutUID;
				report.LetterUID = this.reportSelectionControl1.SelectedReport.LetterUID;
			}
			
			if (_orderByForm != null && _orderByForm.Report == report)
			{
				_orderByForm.MarkItemsForSave();
			}
			
			// Old pieces and required fields are marked Deleted before the current ones are added,
			// so the change tracker gets both the removals and the new rows.
			this.GetReportPieces(report);
			this.GetRequiredFields(report);

			// Overrides the stored flag with the current option.
			report.IncludeCoverPage = this.coverPageBarCheckItem.Checked;

			using (SaveReportForm save = new SaveReportForm())
			{
				bool saveOK = false;

				if (this.gridBarCheckItem.Checked)
				{
					// The field form is reopened when closed or open for another category, so the
					// save dialog sees this report's category and the current filter sections.
					if (!_fieldSelectionForm.IsOpen || _fieldSelectionForm.Category.UID != report.CategoryUID)
					{
						_fieldSelectionForm.Open(report, this.filterControl21.GetSectionsWithContent());
					}

					saveOK = save.Open(report, saveType, _fieldSelectionForm, this.filterControl21, this, _orderByForm, this.orderByBarCheckItem.Checked) == DialogResult.OK;
				}
				else if (this.layoutBarCheckItem.Checked)
				{
					saveOK = save.Open(report, saveType, _layoutForm, this.filterControl21, this, _orderByForm, this.orderByBarCheckItem.Checked) == DialogResult.OK;
				}
				else if (this.letterBarCheckItem.Checked)
				{
					saveOK = save.Open(report, saveType, _selectionForm, this.filterControl21, this, _orderByForm, this.orderByBarCheckItem.Checked) == DialogResult.OK;
				}

				if (!saveOK)
				{
					return false;
				}

				// After a successful save, the new UID goes to pop-out listeners and
				// ReportModified subscribers, the report list is refreshed, and the grid reselects
				// the saved report.
				Guid reportUID = save.GetUidFromSave();

				if (PopOutObjectManager.SendReportMessage != null)
				{
					PopOutObjectManager.SendReportMessage(reportUID);
				}

				if (this.ReportModified != null)
				{
					// Here the sender is the saved report's Guid, while Delete passes the form.
					this.ReportModified(reportUID, new EventArgs());
				}

				DatasourceMethods.RefreshReports(reportUID);

				this.reportSelectionControl1.ResetControl(reportUID);
			}

			return true;
		}

		/// <summary>
		/// Returns false with no selection or when the user answers No.
		/// </summary>
		private bool Delete()
		{
			if (this.reportSelectionControl1.SelectedReport == null)
			{
				return false;
			}

			if (MessageBox.Show(string.Format("Are you sure you want to delete '{0}'?", this.reportSelectionControl1.SelectedReport.DisplayName), "Delete Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// Delete the report
				DatasourceMethods.DeleteReport(this.reportSelectionControl1.SelectedReport.UID);

				if (PopOutObjectManager.SendReportMessage != null)
				{
					// SelectedReport is still read after the delete for its UID, which is why
					// ResetControl, which changes the selection, runs last.
					PopOutObjectManager.SendReportMessage(this.reportSelectionControl1.SelectedReport.UID);
				}

				if (this.ReportModified != null)
				{
					this.ReportModified(this, new EventArgs());
				}

				//// Refresh the cached reports
				DatasourceMethods.RefreshReports(this.reportSelectionControl1.SelectedReport.UID, true);

				//// Rebind the report selection grid and reset the current selected row based on the passed in guid
				this.reportSelectionControl1.ResetControl();

				return true;
			}

			return false;
		}

		/// <summary>
		/// Existing pieces are marked Deleted, not removed, and the filter control's current pieces
		/// are appended; a report with 3 old pieces and 2 current ones ends with 5 entries, 3 of
		/// them Deleted.
		/// </summary>
		private void GetReportPieces(Report report)
		{
			for (int i = report.ReportPieces.Count - 1; i >= 0; i--)
			{
				report.ReportPieces[i].ChangeTracker.State = ObjectState.Deleted;
			}

			var pieces = this.filterControl21.GetReportPieces(true);

			foreach (ReportPiece reportPiece in pieces)
			{
				report.ReportPieces.Add(reportPiece);
			}
		}

		/// <summary>
		/// Same pattern as GetReportPieces: old required fields stay in the list marked Deleted,
		/// and the filter control's current ones are added after them.
		/// </summary>
		private void GetRequiredFields(Report report)
		{
			for (int i = report.ReportRequiredFields.Count - 1; i >= 0; i--)
			{
				report.ReportRequiredFields[i].ChangeTracker.State = ObjectState.Deleted;
			}

			var fields = this.filterControl21.GetRequiredFields();

			foreach (ReportRequiredField field in fields)
			{
				report.ReportRequiredFields.Add(field);
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised after a save (sender is the saved UID) or a delete (sender is this form), with
		/// empty EventArgs.
		/// </summary>
		public event EventHandler ReportModified;

		/// <summary>
		/// Keeps Search Reports in step when find is toggled from the selection control; the
		/// Checked change raises findBarCheckItem_CheckedChanged, which passes the same value back
		/// to ToggleGridFind.
		/// </summary>
		private void ToggleFind(object sender, EventArgs e)
		{
			this.findBarCheckItem.Checked = this.reportSelectionControl1.FindEnabled;
		}

		private void reportSelectionControl1_CategorySelected(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Full setup for the selected report. SetModeItems must follow SetUpFilter, because it
		/// reads the filter page that SetUpFilter builds.
		/// </summary>
		private void reportSelectionControl1_ReportSelected(object sender, EventArgs e)
		{
			if (this.reportSelectionControl1.SelectedReport != null && !_ignoreSetup)
			{
				// Comparing with true treats a null Locked as unlocked.
				this.saveBarButtonItem.Visibility = (SystemGlobals.User.Profile.ReportRights.AllowEdit && this.reportSelectionControl1.SelectedReport.Locked != true) ? BarItemVisibility.Always : BarItemVisibility.Never;
				this.saveMenuBarSubItem.Visibility = this.saveAsBarButtonItem.Visibility == BarItemVisibility.Always || this.saveBarButtonItem.Visibility == BarItemVisibility.Always ? BarItemVisibility.Always : BarItemVisibility.Never;

				this.SetUpEditMenu(this.reportSelectionControl1.SelectedReport);

				this.SetDisplayOptions(this.reportSelectionControl1.SelectedCategory);

				uidStaticItem.Caption = this.reportSelectionControl1.SelectedReport.UID.ToString();
				this.nameBarStaticItem.Caption = this.reportSelectionControl1.SelectedReport.DisplayName;
				this.coverPageBarCheckItem.Checked = this.reportSelectionControl1.SelectedReport.IncludeCoverPage ?? false;

				// Called directly because setting Checked in code does not raise ItemClick, and
				// ItemClick is what updates the cover page status item.
				this.coverPageBarCheckItem_ItemClick(null, null);

				this.filterControl21.SetUpFilter(this.reportSelectionControl1.SelectedReport, this.reportSelectionControl1.SelectedCategory, this.GetEntityScopeType(this.reportSelectionControl1.SelectedCategory.DisplayName), !this.inactiveBarCheckItem.Checked, false);

				this.SetModeItems(this.filterControl21.CurrentFilterPageControl.CurrentMode);

				// Display type codes are 0 grid, 1 layout, 2 letter, the same values
				// filterControl21_DisplayTypeChanged reads. SetDefaultDisplay below may push a
				// different type through the check items' CheckedChanged handlers.
				if (this.reportSelectionControl1.SelectedReport.LayoutUID.HasValue)
				{
					this.filterControl21.SetDisplayType(1);
				}
				else if (this.reportSelectionControl1.SelectedReport.LetterUID.HasValue && this.reportSelectionControl1.SelectedReport.LetterUID != Guid.Empty)
				{
					this.filterControl21.SetDisplayType(2);
				}
				else
				{
					this.filterControl21.SetDisplayType(0);
				}

				this.SetDefaultDisplay(this.reportSelectionControl1.SelectedReport);
			}
		}

		/// <summary>
		/// The mode items follow whichever filter page is now shown.
		/// </summary>
		private void filterControl21_FilterPageChanged(object sender, EventArgs e)
		{
			this.SetModeItems(this.filterControl21.CurrentFilterPageControl.CurrentMode);
		}
		
		/// <summary>
		/// The Find button runs without showing the result form; the bar item version below uses
		/// the defaults and shows it.
		/// </summary>
		private void filterControl21_FindButtonClicked(object sender, EventArgs e)
		{
			this.Execute(false, true);
		}

		private void filterControl21_FindButtonBarItemClicked(object sender, EventArgs e)
		{
			this.Execute();
		}

		private void filterControl21_MemoTextChanged(object sender, EventArgs e)
		{
			// Only refreshed while the summary window has been opened at least once.
			if (_englishDisplayForm != null)
			{
				_englishDisplayForm.UpdateText(this.filterControl21.MemoText);
			}
		}

		private void saveBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.Save(ReportConstants.SaveType.New);
		}

		private void saveAsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.Save(ReportConstants.SaveType.CreateNew);
		}

		/// <summary>
		/// FormClosing turns this into a hide.
		/// </summary>
		private void cancelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.Close();
		}

		private void editBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.Save(ReportConstants.SaveType.Edit);
		}

		private void deleteBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.Delete();
		}

		private void coverPageBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.coverPageBarStaticItem.Visibility = this.coverPageBarCheckItem.Checked ? BarItemVisibility.Always : BarItemVisibility.Never;
		}

		/// <summary>
		/// Customize Title and Name as Title exclude each other; unchecking the name item raises
		/// its CheckedChanged handler, which hides its status item.
		/// </summary>
		private void customizeTitleBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.titleBarStaticItem.Visibility = this.customizeTitleBarCheckItem.Checked ? BarItemVisibility.Always : BarItemVisibility.Never;

			if (this.customizeTitleBarCheckItem.Checked)
			{
				this.nameTitleBarButtonItem.Checked = false;
			}
		}

		private void orderByBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.orderByBarStaticItem.Visibility = this.orderByBarCheckItem.Checked ? BarItemVisibility.Always : BarItemVisibility.Never;
		}

		/// <summary>
		/// The status caption follows the option, and the filter control is rebuilt with the
		/// matching active-only setting.
		/// </summary>
		private void inactiveBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.filterBarStaticItem.Caption = this.inactiveBarCheckItem.Checked ? "Active and Inactive Filters" : "Active Filters Only";
			this.filterControl21.SetUpFilter(!this.inactiveBarCheckItem.Checked, true);
		}

		/// <summary>
		/// Opens a new query window on each click, with the filter control's SQL and parameter
		/// items.
		/// </summary>
		private void queryViewerBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			QueryDisplayForm queryDisplay = new QueryDisplayForm();

			queryDisplay.Open(this.filterControl21.GetSqlQuery("<field>", true, true), this.filterControl21.GetParameterItems());
		}

		private void nameTitleBarButtonItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			this.nameTitleBarStaticItem.Visibility = this.nameTitleBarButtonItem.Checked ? BarItemVisibility.Always : BarItemVisibility.Never;

			if (this.nameTitleBarButtonItem.Checked)
			{
				this.customizeTitleBarCheckItem.Checked = false;
			}
		}

		private void findBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			this.reportSelectionControl1.ToggleGridFind(this.findBarCheckItem.Checked);
		}

		/// <summary>
		/// Created once and reused; the text is refreshed before every show.
		/// </summary>
		private void summaryViewerBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (_englishDisplayForm == null)
			{
				_englishDisplayForm = new EnglishDisplayForm();
			}

			_englishDisplayForm.UpdateText(this.filterControl21.MemoText);

			_englishDisplayForm.Show();
		}

		/// <summary>
		/// Only the simple filter values are reset.
		/// </summary>
		private void clearBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			WaitFormManager.ShowWaitForm("Clearing filters");

			this.filterControl21.ResetSimpleFilterValues();

			WaitFormManager.CloseWaitForm();
		}

		/// <summary>
		/// Clicking a checked item unchecks it before ItemClick runs; its CheckedChanged returns
		/// early on the uncheck, and re-checking here raises it again, so one display always stays
		/// checked.
		/// </summary>
		private void gridBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!this.gridBarCheckItem.Checked)
			{
				this.gridBarCheckItem.Checked = true;
			}
		}

		private void layoutBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!this.layoutBarCheckItem.Checked)
			{
				this.layoutBarCheckItem.Checked = true;
			}
		}

		private void letterBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!this.letterBarCheckItem.Checked)
			{
				this.letterBarCheckItem.Checked = true;
			}
		}

		/// <summary>
		/// Unchecking returns early, so only the newly checked item drives the update. A check sets
		/// the caption, pushes type 0 unless syncing from the control, and unchecks the other two
		/// (whose handlers then return early).
		/// </summary>
		private void gridBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			if (this.gridBarCheckItem.Checked)
			{
				this.displayBarButtonItem.Caption = string.Format("{0}Grid", _displayTypeHeader);
			}
			else
			{
				return;
			}

			if (_enableDisplayUpdate)
			{
				this.filterControl21.SetDisplayType(0);
			}

			// Chained assignment: both items become false, since Grid is checked here.
			this.layoutBarCheckItem.Checked = this.letterBarCheckItem.Checked = !this.gridBarCheckItem.Checked;

			this.SetOptionItems();
		}

		private void layoutBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			if (this.layoutBarCheckItem.Checked)
			{
				this.displayBarButtonItem.Caption = string.Format("{0}Layout", _displayTypeHeader);
			}
			else
			{
				return;
			}

			if (_enableDisplayUpdate)
			{
				this.filterControl21.SetDisplayType(1);
			}

			this.gridBarCheckItem.Checked = this.letterBarCheckItem.Checked = !this.layoutBarCheckItem.Checked;

			this.SetOptionItems();
		}

		private void letterBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			if (this.letterBarCheckItem.Checked)
			{
				this.displayBarButtonItem.Caption = string.Format("{0}Letter", _displayTypeHeader);
			}
			else
			{
				return;
			}

			if (_enableDisplayUpdate)
			{
				this.filterControl21.SetDisplayType(2);
			}

			this.layoutBarCheckItem.Checked = this.gridBarCheckItem.Checked = !this.letterBarCheckItem.Checked;

			this.SetOptionItems();
		}

		/// <summary>
		/// Does nothing when Simple is unavailable; otherwise Simple takes the opposite state and
		/// the page mode follows the Advanced check.
		/// </summary>
		private void advancedBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!this.simpleBarCheckItem.Enabled)
			{
				return;
			}

			this.simpleBarCheckItem.Checked = !this.advancedBarCheckItem.Checked;

			this.filterControl21.CurrentFilterPageControl.CurrentMode = this.advancedBarCheckItem.Checked ? FilterMethods.FilterMode.Advanced : FilterMethods.FilterMode.Simple;
		}

		/// <summary>
		/// Mirror of advancedBarCheckItem_ItemClick, with the roles of the two items swapped.
		/// </summary>
		private void simpleBarCheckItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!this.advancedBarCheckItem.Enabled)
			{
				return;
			}

			this.advancedBarCheckItem.Checked = !this.simpleBarCheckItem.Checked;

			this.filterControl21.CurrentFilterPageControl.CurrentMode = this.simpleBarCheckItem.Checked ? FilterMethods.FilterMode.Simple : FilterMethods.FilterMode.Advanced;
		}

		/// <summary>
		/// Copies the control's display type onto the check items. The flag stops their handlers
		/// from calling SetDisplayType back, and values other than 0, 1 and 2 leave the items
		/// unchanged.
		/// </summary>
		private void filterControl21_DisplayTypeChanged(object sender, EventArgs e)
		{
			_enableDisplayUpdate = false;

			switch (this.filterControl21.GetDisplayType())
			{
				case 0:
					{
						this.gridBarCheckItem.Checked = true;
						break;
					}

				case 1:
					{
						this.layoutBarCheckItem.Checked = true;
						break;
					}

				case 2:
					{
						this.letterBarCheckItem.Checked = true;
						break;
					}
			}

			_enableDisplayUpdate = true;
		}

		/// <summary>
		/// Cancels every close and hides the form instead, so the instance and its loaded reports
		/// stay ready for the next Open.
		/// </summary>
		private void ReportMainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}

		/// <summary>
		/// Rebuilds the filters with the current inactive option, the same call the inactive item
		/// makes.
		/// </summary>
		private void refreshFilterBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.filterControl21.SetUpFilter(!this.inactiveBarCheckItem.Checked, true);
		}

		private void ReportMainForm_Shown(object sender, EventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
			SQLEditor editor = new SQLEditor();
			editor.Show();
		}
		#endregion

		#region Memory Management
		/// <summary>
		/// The owned forms and the filter control are disposed and cleared inside a try block whose
		/// exceptions are ignored, so the components container and the base Dispose still run.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (_fieldSelectionForm != null)
				{
					_fieldSelectionForm.Dispose();
					_fieldSelectionForm = null;
				}

				if (_englishDisplayForm != null)
				{
					_englishDisplayForm.Dispose();
					_englishDisplayForm = null;
				}

				if (_layoutForm != null)
				{
					_layoutForm.Dispose();
					_layoutForm = null;
				}

				if (_orderByForm != null)
				{
					_orderByForm.Dispose();
					_orderByForm = null;
				}
				
				if (_selectionForm != null)
				{
					_selectionForm.Dispose();
					_selectionForm = null;
				}

				if (this.filterControl21 != null)
				{
					this.filterControl21.Dispose();
				}
			}
			catch (Exception)
			{
			}

			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion
	}
}
