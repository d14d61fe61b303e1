/*
 * Shows download snapshots in a grid built here with four fixed columns. RefreshData passes the
 * data to the base view, then keeps it as Downloads and binds it; anything that is not a
 * List<SnapshotDownload> binds null. LoadControls runs once, applying defaults and then saved
 * ones.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dashboards.Controls.Base;
using DevExpress.XtraGrid.Columns;
using ReportEntities.Classes;

namespace Dashboards.Controls.Downloads
{
    /// <summary>The full view of the downloads-by-line tile: AL3 downloads by day, line and carrier.</summary>
    public class DownloadsByLobMaximizedControl : BaseMaximizedControl
    {
        private readonly DownloadsGrid _grid;

        public DownloadsByLobMaximizedControl()
        {
            _grid = new DownloadsGrid { Dock = DockStyle.Fill, Name = "gridControl" };
            Controls.Add(_grid);
            Controls.SetChildIndex(_grid, 0);
            GridControl = _grid;
            Code = "DOWNL";
        }

        public List<SnapshotDownload> Downloads { get; private set; }

        public override void RefreshData(object data)
        {
            base.RefreshData(data);
            _grid.DataSource = Downloads = data as List<SnapshotDownload>;
        }

        public override void LoadControls()
        {
            if (IsSetup)
                return;

            LoadControls(false, true, false);
            SetDefaults();
            LoadSavedDefaults();
            IsSetup = true;
        }

        public override void SetDefaults()
        {
            SetDefaultDay(30);
            SetDefaultPolicyLine(null);
            SetDefaultCarrier(null);
        }

        private class DownloadsGrid : CustomControls.BaseGridControl
        {
            public DownloadsGrid()
            {
                // Binding to the type first gives the binding source the SnapshotDownload schema
                // before any rows arrive.
                bindingSource.DataSource = typeof(SnapshotDownload);
                // Each field name doubles as its caption; VisibleIndex takes the current column
                // count, so the columns appear in array order: Date, LOB, Carrier, Count.
                foreach (var field in new[] { "Date", "LOB", "Carrier", "Count" })
                    gridView.Columns.Add(new GridColumn { FieldName = field, Caption = field, Visible = true, VisibleIndex = gridView.Columns.Count });
            }
        }
    }
}
