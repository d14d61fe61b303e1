// Stand-in for DevExpress: the lookup column members that filter columns use (sorting, columns made from the data source).
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public partial class LookUpColumnInfo
    {
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemLookUpEdit
    {
        /// <summary>One column per property of the data source's items.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            if (DataSource == null)
                return;
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(DataSource))
                Columns.Add(new LookUpColumnInfo(property.Name, property.DisplayName));
        }
    }
}
