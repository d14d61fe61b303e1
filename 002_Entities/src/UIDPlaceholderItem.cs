/*
 * Pairs a Guid identifier with a display name for one item.
 */
using System;

namespace Entities
{
    public class UIDPlaceholderItem
    {
        public Guid UID { get; set; }
        public string DisplayName { get; set; }
    }
}
