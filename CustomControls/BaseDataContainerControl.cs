using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A panel bound to one record: setting DataSource binds bindingSource (and so the editors
    /// bound to it) to the record and raises DataSourceAssigned.
    /// </summary>
    public partial class BaseDataContainerControl : BaseContainerControl
    {
        public BaseDataContainerControl()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        public event EventHandler DataSourceAssigned;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DataSource
        {
            get { return bindingSource.DataSource is Type ? null : bindingSource.DataSource; }
            set
            {
                bindingSource.DataSource = value;
                OnDataSourceAssigned(this, EventArgs.Empty);
            }
        }

        /// <summary>The control that gets the focus first (when the panel is entered from another).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control FirstToFocus { get; set; }

        protected virtual void OnDataSourceAssigned(object sender, EventArgs e)
        {
            DataSourceAssigned?.Invoke(sender, e);
        }

        /// <summary>Validates the editors, so that pending edits reach the record.</summary>
        public virtual bool ValidateData()
        {
            return ValidateChildren();
        }
    }
}
