using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The code a carrier gives an agency (its producer number with that carrier).
    /// </summary>
    [DataContract(IsReference = true)]
    public class AgencyCode
    {
        [DataMember] public Guid AgencyUID { get; set; }
        [DataMember] public Guid CarrierUID { get; set; }
        [DataMember] public string Code { get; set; }
    }
}
