using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A category of notes and activities, as listed in pickers.
    /// </summary>
    [DataContract]
    public class CategoriesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool Active { get; set; }
    }
}
