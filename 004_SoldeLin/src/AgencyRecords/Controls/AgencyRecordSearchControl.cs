using System;
using DevExpress.XtraEditors;

namespace SoldeLin.AgencyRecords.Controls
{
    /// <summary>
    /// The agency record search of the side bar.
    /// </summary>
    public class AgencyRecordSearchControl : XtraUserControl
    {
        /// <summary>
        /// Shows the agency record's row again after it changed.
        /// </summary>
        public void RefreshByUID(Guid uid)
        {
            Refresh();
        }
    }
}
