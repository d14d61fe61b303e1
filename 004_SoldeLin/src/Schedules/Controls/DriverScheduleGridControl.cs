using System;
using System.Collections.Generic;
using System.Linq;
using Entities.Risks.Views;

namespace SoldeLin.Schedules.Controls
{
    /// <summary>
    /// The driver schedule grid; ticked (selected) rows are the drivers a report, an export or
    /// an ACORD form takes.
    /// </summary>
    public class DriverScheduleGridControl : CustomControls.BaseGridControl
    {
        public DriverScheduleGridControl()
        {
            gridView.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DisplayName", Caption = "Driver", Name = "colDisplayName", Visible = true, VisibleIndex = 0 });
            gridView.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = "DateOfBirth", Caption = "Date of Birth", Name = "colDateOfBirth", Visible = true, VisibleIndex = 1, DisplayFormat = { FormatType = DevExpress.Utils.FormatType.DateTime, FormatString = "d" } });
            // Typed after the columns are set, or the grid would make a column of every property.
            bindingSource.DataSource = typeof(DriverSchedule);
            gridView.OptionsSelection.MultiSelect = true;
        }

        public DriverSchedule Selected()
        {
            return base.Selected<DriverSchedule>();
        }

        public List<DriverSchedule> GetCheckedItems()
        {
            return gridView.GetSelectedRows().Select(r => gridView.GetRow(r)).OfType<DriverSchedule>().ToList();
        }

        /// <summary>
        /// The drivers' contact UIDs, in the order of GetCheckedItems.
        /// </summary>
        public List<Guid> GetCheckedItemUIDs()
        {
            return GetCheckedItems().Select(d => d.ContactUID).ToList();
        }
    }
}
