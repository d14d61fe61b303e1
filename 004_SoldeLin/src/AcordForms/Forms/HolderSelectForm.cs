using System.Collections.Generic;
using System.Linq;
using CustomControls;
using Entities;

namespace SoldeLin.AcordForms.Forms
{
    /// <summary>
    /// Picks the holders a form is printed or exported for; each picked holder gets its own copy.
    /// </summary>
    public partial class HolderSelectForm : FMCForm
    {
        public HolderSelectForm()
        {
            InitializeComponent();
        }

        public void FillHolders(IEnumerable<Holder> holders)
        {
            holdersListBox.Items.Clear();
            foreach (Holder holder in holders)
            {
                holdersListBox.Items.Add(holder, holder.UID != System.Guid.Empty);
            }
        }

        public List<Holder> GetSelected()
        {
            return holdersListBox.CheckedItems.Cast<Holder>().ToList();
        }
    }
}
