// Stand-in for DevExpress: the grid column's filter and print options, its data type and its editor.
using System;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
    public partial class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public partial class OptionsColumn
    {
        public DefaultBoolean Printable { get; set; } = DefaultBoolean.Default;
    }

    public partial class GridColumn
    {
        private readonly OptionsColumnFilter _optionsFilter = new OptionsColumnFilter();

        public OptionsColumnFilter OptionsFilter { get { return _optionsFilter; } }

        /// <summary>
        /// The editor that shows the column's cells: its own, or a text editor.
        /// </summary>
        public RepositoryItem RealColumnEdit
        {
            // In this stub, a first read with ColumnEdit null stores a new text editor in
            // ColumnEdit, so ColumnEdit stops being null and a text editor is given whatever the
            // field's type. DevExpress picks a default editor by the column's data type and leaves
            // ColumnEdit unset.
            get { return ColumnEdit ?? (ColumnEdit = new RepositoryItemTextEdit()); }
        }

        /// <summary>
        /// The type of the field in the rows the grid shows (object when no row has the field).
        /// </summary>
        public Type ColumnType
        {
            get
            {
                // This stub reads the type from the first shown row, so it gives object when the
                // view has no rows. DevExpress takes the type from the data source's field
                // description even when the list is empty.
                object row = View == null || View.RowCount == 0 ? null : View.GetRow(0);
                if (row is System.Data.DataRowView)
                {
                    System.Data.DataColumn column = ((System.Data.DataRowView)row).Row.Table.Columns[FieldName];
                    return column == null ? typeof(object) : column.DataType;
                }
                System.Reflection.PropertyInfo property = row == null ? null : row.GetType().GetProperty(FieldName);
                return property == null ? typeof(object) : property.PropertyType;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public partial class RepositoryItem
    {
        public ExportMode ExportMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class LookUpColumnInfo
    {
        /// <summary>
        /// This stub drops sortOrder and allowSort, while DevExpress keeps them on the look-up
        /// column.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment)
        {
        }
    }
}

namespace DevExpress.XtraBars
{
    public partial class BarManager
    {
        public bool ShowScreenTipsInMenus { get; set; }
    }

    public partial class BarCheckItem
    {
        public bool BindableChecked { get { return Checked; } set { Checked = value; } }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public partial class TreeListColumn
    {
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public int Width { get; set; }
    }
}
