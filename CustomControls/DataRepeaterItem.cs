using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// One row of a DataRepeaterContainer, bound to one object of the container's list. Submit
    /// and Cancel hand the row to the container's OnItemSubmit and OnItemCancel.
    /// </summary>
    public partial class DataRepeaterItem : BaseDataContainerControl
    {
        private Color _color = Color.Empty;
        private Color _textColor = Color.Empty;

        public DataRepeaterItem()
        {
            InitializeComponent();

            // The row shows a change its record raises: Mono's CurrencyManager hands an item change
            // on to no binding, a reset it does.
            bindingSource.ListChanged += (s, e) =>
            {
                if (e.ListChangedType == ListChangedType.ItemChanged)
                    bindingSource.ResetBindings(false);
            };
        }

        internal event EventHandler ItemSubmitted;
        internal event EventHandler ItemCancelled;
        internal event EventHandler ItemSelected;

        /// <summary>The row's background colour.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                if (!value.IsEmpty)
                {
                    BackColor = value;
                }
            }
        }

        /// <summary>The colour of the row's labels.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                _textColor = value;
                if (value.IsEmpty)
                    return;

                foreach (Control control in Controls)
                {
                    if (control is Label)
                    {
                        control.ForeColor = value;
                    }
                }
            }
        }

        [Browsable(false)]
        public bool IsSelected { get; private set; }

        /// <summary>Marks the row chosen (or not), so the container can show it.</summary>
        public void ProcessSelected(bool selected)
        {
            IsSelected = selected;
            ItemSelected?.Invoke(this, EventArgs.Empty);
        }

        public void Submit()
        {
            ItemSubmitted?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            ItemCancelled?.Invoke(this, EventArgs.Empty);
        }
    }
}
