namespace Reports.Shared.Controls
{
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraTreeList.Columns;

	public partial class LetterCategoryTreeControl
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
            treeListLookUpEdit1 = new DevExpress.XtraEditors.TreeListLookUpEdit();
            treeListLookUpEdit1TreeList = new DevExpress.XtraTreeList.TreeList();
            colDisplayName = new TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(styleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(treeListLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(treeListLookUpEdit1TreeList)).BeginInit();
            SuspendLayout();
            // 
            // bindingSource
            // 
            bindingSource.DataSource = typeof(ReportEntities.Reports.LetterCategory);
            // 
            // styleController
            // 
            styleController.Appearance.BackColor = Color.White;
            styleController.Appearance.ForeColor = Color.Black;
            styleController.Appearance.Options.UseBackColor = true;
            styleController.Appearance.Options.UseForeColor = true;
            styleController.AppearanceFocused.BackColor = Color.LightGoldenrodYellow;
            styleController.AppearanceFocused.ForeColor = Color.Blue;
            styleController.AppearanceFocused.Options.UseBackColor = true;
            styleController.AppearanceFocused.Options.UseForeColor = true;
            styleController.AppearanceReadOnly.BackColor = Color.White;
            styleController.AppearanceReadOnly.ForeColor = Color.DarkGray;
            styleController.AppearanceReadOnly.Options.UseBackColor = true;
            styleController.AppearanceReadOnly.Options.UseForeColor = true;
            // 
            // treeListLookUpEdit1
            // 
            treeListLookUpEdit1.Dock = DockStyle.Fill;
            treeListLookUpEdit1.EditValue = "";
            treeListLookUpEdit1.Location = new Point(0, 0);
            treeListLookUpEdit1.Name = "treeListLookUpEdit1";
            treeListLookUpEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            treeListLookUpEdit1.Properties.DataSource = bindingSource;
            treeListLookUpEdit1.Properties.DisplayMember = "DisplayName";
            treeListLookUpEdit1.Properties.NullText = "";
            treeListLookUpEdit1.Properties.TreeList = treeListLookUpEdit1TreeList;
            treeListLookUpEdit1.Properties.ValueMember = "UID";
            treeListLookUpEdit1.Size = new Size(194, 20);
            treeListLookUpEdit1.TabIndex = 0;
            treeListLookUpEdit1.EditValueChanged += treeListLookUpEdit1_EditValueChanged;
            // 
            // treeListLookUpEdit1TreeList
            // 
            treeListLookUpEdit1TreeList.Columns.AddRange(new TreeListColumn[] { colDisplayName });
            treeListLookUpEdit1TreeList.DataSource = bindingSource;
            treeListLookUpEdit1TreeList.KeyFieldName = "UID";
            treeListLookUpEdit1TreeList.Location = new Point(0, 0);
            treeListLookUpEdit1TreeList.Name = "treeListLookUpEdit1TreeList";
            treeListLookUpEdit1TreeList.OptionsBehavior.EnableFiltering = true;
            treeListLookUpEdit1TreeList.OptionsView.ShowColumns = false;
            treeListLookUpEdit1TreeList.OptionsView.ShowHorzLines = false;
            treeListLookUpEdit1TreeList.OptionsView.ShowIndicator = false;
            treeListLookUpEdit1TreeList.OptionsView.ShowVertLines = false;
            treeListLookUpEdit1TreeList.ParentFieldName = "ParentUID";
            treeListLookUpEdit1TreeList.Size = new Size(400, 200);
            treeListLookUpEdit1TreeList.TabIndex = 0;
            // 
            // colDisplayName
            // 
            colDisplayName.FieldName = "DisplayName";
            colDisplayName.Name = "colDisplayName";
            colDisplayName.OptionsColumn.AllowEdit = false;
            colDisplayName.OptionsColumn.ReadOnly = true;
            colDisplayName.Visible = true;
            colDisplayName.VisibleIndex = 0;
            colDisplayName.Width = 128;
            // 
            // LetterCategoryTreeControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(treeListLookUpEdit1);
            Name = "LetterCategoryTreeControl";
            Size = new Size(194, 21);
            ((System.ComponentModel.ISupportInitialize)(bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(styleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(treeListLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(treeListLookUpEdit1TreeList)).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TreeListLookUpEdit treeListLookUpEdit1;
        private DevExpress.XtraTreeList.TreeList treeListLookUpEdit1TreeList;
        private TreeListColumn colDisplayName;
    }
}
