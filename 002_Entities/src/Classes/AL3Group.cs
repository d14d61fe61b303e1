using System.Runtime.Serialization;

namespace Entities.Classes
{
    /// <summary>
    /// One group (record) of an AL3 transaction, as its raw text.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3Group
    {
        /// <summary>The group's four-character code ("5CVG", "6CUE"...).</summary>
        [DataMember]
        public string AL3GroupCode { get; set; }

        [DataMember]
        public string AL3 { get; set; }
    }
}
