using System.Runtime.Serialization;

namespace Entities.Classes
{
    /// <summary>
    /// Where an element sits in an AL3 group and how its value is formatted.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3Element
    {
        [DataMember]
        public string Class { get; set; }

        /// <summary>The element's two-character number within its group ("04" of 5CVG04).</summary>
        [DataMember]
        public string Element { get; set; }

        [DataMember]
        public string DataType { get; set; }

        [DataMember]
        public int Start { get; set; }

        [DataMember]
        public int Length { get; set; }
    }
}
