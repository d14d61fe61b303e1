using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An AL3 transaction code (NBS, RWL, ...) and its description.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3TransactionCodes
    {
        [DataMember]
        public string AL3CodeValue { get; set; }

        [DataMember]
        public string AL3CodeDescription { get; set; }
    }
}
