using System;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// Base of the desktop panels of the main window: a tool bar at the top, a status bar at the
    /// bottom showing the UID of the record the panel shows.
    /// </summary>
    public partial class BaseDesktopControl : BaseContainerControl
    {
        private Guid _uid;

        public BaseDesktopControl()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid UID
        {
            get { return _uid; }
            set
            {
                _uid = value;
                uidStaticItem.Caption = value == Guid.Empty ? string.Empty : value.ToString();
            }
        }

        /// <summary>The record (customer, agency record...) the panel belongs to.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid ParentUID { get; set; }
    }
}
