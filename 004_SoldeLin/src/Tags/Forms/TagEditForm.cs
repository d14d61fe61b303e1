/*
 * Edits a record's tag collection in place. SetTags lists the section's tags sorted by name and
 * checks the ones the record already has. On OK the collection is matched to the checked items by
 * UID: unchecked tags are removed and newly checked ones are added as copies. SetTags must run
 * before OK, because OK works on the collection SetTags stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomControls;
using Entities;

namespace SoldeLin.Tags.Forms
{
    /// <summary>
    /// A check list of the section's tags; on OK the record's tags become the checked ones.
    /// </summary>
    public partial class TagEditForm : FMCForm
    {
        /// <summary>
        /// This is the caller's own collection and OK changes it directly. Cancel leaves it
        /// untouched.
        /// </summary>
        private TrackableCollection<Tag> _tags;

        public TagEditForm()
        {
            InitializeComponent();
        }

        public void SetTags(TrackableCollection<Tag> tags, List<Tag> availableTags)
        {
            _tags = tags;
            tagsCheckedListBox.DisplayMember = "DisplayName";
            tagsCheckedListBox.Items.Clear();
            foreach (Tag tag in availableTags.OrderBy(t => t.DisplayName))
            {
                // Tags are matched by UID, so a record tag shows as checked even when it is a
                // different object from the available one.
                tagsCheckedListBox.Items.Add(tag, tags.Any(r => r.UID == tag.UID));
            }
        }

        private void okCancelControl1_OkClick(object sender, EventArgs e)
        {
            List<Tag> chosen = tagsCheckedListBox.CheckedItems.Cast<Tag>().ToList();

            // ToList takes a snapshot of the tags to remove, so the collection is not changed
            // while it is being enumerated.
            foreach (Tag tag in _tags.Where(t => chosen.All(c => c.UID != t.UID)).ToList())
            {
                _tags.Remove(tag);
            }
            // Tags the record already has are skipped, so its existing entries are kept as they
            // are.
            foreach (Tag tag in chosen.Where(c => _tags.All(t => t.UID != c.UID)))
            {
                // A new entry copies only UID and DisplayName from the available tag.
                _tags.Add(new Tag { UID = tag.UID, DisplayName = tag.DisplayName });
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void okCancelControl1_CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
