/*
 * A narrow vertical strip of add, delete, up and down buttons that only re-raises their clicks as
 * its own events for a grid control to handle. The up and down buttons start hidden and are shown
 * together through ShowSequenceButtons, while the other properties pass through to single buttons.
 */
using System;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// The buttons beside an add/delete grid: add, delete, and move the current row up or down.
    /// </summary>
    public class AddDeleteToolbarControl : FlowLayoutPanel
    {
        private readonly Button _addButton = new Button { Text = "Add", Width = 28, Height = 24 };
        private readonly Button _deleteButton = new Button { Text = "Del", Width = 28, Height = 24 };
        private readonly Button _upButton = new Button { Text = "▲", Width = 28, Height = 24, Visible = false };
        private readonly Button _downButton = new Button { Text = "▼", Width = 28, Height = 24, Visible = false };

        public AddDeleteToolbarControl()
        {
            FlowDirection = FlowDirection.TopDown;
            // 30 pixels fits the 28-wide buttons stacked top to bottom.
            Width = 30;
            Controls.AddRange(new Control[] { _addButton, _deleteButton, _upButton, _downButton });
            // Each click is raised with the toolbar as sender; with no handler attached the click
            // does nothing.
            _addButton.Click += (s, e) => AddClick?.Invoke(this, EventArgs.Empty);
            _deleteButton.Click += (s, e) => DeleteClick?.Invoke(this, EventArgs.Empty);
            _upButton.Click += (s, e) => UpClick?.Invoke(this, EventArgs.Empty);
            _downButton.Click += (s, e) => DownClick?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler AddClick;
        public event EventHandler DeleteClick;
        public event EventHandler UpClick;
        public event EventHandler DownClick;

        public bool EnableAddButton { get { return _addButton.Enabled; } set { _addButton.Enabled = value; } }
        public bool EnableDeleteButton { get { return _deleteButton.Enabled; } set { _deleteButton.Enabled = value; } }
        /// <summary>
        /// As with WinForms Visible, these getters read false while the toolbar itself is hidden.
        /// </summary>
        public bool ShowAddButton { get { return _addButton.Visible; } set { _addButton.Visible = value; } }
        public bool ShowDeleteButton { get { return _deleteButton.Visible; } set { _deleteButton.Visible = value; } }
        /// <summary>
        /// The getter reads only the up button, since the setter always sets both alike.
        /// </summary>
        public bool ShowSequenceButtons { get { return _upButton.Visible; } set { _upButton.Visible = _downButton.Visible = value; } }
    }
}
