namespace Reports.Shared.Controls
{
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;

    public partial class LayoutGridControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(ReportEntities.Reports.ReportLayout);
            // 
            // gridView
            // 
            this.gridView.Appearance.OddRow.BackColor = System.Drawing.Color.GhostWhite;
            this.gridView.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameGridColumn,
            this.UID});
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
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.NameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridControl
            // 
            this.gridControl.Size = new System.Drawing.Size(551, 210);
            // 
            // NameGridColumn
            // 
            this.NameGridColumn.Caption = "Layout Name";
            this.NameGridColumn.FieldName = "DisplayName";
            this.NameGridColumn.Name = "NameGridColumn";
            this.NameGridColumn.Visible = true;
            this.NameGridColumn.VisibleIndex = 0;
            // 
            // UID
            // 
            this.UID.Caption = "UID";
            this.UID.FieldName = "UID";
            this.UID.Name = "UID";
            // 
            // LayoutGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(ReportEntities.Reports.ReportLayout);
            this.Name = "LayoutGridControl";
            this.Size = new System.Drawing.Size(551, 210);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.Columns.GridColumn NameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UID;
    }
}
