using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A download line-of-business code and its description.
    /// </summary>
    [DataContract]
    public class AL3LOBCodesView
    {
        [DataMember]
        public string AL3Code { get; set; }

        [DataMember]
        public string AL3CodeDescription { get; set; }
    }
}
