using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A user's favourite report as its tile shows it: the report, its category and the tile's place.
    /// </summary>
    [DataContract]
    public class ReportFavoritesView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public Guid ReportUID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public Guid? CategoryUID { get; set; }

        [DataMember]
        public int Sequence { get; set; }
    }
}
