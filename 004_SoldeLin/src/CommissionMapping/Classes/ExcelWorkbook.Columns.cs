using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace CommissionMapping.Classes
{
    /// <summary>
    /// The sheet's column names, and the sheet kept as bytes (its XML with schema) so that an import can store it and read it back.
    /// </summary>
    public partial class ExcelWorkbook
    {
        private List<string> _columns;
        private DataTable _columnsTable;

        /// <summary>
        /// The names of ExcelTable's columns, read again when the table is replaced.
        /// </summary>
        public List<string> Columns
        {
            get
            {
                if (_columns == null || !ReferenceEquals(_columnsTable, ExcelTable))
                    ReloadColumns();
                return _columns;
            }
        }

        public void ReloadColumns()
        {
            _columnsTable = ExcelTable;
            _columns = ExcelTable.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
        }

        public byte[] GetDataAsByteArray()
        {
            if (string.IsNullOrEmpty(ExcelTable.TableName))
                ExcelTable.TableName = "Sheet";
            using (MemoryStream stream = new MemoryStream())
            {
                ExcelTable.WriteXml(stream, XmlWriteMode.WriteSchema);
                return stream.ToArray();
            }
        }

        public void LoadDataFromByteArray(byte[] data)
        {
            DataTable table = new DataTable();
            using (MemoryStream stream = new MemoryStream(data))
                table.ReadXml(stream);
            ExcelTable = table;
        }
    }
}
