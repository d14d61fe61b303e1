using System.Collections.Generic;
using System.Windows.Forms;
using Entities;
using SoldeLin.Tags.Forms;

namespace SoldeLin.Tags.Classes
{
    /// <summary>
    /// Picking the tags of a record from the tags of its section.
    /// </summary>
    public static class FormManager
    {
        /// <summary>
        /// Shows the section's tags with the record's checked; OK writes the choice back to tags.
        /// </summary>
        public static bool SelectTags(TrackableCollection<Tag> tags, List<Tag> availableTags)
        {
            using (var form = new TagEditForm())
            {
                form.SetTags(tags, availableTags);
                return form.ShowDialog(false) == DialogResult.OK;
            }
        }
    }
}
