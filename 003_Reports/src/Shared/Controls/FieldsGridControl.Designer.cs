namespace Reports.Shared.Controls
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraLayout;

    public partial class FieldsGridControl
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
            colDescription = new GridColumn();
            checkView = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            ((ISupportInitialize)bindingSource).BeginInit();
            ((ISupportInitialize)gridView).BeginInit();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)checkView).BeginInit();
            SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(Entities.Item);
            // 
            // gridView
            // 
            this.gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView.Appearance.Row.Options.UseFont = true;
            this.gridView.Columns.AddRange(new GridColumn[] { colDescription });
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            // 
            // gridControl
            // 
            this.gridControl.MainView = this.checkView;
            this.gridControl.Size = new System.Drawing.Size(263, 150);
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.checkView });
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 0;
            // 
            // checkView
            // 
            this.checkView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkView.Appearance.Row.Options.UseFont = true;
            this.checkView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.checkView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2 });
            this.checkView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.checkView.GridControl = this.gridControl;
            this.checkView.Name = "checkView";
            this.checkView.OptionsLayout.Columns.RemoveOldColumns = false;
            this.checkView.OptionsMenu.EnableColumnMenu = false;
            this.checkView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.checkView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.checkView.OptionsSelection.UseIndicatorForSelection = false;
            this.checkView.OptionsView.EnableAppearanceEvenRow = true;
            this.checkView.OptionsView.EnableAppearanceOddRow = true;
            this.checkView.OptionsView.ShowGroupPanel = false;
            this.checkView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.checkView.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Field To Display";
            this.gridColumn1.FieldName = "Description";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gridColumn2";
            this.gridColumn2.FieldName = "Value";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // FieldsGridControl
            // 
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DataSource = typeof(Entities.Item);
            this.Name = "FieldsGridControl";
            this.Size = new System.Drawing.Size(263, 150);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkView)).EndInit();
            this.ResumeLayout(false);
        }

        private GridColumn colDescription;
        private GridView checkView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
    }
}
