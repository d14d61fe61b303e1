using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Entities;

namespace SoldeLin.AcordForms.Controls
{
    /// <summary>
    /// The certificate holders of a form: picking one shows the form as that holder gets it
    /// ("&lt;Base Form&gt;" is the form with no holder); Add and Edit open the holder window.
    /// </summary>
    public class HolderToolbarControl : XtraUserControl
    {
        private readonly ComboBox _holders = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayName", Width = 360, Left = 60, Top = 4 };
        private bool _selecting;

        public HolderToolbarControl()
        {
            Height = 30;
            Controls.Add(new Label { Text = "Holder", AutoSize = true, Left = 6, Top = 8 });
            Controls.Add(_holders);
            Button add = new Button { Text = "Add Holder", Left = 430, Top = 3, Width = 90 };
            Button edit = new Button { Text = "Edit Holder", Left = 525, Top = 3, Width = 90 };
            add.Click += (s, e) => AddHolder?.Invoke(this, EventArgs.Empty);
            edit.Click += (s, e) => EditHolder?.Invoke(this, EventArgs.Empty);
            Controls.Add(add);
            Controls.Add(edit);
            _holders.SelectedIndexChanged += (s, e) =>
            {
                if (!_selecting)
                {
                    RaiseSelected();
                }
            };
        }

        /// <summary>Raised with the holder shown before and the one picked.</summary>
        public event Action<Holder, Holder> HolderSelected;
        public event EventHandler AddHolder;
        public event EventHandler EditHolder;

        public Holder PreviousHolder { get; set; }

        public Holder SelectedHolder
        {
            get { return _holders.SelectedItem as Holder; }
        }

        public IEnumerable<Holder> DataSource
        {
            set
            {
                Holder selected = SelectedHolder;
                _selecting = true;
                _holders.Items.Clear();
                _holders.Items.AddRange(value.Cast<object>().ToArray());
                if (selected != null && _holders.Items.Contains(selected))
                {
                    _holders.SelectedItem = selected;
                }
                _selecting = false;
            }
        }

        /// <summary>Shows the holder (even when it is the one shown already).</summary>
        public void SelectHolder(Holder holder)
        {
            if (holder == null)
            {
                return;
            }
            _selecting = true;
            if (!_holders.Items.Contains(holder))
            {
                _holders.Items.Add(holder);
            }
            _holders.SelectedItem = holder;
            _selecting = false;
            RaiseSelected();
        }

        /// <summary>Goes back to the form with no holder.</summary>
        public void SetBaseHolder()
        {
            SelectHolder(_holders.Items.OfType<Holder>().FirstOrDefault(h => h.UID == Guid.Empty));
        }

        private void RaiseSelected()
        {
            Holder previous = PreviousHolder;
            PreviousHolder = SelectedHolder;
            HolderSelected?.Invoke(previous, SelectedHolder);
        }
    }
}
