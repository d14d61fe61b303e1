using ReportEntities.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using SoldeLin.Core.Shared;
using IMSGlyphs;
using Proxies;
using SystemShared;

namespace Dashboards.Controls.ReportActions
{
    public partial class ReportFromActionGridControl : BaseGridControl
    {
        public ReportFromActionGridControl()
        {
            InitializeComponent();
            DisableSaveLayout = false;
            StartCheckSelection(gridView, false, true);
        }

        public ReportActionForViewing Selected()
        {
            return Selected<ReportActionForViewing>();
        }

        /// <summary>
        /// With checkbox selection this returns the checked rows' UIDs; in any other mode it
        /// returns every data row. Repeated UIDs are kept once, in first-seen order.
        /// </summary>
        public List<Guid> SelectedUIDs()
        {
            List<Guid> uids = new List<Guid>();
            const string col = "UID";
            if (gridView.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect)
            {
                foreach (var item in gridView.GetSelectedRows())
                {
                    var uid = (Guid)gridView.GetRowCellValue(item, col);
                    if (!uids.Contains(uid)) uids.Add(uid);
                }
            }
            else
            {
                for (int i = 0; i < gridView.DataRowCount; i++)
                {
                    var uid = (Guid)gridView.GetRowCellValue(i, col);
                    if (!uids.Contains(uid)) uids.Add(uid);
                }
            }
            return uids;
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The caption is the only toggle state, so it must read exactly "Select All" or
            // "Deselect All".
            if (selectAllToolStripMenuItem.Text == "Select All")
            {
                gridView.SelectAll();
                selectAllToolStripMenuItem.Text = "Deselect All";
            }
            else
            {
                gridView.ClearSelection();
                selectAllToolStripMenuItem.Text = "Select All";
            }
        }

        private void pinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateManager.ShowWaitForm("Pinning Item");
            
            // A caption containing "Un" means unpin, which sets the entry to UNRD rather than
            // restoring any earlier status.
            if (gridView.SelectedRowsCount > 0)
            {
                foreach (var item in gridView.GetSelectedRows())
                {
                    var reportAction = gridView.GetRow(item) as ReportActionForViewing;
                    ProxyManager.ReportingServiceProxy.UpdateReportActionStatus(reportAction.UID,
                        SystemGlobals.User.UID, !pinToolStripMenuItem.Text.Contains("Un") ? "PIN" : "UNRD");
                }
            }
            else
            {
                var reportAction = Selected();
                ProxyManager.ReportingServiceProxy.UpdateReportActionStatus(reportAction.UID,
                    SystemGlobals.User.UID, !pinToolStripMenuItem.Text.Contains("Un") ? "PIN" : "UNRD");
            }

            // Selection is cleared and the caption reset so the select-all toggle matches the grid
            // before the parent reloads it.
            gridView.ClearSelection();
            selectAllToolStripMenuItem.Text = "Select All";
            

            ((ReportMaximizedControl)Parent).RefreshButtonClicked(true);
            UpdateManager.CloseWaitForm();
        }

        private void AlertGridControl_CurrentChanged(object sender, EventArgs e)
        {
            UpdateMenuItems();
        }

        /// <summary>
        /// Captions follow the focused row's status, and the click handlers read them back to
        /// choose the action.
        /// </summary>
        private void UpdateMenuItems()
        {
            var reportAction = Selected();
            pinToolStripMenuItem.Text = (reportAction.Status == "PIN" ? "Unpin" : "Pin");
            markAsReadToolStripMenuItem.Text = (reportAction.Status == "UNRD" ? "Hide" : "Unhide");
            // Pinned entries always show, so hiding is not offered for them.
            markAsReadToolStripMenuItem.Visible = (reportAction.Status != "PIN");
        }

        private void markAsReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateManager.ShowWaitForm("Marking Item as Read");

            // Checked rows take precedence; only when none are checked does the focused row get
            // marked, READ under "Hide" and UNRD under "Unhide".
            if (CheckedRows.SelectedCount > 0)
            {

                for (int i = 0; i < CheckedRows.SelectedCount; i++)
                {
                    var reportAction = CheckedRows.GetSelectedRow(i) as ReportActionForViewing;
                    ProxyManager.ReportingServiceProxy.UpdateReportActionStatus(reportAction.UID, SystemGlobals.User.UID, !markAsReadToolStripMenuItem.Text.Contains("Un") ? "READ" : "UNRD");
                }
            }
            else
            {
                var reportAction = Selected();
                ProxyManager.ReportingServiceProxy.UpdateReportActionStatus(reportAction.UID, SystemGlobals.User.UID, !markAsReadToolStripMenuItem.Text.Contains("Un") ? "READ" : "UNRD");
            }
            EndCheckSelection(gridView);
            StartCheckSelection(gridView, false, true);
            ((ReportMaximizedControl)Parent).RefreshButtonClicked(true);
            UpdateManager.CloseWaitForm();
        }

    }
}
