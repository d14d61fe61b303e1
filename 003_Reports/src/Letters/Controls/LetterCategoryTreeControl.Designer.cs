using ReportEntities.Reports;

namespace Reports.Letters.Controls
{
    partial class LetterCategoryTreeControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.colDisplayName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colChangeTracker = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(LetterCategory);
            // 
            // styleController
            // 
            this.styleController.Appearance.BackColor = System.Drawing.Color.White;
            this.styleController.Appearance.ForeColor = System.Drawing.Color.Black;
            this.styleController.Appearance.Options.UseBackColor = true;
            this.styleController.Appearance.Options.UseForeColor = true;
            this.styleController.AppearanceFocused.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.styleController.AppearanceFocused.ForeColor = System.Drawing.Color.Blue;
            this.styleController.AppearanceFocused.Options.UseBackColor = true;
            this.styleController.AppearanceFocused.Options.UseForeColor = true;
            this.styleController.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.styleController.AppearanceReadOnly.ForeColor = System.Drawing.Color.DarkGray;
            this.styleController.AppearanceReadOnly.Options.UseBackColor = true;
            this.styleController.AppearanceReadOnly.Options.UseForeColor = true;
            // 
            // treeList1
            // 
            this.treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayName,
            this.colDescription,
            this.colChangeTracker});
            this.treeList1.DataSource = this.bindingSource;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.KeyFieldName = "UID";
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.AutoFocusNewNode = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.ParentFieldName = "ParentUID";
            this.treeList1.Size = new System.Drawing.Size(265, 369);
            this.treeList1.TabIndex = 0;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // colDisplayName
            // 
            this.colDisplayName.FieldName = "DisplayName";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.OptionsColumn.AllowEdit = false;
            this.colDisplayName.OptionsColumn.ReadOnly = true;
            this.colDisplayName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colDisplayName.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.colDisplayName.Visible = true;
            this.colDisplayName.VisibleIndex = 0;
            this.colDisplayName.Width = 66;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Width = 66;
            // 
            // colChangeTracker
            // 
            this.colChangeTracker.FieldName = "ChangeTracker";
            this.colChangeTracker.Name = "colChangeTracker";
            this.colChangeTracker.Width = 66;
            // 
            // LetterCategoryTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList1);
            this.Name = "LetterCategoryTreeControl";
            this.Size = new System.Drawing.Size(265, 369);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colChangeTracker;
    }
}
