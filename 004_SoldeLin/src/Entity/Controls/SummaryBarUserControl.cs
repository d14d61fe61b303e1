/*
 * Shows an entity's name on one line and its status, agency and open-task count on a second. The
 * summary comes from the DataSource setter or is fetched again by UID in UpdateSummary. Both paths
 * end in ShowSummary, which blanks the labels when no summary is held. The pop-out button
 * re-raises its click as PopOutClick.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities;

namespace SoldeLin.Entity.Controls
{
    /// <summary>
    /// The bar at the top of an entity's pane: its name, status, agency and open tasks, with a
    /// pop-out button. UpdateManager.UpdateSummary refreshes every bar it holds from the server.
    /// </summary>
    public class SummaryBarUserControl : XtraUserControl
    {
        private readonly Label _nameLabel;
        private readonly Label _detailLabel;
        private readonly Button _popOutButton;
        private EntitySummaryView _dataSource;

        public SummaryBarUserControl()
        {
            _nameLabel = new Label { Dock = DockStyle.Top, Height = 24, Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold) };
            _detailLabel = new Label { Dock = DockStyle.Fill };
            _popOutButton = new Button { Text = "Pop Out", Dock = DockStyle.Right, Width = 70 };
            // The bar, not the button, is passed as the sender.
            _popOutButton.Click += (s, e) => PopOutClick?.Invoke(this, e);
            // Docking is laid out from the last-added control back, so the name label takes the
            // top and the button the right side before the detail label fills the rest.
            Controls.Add(_detailLabel);
            Controls.Add(_popOutButton);
            Controls.Add(_nameLabel);
        }

        public event EventHandler PopOutClick;

        public bool PopOutVisible
        {
            get { return _popOutButton.Visible; }
            set { _popOutButton.Visible = value; }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // Any object that is not an EntitySummaryView leaves no summary, and the labels
                // are cleared.
                _dataSource = value as EntitySummaryView;
                ShowSummary();
            }
        }

        public void UpdateSummary()
        {
            if (_dataSource != null)
            {
                // A null from the service keeps the summary already shown.
                _dataSource = Proxies.ProxyManager.ThinDataServiceProxy.GetEntitySummary(_dataSource.UID) ?? _dataSource;
            }
            ShowSummary();
        }

        private void ShowSummary()
        {
            _nameLabel.Text = _dataSource == null ? string.Empty : _dataSource.DisplayName;
            // An active entity with no task count reads "Active   agency name   Open tasks: 0".
            _detailLabel.Text = _dataSource == null ? string.Empty
                : string.Format("{0}   {1}   Open tasks: {2}", _dataSource.Active ? "Active" : "Inactive", _dataSource.AgencyDisplayName, _dataSource.TaskCount ?? 0);
        }
    }
}
