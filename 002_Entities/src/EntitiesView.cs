using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An entity (customer, prospect or agency record) as the search lists it.
    /// </summary>
    [DataContract]
    public class EntitiesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string EntityType { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
