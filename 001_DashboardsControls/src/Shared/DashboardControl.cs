using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dashboards.Classes;
using Dashboards.Controls.Base;
using Entities;

namespace Dashboards.Controls.Shared
{
    /// <summary>
    /// The tile area of the dashboard. It takes the tiles of the registered managers
    /// (Globals.DashboardManagers) when it loads, shows those the user chose and may see, and shows
    /// a tile's full view in their place when the tile is double-clicked or picked.
    /// </summary>
    public class DashboardControl : UserControl
    {
        private readonly FlowLayoutPanel _tilePanel;
        private readonly Panel _viewPanel;
        private readonly Label _loadingLabel;
        private readonly List<BasePreviewControl> _previewControls = new List<BasePreviewControl>();
        private bool _editMode;
        private bool _loaded;

        public event EventHandler FinishedLoadingControls;

        public Dashboards.Classes.Constants.DocumentStateChangedDelegate DocumentMaximized { get; set; }
        public Dashboards.Classes.Constants.DocumentStateChangedDelegate DocumentRestored { get; set; }

        public DashboardControl()
        {
            _tilePanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Name = "tilePanel" };
            _viewPanel = new Panel { Dock = DockStyle.Fill, Visible = false, Name = "viewPanel" };
            _loadingLabel = new Label { Text = "Loading...", AutoSize = true };
            _tilePanel.Controls.Add(_loadingLabel);
            Controls.Add(_viewPanel);
            Controls.Add(_tilePanel);
        }

        /// <summary>Every tile, shown or not.</summary>
        public List<BasePreviewControl> PreviewControls { get { return _previewControls; } }

        /// <summary>The code of the tile whose full view is shown, or null.</summary>
        public string MaximizedCode { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadControls();
        }

        /// <summary>
        /// Takes the tile of each registered manager once and raises FinishedLoadingControls.
        /// </summary>
        public void LoadControls()
        {
            if (_loaded)
                return;
            _loaded = true;

            foreach (var manager in Globals.DashboardManagers)
            {
                if (manager.PreviewControl == null || _previewControls.Contains(manager.PreviewControl))
                    continue;
                manager.DoubleClicked = DisplayDefault;
                _previewControls.Add(manager.PreviewControl);
                _tilePanel.Controls.Add(manager.PreviewControl);
            }

            if (FinishedLoadingControls != null)
                FinishedLoadingControls(this, EventArgs.Empty);
        }

        /// <summary>Shows the full view of the tile with this code; nothing for an unknown code.</summary>
        public void DisplayDefault(string code)
        {
            if (string.IsNullOrEmpty(code) || _editMode)
                return;
            var manager = Globals.DashboardManagers.FirstOrDefault(m => m.Code == code);
            if (manager == null || manager.PrimaryMaximizedControl == null || !manager.PreviewControl.Visibility)
                return;

            RestoreAll();
            var control = manager.PrimaryMaximizedControl;
            control.BackButtonClicked = c => RestoreAll();
            control.Dock = DockStyle.Fill;
            _viewPanel.Controls.Add(control);
            _tilePanel.Visible = false;
            _viewPanel.Visible = true;
            MaximizedCode = code;
            Globals.DisplayData(code);
            control.PerformWhenShown();
            if (DocumentMaximized != null)
                DocumentMaximized(code);
        }

        /// <summary>Closes the full view shown, back to the tiles.</summary>
        public void RestoreAll()
        {
            if (MaximizedCode == null)
                return;
            string code = MaximizedCode;
            MaximizedCode = null;
            _viewPanel.Controls.Clear();
            _viewPanel.Visible = false;
            _tilePanel.Visible = true;
            Globals.ResetDisplayForManager(code);
            if (DocumentRestored != null)
                DocumentRestored(code);
        }

        public void StopAnimation()
        {
            _loadingLabel.Visible = false;
        }

        /// <summary>
        /// Edit mode: each tile's menu shows or hides it for the user and makes it the one that
        /// opens first.
        /// </summary>
        public void ToggleDragDrop(bool editMode)
        {
            _editMode = editMode;
            foreach (var previewControl in _previewControls)
                previewControl.ContextMenuStrip = editMode ? BuildEditMenu(previewControl) : null;
        }

        /// <summary>Shows the tiles the user chose and may see; the others are hidden.</summary>
        public void HideControls(bool animate)
        {
            foreach (var previewControl in _previewControls)
            {
                previewControl.Visible = previewControl.Visibility && previewControl.UserHasRights;
                previewControl.Enabled = true;
            }
        }

        /// <summary>Shows every tile the user may see, the hidden ones greyed, for editing.</summary>
        public void ShowAll()
        {
            foreach (var previewControl in _previewControls)
            {
                previewControl.Visible = previewControl.UserHasRights;
                ShowEditState(previewControl);
            }
        }

        /// <summary>The shown tiles as description/code items, for the jump-to list.</summary>
        public List<Item> GetVisibleControls()
        {
            return _previewControls.Where(p => p.Visibility && p.UserHasRights)
                .Select(p => new Item(p.Caption, p.Code)).OrderBy(i => i.Description).ToList();
        }

        public void RefreshAll(string defaultCode)
        {
            Globals.RefreshAll(Globals.DashboardManagers.Any(m => m.Code == defaultCode) ? defaultCode : string.Empty);
        }

        private ContextMenuStrip BuildEditMenu(BasePreviewControl previewControl)
        {
            var menu = new ContextMenuStrip();
            var showItem = new ToolStripMenuItem("Show this dashboard") { CheckOnClick = true, Checked = previewControl.Visibility };
            showItem.CheckedChanged += (s, e) => { previewControl.Visibility = showItem.Checked; ShowEditState(previewControl); };
            var defaultItem = new ToolStripMenuItem("Open first (default)") { Checked = previewControl.Default };
            defaultItem.Click += (s, e) =>
            {
                foreach (var other in _previewControls)
                    other.Default = other == previewControl;
                foreach (var other in _previewControls)
                    ShowEditState(other);
            };
            menu.Opening += (s, e) => { showItem.Checked = previewControl.Visibility; defaultItem.Checked = previewControl.Default; };
            menu.Items.Add(showItem);
            menu.Items.Add(defaultItem);
            return menu;
        }

        private void ShowEditState(BasePreviewControl previewControl)
        {
            previewControl.Enabled = true;
            previewControl.BorderStyle = previewControl.Default ? BorderStyle.Fixed3D : BorderStyle.None;
            previewControl.ForeColor = previewControl.Visibility ? Color.White : Color.DarkGray;
        }
    }
}
