/*
 * Shows vehicle schedule rows in a grid with checkbox row selection. Clicks on a row (except on
 * visible index 0) toggle that row's selection, and right clicks can raise RunClick for
 * subscribers. The checked rows are read back as VehicleSchedule entities or as their RiskUID
 * values. Export and print are limited to the checked rows when any exist. Columns are built by
 * InitializeComponent in the designer part and are disposed here.
 */
using CustomControls.Constants;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelneniaEventAPI;

namespace SoldeLin.Schedules.Controls
{
    public partial class VehicleScheduleGridControl : CustomControls.BaseGridControl
    {
        public VehicleScheduleGridControl()
        {
            InitializeComponent();
            // InitializeComponent sets the view to not editable and read-only. These two lines
            // must run after it to override those settings.
            this.gridView.OptionsBehavior.Editable = true;
            this.gridView.OptionsBehavior.ReadOnly = false;
        }

        #region Properties
        public Entities.Risks.Views.VehicleSchedule Selected()
        {
            return base.Selected<Entities.Risks.Views.VehicleSchedule>();
        }

        /// <summary>
        /// Walks the selected row handles in the order GetSelectedRows gives them and skips any
        /// handle whose row is not a VehicleSchedule. With nothing checked it returns an empty
        /// list, not null.
        /// </summary>
        public List<Entities.Risks.Views.VehicleSchedule> GetCheckedItems()
        {
            List<Entities.Risks.Views.VehicleSchedule> checkedItems = new List<Entities.Risks.Views.VehicleSchedule>();
            foreach (int selectedRow in gridView.GetSelectedRows())
            {
                Entities.Risks.Views.VehicleSchedule item = gridView.GetRow(selectedRow) as Entities.Risks.Views.VehicleSchedule;

                if (item != null)
                {
                    checkedItems.Add(item);
                }
            }

            return checkedItems;
        }

        /// <summary>
        /// Reuses GetCheckedItems and keeps only each item's RiskUID, so two checked rows with the
        /// same RiskUID give that Guid twice.
        /// </summary>
        public List<Guid> GetCheckedItemUIDs()
        {
            List<Guid> checkedItems = new List<Guid>();
            foreach (Entities.Risks.Views.VehicleSchedule item in GetCheckedItems())
            {
                checkedItems.Add(item.RiskUID);
            }

            return checkedItems;
        }
        #endregion

        #region Export
        /// <summary>
        /// If at least one row is checked, only those rows are exported. The flag is cleared
        /// afterwards so the next print or export starts unfiltered.
        /// </summary>
        public override void Export(CustomControls.Constants.ExportOption exportOption)
        {
            if (this.gridView.GetSelectedRows().Count() > 0)
            {
                this.gridView.OptionsPrint.PrintSelectedRowsOnly = true;
            }

            base.Export(exportOption);
            this.gridView.OptionsPrint.PrintSelectedRowsOnly = false;
        }

        /// <summary>
        /// Follows the same pattern as Export: with any checked rows only they are printed, then
        /// the flag is cleared.
        /// </summary>
        public override void Print()
        {
            if (this.gridView.GetSelectedRows().Count() > 0)
            {
                this.gridView.OptionsPrint.PrintSelectedRowsOnly = true;
            }

            base.Print();
            this.gridView.OptionsPrint.PrintSelectedRowsOnly = false;
        }
        #endregion

        #region Events
        private void gridControl_MouseClick(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = this.gridView.CalcHitInfo(e.X, e.Y);

            // Clicks that land on no column, such as empty grid space, do nothing.
            if (hitInfo.Column == null)
            {
                return;
            }
            // Visible index 0 is skipped here; the designer puts the first data column at index 1.
            if (hitInfo.Column.VisibleIndex != 0)
            {
                if (hitInfo.InRow || hitInfo.InRowCell)
                {
                    #region Right Click
                    // A right click on a row that is already selected raises RunClick and returns
                    // without toggling, so the handler sees the current selection unchanged.
                    if (e.Button == MouseButtons.Right && this.gridView.SelectedRowsCount > 0)
                    {
                        if (this.gridView.IsRowSelected(hitInfo.RowHandle))
                        {
                            this.RunClick(sender, e);
                            return;
                        }
                    }
                    #endregion

                    // Every other click on a row flips that row's selection.
                    if (this.gridView.IsRowSelected(hitInfo.RowHandle))
                    {
                        this.gridView.UnselectRow(hitInfo.RowHandle);
                    }
                    else
                    {
                        this.gridView.SelectRow(hitInfo.RowHandle);
                    }

                    #region Right Click
                    // After the toggle, a right click raises RunClick only if a selection remains.
                    // For example, right-clicking an unselected row with nothing selected selects
                    // it, making the count 1, and then fires.
                    if (e.Button == MouseButtons.Right && this.gridView.SelectedRowsCount > 0)
                    {
                        this.RunClick(sender, e);
                    }
                    #endregion
                }
            }
        }
        #endregion

        #region Event Handlers
        public delegate void RunClickDelegate(object sender, MouseEventArgs e);
        public event RunClickDelegate RunClick;
        #endregion

        #region Dispose
        /// <summary>
        /// Each column is disposed in turn and exceptions are swallowed, then the components
        /// container is disposed when disposing is true, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                this.colPolicyUID.Dispose();
                this.colPolicyTermUID.Dispose();
                this.colRiskUID.Dispose();
                this.colCustomerUID.Dispose();
                this.colVIN.Dispose();
                this.colYear.Dispose();
                this.colMake.Dispose();
                this.colModel.Dispose();
                this.colPlateNumber.Dispose();
                this.colPolicyNumber.Dispose();
                this.gridColumn1.Dispose();
                this.gridColumn2.Dispose();
                this.gridColumn3.Dispose();
            }
            catch (Exception)
            {
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
