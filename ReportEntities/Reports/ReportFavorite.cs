using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A report a user keeps among their favourites.
    /// </summary>
    [DataContract]
    public class ReportFavorite
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public Guid ReportUID { get; set; }
    }
}
