// Stand-in for DevExpress: reads rows and member values out of the data sources editors and grids are given.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public static class ListHelper
    {
        /// <summary>The rows of a list, a BindingSource, a DataTable or any enumerable.</summary>
        public static IEnumerable<object> GetItems(object dataSource)
        {
            if (dataSource == null)
                yield break;
            if (dataSource is System.Data.DataTable)
                dataSource = ((System.Data.DataTable)dataSource).DefaultView;
            if (dataSource is BindingSource)
            {
                foreach (object item in (BindingSource)dataSource)
                    yield return item;
                yield break;
            }
            IListSource listSource = dataSource as IListSource;
            if (listSource != null)
                dataSource = listSource.GetList();
            IEnumerable list = dataSource as IEnumerable;
            if (list == null || dataSource is string)
                yield break;
            foreach (object item in list)
                yield return item;
        }

        /// <summary>The value of a named property (or DataRowView column) of a row; the row itself when no member is named.</summary>
        public static object GetValue(object row, string member)
        {
            if (row == null)
                return null;
            if (string.IsNullOrEmpty(member))
                return row;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property == null ? null : property.GetValue(row);
        }

        public static void SetValue(object row, string member, object value)
        {
            if (row == null || string.IsNullOrEmpty(member))
                return;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(member, true);
            if (property != null && !property.IsReadOnly)
                property.SetValue(row, value);
        }
    }
}
