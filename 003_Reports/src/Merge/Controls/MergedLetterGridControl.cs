/*
 * Shows saved merged letters in a read-only grid of MergedLetterView rows, newest first.
 * Double-clicking a row, or calling ViewSelectedLetter, loads the letter by UID and opens it
 * through a MergeManager. The row context menu can clone and edit a letter, rename it, or delete
 * it if it is unlocked. Every manager gets LetterUpdated as its callback, which patches the bound
 * row in place.
 */
using CustomControls;
using CustomControls.GridControlHelpers;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Entities.Merge;
using Reports.Merge.Classes;
using Reports.Shared.Classes;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Reports.Merge.Controls
{
    public class MergedLetterGridControl : BaseGridControl
    {
		#region Public Properties

		/// <summary>
		/// Handler supplied by the host. The clone and edit-details menu items add it to each
		/// manager's OnClose, and a successful details edit raises it directly.
		/// </summary>
		public EventHandler OnCloseLetter { get; set; }

		#endregion

		#region Constructor

		public MergedLetterGridControl()
        {
            InitializeComponent();
        }

        #endregion



		#region Public Methods

		/// <summary>
		/// Returns the focused row through the base class's generic Selected, typed as
		/// MergedLetterView.
		/// </summary>
		public MergedLetterView Selected()
		{
			return Selected<MergedLetterView>();
		}

		public void ViewSelectedLetter()
		{
			// Uses the double-click handler so callers open the letter the same way; the handler
			// ignores its arguments.
			gridControl_DoubleClick(null, null);
		}

		#endregion



		#region Private Events

		/// <summary>
		/// Finds the bound row by UID and copies in the new name and lock state, so the grid
		/// updates without reloading. If no row has that UID, nothing changes.
		/// </summary>
		private void LetterUpdated(MergedLetter letter)
		{
			var mergedLetter = (DataSource as System.Collections.Generic.List<MergedLetterView>).FirstOrDefault(v => v.UID == letter.UID);
			if (mergedLetter != null)
			{
				mergedLetter.DisplayName = letter.DisplayName;
				mergedLetter.Locked = letter.Locked;
			}
		}

		private void gridControl_DoubleClick(object sender, EventArgs e)
		{
			// Selected() is read only when the grid has rows.
			if (!IsEmpty())
			{
				DisplayMethods.ShowWaitForm("Loading Letter");
				// The second argument is false here and for the details edit, and true only for
				// the clone item.
				new MergeManager(MergeMethods.GetMergeLetter(Selected().UID), false)
				{
					MergeLetterUpdated = LetterUpdated
				}.ViewLetter();
				DisplayMethods.CloseWaitForm();
			}
		}

		private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// Items are added only to row menus, so other menu types get none.
			if (e.MenuType == GridMenuType.Row)
			{
				// Clone and Edit Document
				var menuItem = new DXMenuItem("Clone and Edit Document");

				menuItem.Click += new EventHandler((o, args) =>
				{
					DisplayMethods.ShowWaitForm("Loading Letter");
					var manager = new MergeManager(MergeMethods.GetMergeLetter(Selected().UID), true);
					manager.OnClose = manager.OnClose + OnCloseLetter;
					manager.MergeLetterUpdated = LetterUpdated;
					manager.ViewLetter();
					DisplayMethods.CloseWaitForm();
				});

				((DXSubMenuItem)e.Menu).Items.Add(menuItem);

				// Edit Letter Name & Description
				menuItem = new DXMenuItem("Edit Letter Name & Description");

				menuItem.Click += new EventHandler((o, args) =>
				{
					DisplayMethods.ShowWaitForm("Loading Letter Details");
					var manager = new MergeManager(MergeMethods.GetMergeLetter(Selected().UID), false);
					manager.OnClose = manager.OnClose + OnCloseLetter;
					manager.MergeLetterUpdated = LetterUpdated;

					DisplayMethods.CloseWaitForm();

					// OnCloseLetter is raised only when EditLetterDetails returns true and a
					// handler is attached.
					if (manager.EditLetterDetails()&&OnCloseLetter != null)
					{
						OnCloseLetter(null, EventArgs.Empty);
					}
				});

				((DXSubMenuItem)e.Menu).Items.Add(menuItem);

				// Delete
				if (!Selected().Locked)
				{
					menuItem = new DXMenuItem("Delete");

					menuItem.Click += new EventHandler((o, args) =>
					{
						if (System.Windows.Forms.MessageBox.Show("Are you sure you want to delete '" + Selected().DisplayName + "'?", "Delete?", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
						{
							DisplayMethods.ShowWaitForm("Deleting Letter");
							// The service delete runs before the local row is removed. The grid
							// then needs RefreshDataSource because a List raises no change
							// notifications.
							Proxies.ProxyManager.ReportingServiceProxy.DeleteMergedLetter(Selected().UID);
							(DataSource as System.Collections.Generic.List<MergedLetterView>).RemoveAll(v => v.UID == Selected().UID);
							gridControl.RefreshDataSource();
							DisplayMethods.CloseWaitForm();
						}
					});

					((DXSubMenuItem)e.Menu).Items.Add(menuItem);
				}
			}
		}

		#endregion


		#region Protected Methods
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#endregion



		#region Designer Generated Code

		private IContainer components;
		private DevExpress.XtraGrid.Columns.GridColumn colUID;
		private DevExpress.XtraGrid.Columns.GridColumn colDisplayName;
		private DevExpress.XtraGrid.Columns.GridColumn colEntityUID;
		private DevExpress.XtraGrid.Columns.GridColumn colEntityName;
		private DevExpress.XtraGrid.Columns.GridColumn colDateRan;
		private DevExpress.XtraGrid.Columns.GridColumn colUserUID;
		private DevExpress.XtraGrid.Columns.GridColumn colUserName;
		private GridColumn colLocked;

		/// <summary>
		/// Binds to MergedLetterView and shows Name, Date Created, Created By and Locked. The UID
		/// columns stay hidden, and rows sort by DateRan descending.
		/// </summary>
		private void InitializeComponent()
		{
			this.colUID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colEntityUID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colEntityName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDateRan = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUserUID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLocked = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// bindingSource
			// 
			this.bindingSource.DataSource = typeof(Entities.Merge.MergedLetterView);
			// 
			// gridControl
			// 
			this.gridControl.DoubleClick += new System.EventHandler(this.gridControl_DoubleClick);
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colUID,
            this.colDisplayName,
            this.colEntityUID,
            this.colEntityName,
            this.colDateRan,
            this.colUserUID,
            this.colUserName,
            this.colLocked});
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsBehavior.ReadOnly = true;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.UseIndicatorForSelection = false;
			this.gridView.OptionsView.EnableAppearanceEvenRow = true;
			this.gridView.OptionsView.EnableAppearanceOddRow = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDateRan, DevExpress.Data.ColumnSortOrder.Descending)});
			this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
			// 
			// colUID
			// 
			this.colUID.FieldName = "UID";
			this.colUID.Name = "colUID";
			// 
			// colDisplayName
			// 
			this.colDisplayName.Caption = "Name";
			this.colDisplayName.FieldName = "DisplayName";
			this.colDisplayName.Name = "colDisplayName";
			this.colDisplayName.Visible = true;
			this.colDisplayName.VisibleIndex = 0;
			// 
			// colEntityUID
			// 
			this.colEntityUID.FieldName = "EntityUID";
			this.colEntityUID.Name = "colEntityUID";
			// 
			// colEntityName
			// 
			this.colEntityName.FieldName = "EntityName";
			this.colEntityName.Name = "colEntityName";
			// 
			// colDateRan
			// 
			this.colDateRan.Caption = "Date Created";
			this.colDateRan.DisplayFormat.FormatString = "d";
			this.colDateRan.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colDateRan.FieldName = "DateRan";
			this.colDateRan.Name = "colDateRan";
			this.colDateRan.Visible = true;
			this.colDateRan.VisibleIndex = 1;
			// 
			// colUserUID
			// 
			this.colUserUID.FieldName = "UserUID";
			this.colUserUID.Name = "colUserUID";
			// 
			// colUserName
			// 
			this.colUserName.Caption = "Created By";
			this.colUserName.FieldName = "UserName";
			this.colUserName.Name = "colUserName";
			this.colUserName.Visible = true;
			this.colUserName.VisibleIndex = 2;
			// 
			// colLocked
			// 
			this.colLocked.Caption = "Locked";
			this.colLocked.FieldName = "Locked";
			this.colLocked.Name = "colLocked";
			this.colLocked.OptionsColumn.AllowEdit = false;
			this.colLocked.OptionsColumn.ReadOnly = true;
			this.colLocked.Visible = true;
			this.colLocked.VisibleIndex = 3;
			// 
			// MergedLetterGridControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DataSource = typeof(Entities.Merge.MergedLetterView);
			this.DisableSaveLayout = false;
			this.Name = "MergedLetterGridControl";
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion
    }
}
