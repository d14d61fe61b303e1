using System;
using System.Runtime.Serialization;

namespace ReportEntities
{
    /// <summary>
    /// A named value of a report's SQL (@Name in the text); saved with the report piece, so it is
    /// serializable.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ParameterItem
    {
        public ParameterItem()
        {
        }

        public ParameterItem(string name, object value)
        {
            Name = name;
            Value = value;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public object Value { get; set; }
    }
}
