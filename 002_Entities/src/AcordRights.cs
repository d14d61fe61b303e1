using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// What a user with ACORD rights may do with ACORD forms.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AcordRights
    {
        [DataMember]
        public bool AllowView { get; set; }
    }
}
