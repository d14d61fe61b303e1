using System.Runtime.Serialization;

namespace Entities.Classes
{
    /// <summary>
    /// One group (record) of an AL3 transaction, as its raw text.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3Group
    {
        [DataMember]
        public string AL3 { get; set; }
    }
}
