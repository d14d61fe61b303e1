using System.Runtime.Serialization;

namespace Common
{
    /// <summary>
    /// A dashboard's filter as the reporting service takes it and a user's saved dashboard keeps it:
    /// the filter's name and its value.
    /// </summary>
    [DataContract]
    public class DashboardFilter
    {
        [DataMember]
        public string FilterName { get; set; }

        [DataMember]
        public object FilterValue { get; set; }
    }
}
