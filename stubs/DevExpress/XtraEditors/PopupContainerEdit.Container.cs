// Stand-in for DevExpress: the popup container edit drops down its popup container control; the closed event carries how it closed.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }

        public PopupCloseMode CloseMode { get; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public class PopupContainerProperties
    {
        public ResizeMode PopupResizeMode { get; set; }
        public int PopupFormWidth { get; set; }
    }

    /// <summary>The panel a popup container edit drops down.</summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerProperties PopupContainerProperties { get; } = new PopupContainerProperties();

        public void BeginInit() { }

        public void EndInit() { }
    }

    public partial class PopupContainerEdit
    {
        private ToolStripDropDown _container;

        public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit()) { }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        /// <summary>Raised when the popup closes.</summary>
        public new event ClosedEventHandler Closed;

        protected override Control CreateEditor()
        {
            TextBox box = new TextBox { ReadOnly = true, BackColor = SystemColors.Window, Cursor = Cursors.Hand };
            box.Click += (s, e) => { if (IsPopupOpen) ClosePopup(); else ShowPopup(); };
            return box;
        }

        public override bool IsPopupOpen { get { return _container != null && _container.Visible; } }

        public override void ShowPopup()
        {
            PopupContainerControl control = Properties.PopupControl;
            if (control == null || Properties.ReadOnly)
                return;
            if (_container == null)
            {
                _container = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = false };
                // This stub reports every close as PopupCloseMode.Normal. DevExpress reports how
                // the popup closed, such as Cancel when it is dismissed with Escape.
                _container.Closed += (s, e) => Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
            }
            control.Visible = true;
            control.Width = Math.Max(control.PopupContainerProperties.PopupFormWidth, Width);
            _container.Items.Clear();
            _container.Items.Add(new ToolStripControlHost(control) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = control.Size });
            _container.Size = control.Size;
            RaisePopup();
            _container.Show(this, new Point(0, Height));
        }

        public override void ClosePopup()
        {
            _container?.Close();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPopupContainerEdit
    {
        public PopupContainerControl PopupControl { get; set; }
    }
}
