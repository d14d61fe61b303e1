using System;
using DevExpress.XtraEditors;

namespace SoldeLin.Customers.Controls
{
    /// <summary>
    /// The customer search of the side bar.
    /// </summary>
    public class CustomerSearchControl : XtraUserControl
    {
        /// <summary>
        /// Shows the customer's row again after it changed.
        /// </summary>
        public void RefreshByUID(Guid uid)
        {
            Refresh();
        }
    }
}
