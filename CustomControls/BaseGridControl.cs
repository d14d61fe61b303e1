using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CustomControls.Constants;
using CustomControls.GridControlHelpers;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace CustomControls
{
    /// <summary>
    /// Base of the program's grids: gridControl shows bindingSource through gridView. It tells
    /// when the current row changes, when a row is double clicked and when data is assigned; it
    /// exports and prints the rows and can add a check-box column (CheckedRows) to pick rows.
    /// </summary>
    public partial class BaseGridControl : BaseContainerControl
    {
        public BaseGridControl()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        public event EventHandler CurrentChanged;

        [Browsable(true)]
        public event EventHandler GridDoubleClicked;

        [Browsable(true)]
        public event EventHandler DataSourceAssigned;

        [Browsable(true)]
        public event EventHandler DataSourceEmpty;

        /// <summary>The check-box selection started by StartCheckSelection (null before).</summary>
        [Browsable(false)]
        public GridCheckMarksSelection CheckedRows { get; private set; }

        /// <summary>When false, the grid's column layout is kept between sessions.</summary>
        public bool DisableSaveLayout { get; set; } = true;

        /// <summary>The name of the control or screen holding the grid, under which its layout is kept.</summary>
        public string ParentName { get; set; }

        public ContextMenuStrip GridContextMenu
        {
            get { return gridControl.ContextMenuStrip; }
            set { gridControl.ContextMenuStrip = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return bindingSource.DataSource is Type ? null : bindingSource.DataSource; }
            set
            {
                bindingSource.DataSource = value;
                gridControl.RefreshDataSource();

                DataSourceAssigned?.Invoke(this, EventArgs.Empty);

                if (IsEmpty())
                {
                    DataSourceEmpty?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public int RecordCount
        {
            get { return gridView.DataRowCount; }
        }

        public bool IsEmpty()
        {
            return gridView.DataRowCount == 0;
        }

        /// <summary>The object of the focused row, or null (or default) when none.</summary>
        public T Selected<T>()
        {
            object row = gridView.GetFocusedRow() ?? (IsEmpty() ? null : bindingSource.Current);
            return row is T ? (T)row : default(T);
        }

        /// <summary>The UID property of the focused row, or Guid.Empty.</summary>
        public virtual Guid SelectedUID()
        {
            object row = Selected<object>();
            if (row == null)
                return Guid.Empty;

            System.Reflection.PropertyInfo property = row.GetType().GetProperty("UID");
            object uid = property == null ? null : property.GetValue(row, null);
            return uid is Guid ? (Guid)uid : Guid.Empty;
        }

        /// <summary>Focuses the first row whose field has the value; false when there is none.</summary>
        public bool Locate(string fieldName, object value)
        {
            int rowHandle = gridView.LocateByValue(fieldName, value);
            if (rowHandle == GridControl.InvalidRowHandle)
                return false;

            gridView.FocusedRowHandle = rowHandle;
            return true;
        }

        public void ShowFindPanel()
        {
            gridView.ShowFindPanel();
        }

        public void ExpandAllGroups()
        {
            gridView.ExpandAllGroups();
        }

        /// <summary>Commits the cell being edited, then validates.</summary>
        public new bool Validate()
        {
            gridView.PostEditor();
            gridView.UpdateCurrentRow();
            return base.Validate();
        }

        #region Export and Print

        /// <summary>
        /// Asks for a file and saves the rows in the chosen format; None lets the user pick the
        /// format by the file type.
        /// </summary>
        public virtual void Export(ExportOption exportOption)
        {
            if (exportOption == ExportOption.Print)
            {
                Print();
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = FilterFor(exportOption);
                dialog.FileName = "Export";
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;

                ExportToFile(exportOption, dialog.FileName);
            }
        }

        /// <summary>Saves the rows to a file in a format (chosen by the file's extension for None).</summary>
        public void ExportToFile(ExportOption exportOption, string fileName)
        {
            if (exportOption == ExportOption.None)
            {
                exportOption = OptionFor(System.IO.Path.GetExtension(fileName));
            }

            switch (exportOption)
            {
                case ExportOption.ExportCsv:
                    gridControl.ExportToCsv(fileName);
                    break;
                case ExportOption.ExportTxt:
                    gridControl.ExportToText(fileName);
                    break;
                case ExportOption.ExportRtf:
                case ExportOption.ExportWord:
                case ExportOption.WordTable:
                    gridControl.ExportToRtf(fileName);
                    break;
                case ExportOption.ExportHtml:
                    gridControl.ExportToHtml(fileName);
                    break;
                case ExportOption.PDF:
                    gridControl.ExportToPdf(fileName);
                    break;
                case ExportOption.ExportImage:
                    ExportImage(fileName);
                    break;
                default:
                    gridControl.ExportToXls(fileName);
                    break;
            }
        }

        private void ExportImage(string fileName)
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(Math.Max(1, gridControl.Width), Math.Max(1, gridControl.Height)))
            {
                gridControl.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
                bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        private static string FilterFor(ExportOption option)
        {
            switch (option)
            {
                case ExportOption.ExportCsv: return "CSV files (*.csv)|*.csv";
                case ExportOption.ExportTxt: return "Text files (*.txt)|*.txt";
                case ExportOption.ExportRtf: return "Rich Text files (*.rtf)|*.rtf";
                case ExportOption.ExportWord:
                case ExportOption.WordTable: return "Word documents (*.rtf)|*.rtf";
                case ExportOption.ExportHtml: return "HTML files (*.html)|*.html";
                case ExportOption.ExportImage: return "PNG images (*.png)|*.png";
                case ExportOption.PDF: return "PDF files (*.pdf)|*.pdf";
                case ExportOption.None: return "Excel files (*.xls)|*.xls|CSV files (*.csv)|*.csv|Text files (*.txt)|*.txt|HTML files (*.html)|*.html|Rich Text files (*.rtf)|*.rtf|PDF files (*.pdf)|*.pdf";
                default: return "Excel files (*.xls)|*.xls";
            }
        }

        private static ExportOption OptionFor(string extension)
        {
            switch ((extension ?? string.Empty).ToLowerInvariant())
            {
                case ".csv": return ExportOption.ExportCsv;
                case ".txt": return ExportOption.ExportTxt;
                case ".rtf": return ExportOption.ExportRtf;
                case ".htm":
                case ".html": return ExportOption.ExportHtml;
                case ".pdf": return ExportOption.PDF;
                case ".png": return ExportOption.ExportImage;
                default: return ExportOption.ExportExcel;
            }
        }

        /// <summary>Shows the rows in a print preview, from which they can be printed.</summary>
        public virtual void Print()
        {
            gridControl.ShowPrintPreview();
        }

        #endregion

        #region Check Selection

        /// <summary>
        /// Adds the check-box column to the view; checkAll starts with every row checked, and
        /// with clickRowToCheck a click anywhere on a row toggles its check.
        /// </summary>
        protected void StartCheckSelection(GridView view, bool checkAll = false, bool clickRowToCheck = false)
        {
            EndCheckSelection(view);
            CheckedRows = new GridCheckMarksSelection(view);
            view.OptionsBehavior.Editable = true;

            if (checkAll)
            {
                CheckedRows.SelectAll();
            }

            if (clickRowToCheck)
            {
                view.RowClick += CheckSelection_RowClick;
            }
        }

        /// <summary>Removes the check-box column and forgets the checked rows.</summary>
        protected void EndCheckSelection(GridView view)
        {
            view.RowClick -= CheckSelection_RowClick;
            if (CheckedRows != null && CheckedRows.View == view)
            {
                CheckedRows.Dispose();
                CheckedRows = null;
            }
        }

        private void CheckSelection_RowClick(object sender, RowClickEventArgs e)
        {
            if (CheckedRows != null && e.Button == MouseButtons.Left)
            {
                CheckedRows.SelectRow(e.RowHandle, !CheckedRows.IsRowSelected(e.RowHandle));
            }
        }

        /// <summary>
        /// Checks the rows whose key field equals the key field of an item of the collection
        /// (starting the check selection when it is not on).
        /// </summary>
        public void CheckRowsFromCollection(IEnumerable items, string keyField)
        {
            if (CheckedRows == null)
            {
                StartCheckSelection(gridView);
            }

            var keys = items.Cast<object>().Select(i => ListHelper.GetValue(i, keyField)).ToList();
            for (int i = 0; i < gridView.DataRowCount; i++)
            {
                if (keys.Contains(gridView.GetRowCellValue(i, keyField)))
                {
                    CheckedRows.SelectRow(i, true);
                }
            }
        }

        #endregion

        #region Events

        protected virtual void OnCurrentChanged(object sender, EventArgs e)
        {
            CurrentChanged?.Invoke(this, e);
        }

        private void bindingSource_CurrentChanged(object sender, EventArgs e)
        {
            OnCurrentChanged(sender, e);
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            MouseEventArgs mouse = e as MouseEventArgs;
            Point point = mouse != null ? mouse.Location : gridControl.Table.PointToClient(MousePosition);
            if (gridView.CalcHitInfo(point).InRow)
            {
                GridDoubleClicked?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
