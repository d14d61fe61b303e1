using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ReportEntities
{
    /// <summary>
    /// A list of UIDs chosen on a filter for a field (carrier or producer), applied to the datasets
    /// that take extra filters.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportExtraFilter
    {
        public ReportExtraFilter()
        {
            UidList = new List<Guid>();
        }

        public ReportExtraFilter(string field, List<Guid> uidList)
        {
            Field = field;
            UidList = uidList;
        }

        [DataMember]
        public string Field { get; set; }

        [DataMember]
        public List<Guid> UidList { get; set; }
    }
}
