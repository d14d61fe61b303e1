/*
 * An abstract side-bar search that shows a grid of records under a search box, with subclasses
 * supplying the lookup in Find. Typing in the box runs Find through the EditValueChanged handler.
 * Search and ClearResults set the box text themselves behind the _searching flag, then assign the
 * grid's list once. SetByUID and RefreshByUID focus a row by its UID and widen the list to all
 * records when the current results lack it. OnLoad fills an empty grid with every record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using SoldeLin.Entity.Interfaces;

namespace SoldeLin.Entity.Controls
{
    /// <summary>
    /// A search of the side bar: a search text over the records found (the customer and the agency record searches).
    /// </summary>
    public abstract class EntitySearchControl<TView> : BaseGridControl, IEntitySearchControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit searchTextEdit;
        private GridColumn colDisplayName;
        private GridColumn colPrimaryContactName;
        private GridColumn colPrimaryPhoneNumber;
        private GridColumn colCity;
        /// <summary>
        /// True only while code sets the box text itself, so the change handler does not run Find
        /// before the caller assigns its own list.
        /// </summary>
        private bool _searching;

        protected EntitySearchControl(string caption)
        {
            InitializeComponent();
            colDisplayName.Caption = caption;
            // The search box is the control handed out for first focus.
            FirstToFocus = searchTextEdit;
        }

        /// <summary>
        /// The records whose name, contact or phone contains the text (all of them for an empty text).
        /// </summary>
        protected abstract List<TView> Find(string value);

        public Control FirstToFocus { get; set; }

        public TView Selected()
        {
            return base.Selected<TView>();
        }

        /// <summary>
        /// Shows the records found for the text.
        /// </summary>
        public void Search(string value)
        {
            _searching = true;
            searchTextEdit.EditValue = value;
            _searching = false;
            DataSource = Find(value);
        }

        /// <summary>
        /// Focuses the row of the record, searching all of them when the current list lacks it.
        /// </summary>
        public void SetByUID(Guid uid)
        {
            // When the current results lack the UID, the text is cleared and every record is
            // listed before the row is located again.
            if (!Locate("UID", uid))
            {
                Search(string.Empty);
                Locate("UID", uid);
            }
        }

        /// <summary>
        /// Runs the current search again, so a changed record shows its new values, and keeps the
        /// focus on it (a saved record the search text misses is found among all of them).
        /// </summary>
        public void RefreshByUID(Guid uid)
        {
            // A non-string or null EditValue reaches Find as null.
            Search(searchTextEdit.EditValue as string);
            SetByUID(uid);
        }

        public void AssignDataSource(List<TView> records)
        {
            DataSource = records;
        }

        public void ClearResults()
        {
            _searching = true;
            searchTextEdit.EditValue = null;
            _searching = false;
            // An empty list rather than null, so a later OnLoad does not replace the cleared
            // results with all records.
            DataSource = new List<TView>();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Records assigned before loading (AssignDataSource, Search or ClearResults) are kept,
            // and the designer never calls Find.
            if (DataSource == null && !CustomControlMethods.IsDesignerHosted(this))
            {
                Search(string.Empty);
            }
        }

        private void searchTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!_searching)
            {
                // Typing runs a new search on each change of the text.
                DataSource = Find(searchTextEdit.EditValue as string);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The binding source is typed to TView, so the four columns bind by property name to
        /// TView's DisplayName, PrimaryContactName, PrimaryPhoneNumber and City.
        /// </summary>
        private void InitializeComponent()
        {
            searchTextEdit = new DevExpress.XtraEditors.TextEdit();
            colDisplayName = new GridColumn();
            colPrimaryContactName = new GridColumn();
            colPrimaryPhoneNumber = new GridColumn();
            colCity = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView)).BeginInit();
            SuspendLayout();
            // 
            // searchTextEdit
            // 
            searchTextEdit.Dock = DockStyle.Top;
            searchTextEdit.Name = "searchTextEdit";
            searchTextEdit.TabIndex = 0;
            searchTextEdit.EditValueChanged += new EventHandler(searchTextEdit_EditValueChanged);
            // 
            // bindingSource
            // 
            bindingSource.DataSource = typeof(TView);
            // 
            // gridView
            // 
            gridView.Columns.AddRange(new[] { colDisplayName, colPrimaryContactName, colPrimaryPhoneNumber, colCity });
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            // 
            // colDisplayName
            // 
            colDisplayName.FieldName = "DisplayName";
            colDisplayName.Name = "colDisplayName";
            colDisplayName.Visible = true;
            colDisplayName.VisibleIndex = 0;
            // 
            // colPrimaryContactName
            // 
            colPrimaryContactName.Caption = "Contact";
            colPrimaryContactName.FieldName = "PrimaryContactName";
            colPrimaryContactName.Name = "colPrimaryContactName";
            colPrimaryContactName.Visible = true;
            colPrimaryContactName.VisibleIndex = 1;
            // 
            // colPrimaryPhoneNumber
            // 
            colPrimaryPhoneNumber.Caption = "Phone";
            colPrimaryPhoneNumber.FieldName = "PrimaryPhoneNumber";
            colPrimaryPhoneNumber.Name = "colPrimaryPhoneNumber";
            colPrimaryPhoneNumber.Visible = true;
            colPrimaryPhoneNumber.VisibleIndex = 2;
            // 
            // colCity
            // 
            colCity.Caption = "City";
            colCity.FieldName = "City";
            colCity.Name = "colCity";
            colCity.Visible = true;
            colCity.VisibleIndex = 3;
            // 
            // EntitySearchControl
            // 
            Controls.Add(searchTextEdit);
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView)).EndInit();
            ResumeLayout(false);
        }
    }
}
