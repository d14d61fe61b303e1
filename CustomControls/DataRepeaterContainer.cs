/*
 * Builds one row control per object of DataSource and stacks the rows top to bottom inside a
 * scrolling area. DataSource's setter and RefreshFromDataSource clear the old rows and build new
 * ones through Items. Items.Add and Items.Remove call Attach and Detach, which wire a row's
 * events, place it and recolour every row. A row's Submit, Cancel and Selected events come back
 * through the private handlers, which raise the container's events or recolour.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CustomControls
{
    /// <summary>
    /// Shows one DataRepeaterItem (of ItemType) per object of the DataSource list, one under the
    /// other, in alternating colours. A row's Submit and Cancel raise OnItemSubmit and
    /// OnItemCancel with the row as sender.
    /// </summary>
    public partial class DataRepeaterContainer : XtraUserControl
    {
        private object _dataSource;

        public DataRepeaterContainer()
        {
            // Items holds this container so adding or removing a row also shows or removes its
            // control.
            Items = new DataRepeaterItemCollection(this);
            AutoScroll = true;
        }

        [Browsable(true)]
        public event EventHandler OnItemSubmit;

        [Browsable(true)]
        public event EventHandler OnItemCancel;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRepeaterItemCollection Items { get; private set; }

        /// <summary>The row control made for each object; must derive from DataRepeaterItem.</summary>
        [Browsable(false)]
        public Type ItemType { get; set; }

        /// <summary>Row height; 0 keeps the row control's own height.</summary>
        public int ItemHeight { get; set; }

        /// <summary>When set, the rows are ordered by this property of their objects.</summary>
        public string SequenceFieldName { get; set; }

        /// <summary>When set, rows keep their own colours instead of the even and odd ones.</summary>
        public bool OverrideItemColor { get; set; }

        public bool AllowItemSelection { get; set; }
        public Color ItemColorEven { get; set; } = Color.White;
        public Color ItemColorOdd { get; set; } = Color.White;
        public Color ItemTextColor { get; set; } = Color.Empty;
        public Color ItemTextColorSelected { get; set; } = Color.Empty;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // Each assignment rebuilds every row, even when the same object is assigned again.
                _dataSource = value;
                RefreshFromDataSource();
            }
        }

        /// <summary>Rebuilds the rows from the objects now in the DataSource list.</summary>
        public void RefreshFromDataSource()
        {
            SuspendLayout();
            // Removing a row through Items also disposes its control, so old rows cannot be
            // reused.
            foreach (DataRepeaterItem item in Items.ToList())
            {
                Items.Remove(item);
            }

            // With no ItemType the old rows are cleared and no new ones are made.
            if (ItemType != null)
            {
                IEnumerable<object> rows = DevExpress.XtraEditors.ListHelper.GetItems(_dataSource).ToList();
                if (!string.IsNullOrEmpty(SequenceFieldName))
                {
                    // The rows are sorted by the value of the SequenceFieldName property in each
                    // object before any row control is made.
                    rows = rows.OrderBy(r => DevExpress.XtraEditors.ListHelper.GetValue(r, SequenceFieldName)).ToList();
                }

                foreach (object row in rows)
                {
                    // ItemType needs a parameterless constructor; a type that is not a
                    // DataRepeaterItem makes the cast throw.
                    DataRepeaterItem item = (DataRepeaterItem)Activator.CreateInstance(ItemType);
                    item.DataSource = row;
                    Items.Add(item);
                }
            }

            ResumeLayout(true);
        }

        internal void Attach(DataRepeaterItem item)
        {
            // With DockStyle.Top, the control at the front is docked last, so bringing each new
            // row to the front puts it under the rows already added.
            item.Dock = DockStyle.Top;
            if (ItemHeight > 0)
            {
                item.Height = ItemHeight;
            }

            item.ItemSubmitted += Item_Submitted;
            item.ItemCancelled += Item_Cancelled;
            item.ItemSelected += Item_Selected;
            item.Click += Item_Click;
            Controls.Add(item);
            item.BringToFront();
            // Recolouring after each add keeps the even and odd colours in step with the rows'
            // positions.
            Recolor();
        }

        internal void Detach(DataRepeaterItem item)
        {
            // The handlers are removed before the control is disposed, so a disposed row raises
            // nothing into the container.
            item.ItemSubmitted -= Item_Submitted;
            item.ItemCancelled -= Item_Cancelled;
            item.ItemSelected -= Item_Selected;
            item.Click -= Item_Click;
            Controls.Remove(item);
            item.Dispose();
            Recolor();
        }

        private void Recolor()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                DataRepeaterItem item = Items[i];
                if (!OverrideItemColor)
                {
                    // Colours follow the row's place in Items: rows 0, 1, 2 get even, odd, even.
                    item.BackColor = i % 2 == 0 ? ItemColorEven : ItemColorOdd;
                }

                // A selected row takes ItemTextColorSelected when that is set, otherwise
                // ItemTextColor; if the chosen colour is empty, the labels keep their current
                // colour.
                Color text = item.IsSelected && !ItemTextColorSelected.IsEmpty ? ItemTextColorSelected : ItemTextColor;
                if (!OverrideItemColor && !text.IsEmpty)
                {
                    item.TextColor = text;
                }
            }
        }

        private void Item_Submitted(object sender, EventArgs e)
        {
            OnItemSubmit?.Invoke(sender, e);
        }

        private void Item_Cancelled(object sender, EventArgs e)
        {
            OnItemCancel?.Invoke(sender, e);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // Each row is told whether it is the one clicked; every ProcessSelected raises
            // ItemSelected, so Recolor runs once per row.
            if (AllowItemSelection)
            {
                foreach (DataRepeaterItem item in Items)
                {
                    item.ProcessSelected(item == sender);
                }
            }
        }

        private void Item_Selected(object sender, EventArgs e)
        {
            Recolor();
        }
    }

    /// <summary>The rows of a DataRepeaterContainer; removing a row takes it off the container.</summary>
    public class DataRepeaterItemCollection : IEnumerable<DataRepeaterItem>
    {
        private readonly List<DataRepeaterItem> _items = new List<DataRepeaterItem>();
        private readonly DataRepeaterContainer _owner;

        internal DataRepeaterItemCollection(DataRepeaterContainer owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public DataRepeaterItem this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(DataRepeaterItem item)
        {
            _items.Add(item);
            _owner.Attach(item);
        }

        public bool Remove(DataRepeaterItem item)
        {
            // A null row, or one this collection does not hold, returns false and leaves the
            // container untouched.
            if (item == null || !_items.Remove(item))
                return false;

            _owner.Detach(item);
            return true;
        }

        public IEnumerator<DataRepeaterItem> GetEnumerator()
        {
            // The enumerator walks a copy, so rows can be removed while a foreach over Items is
            // running.
            return _items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
