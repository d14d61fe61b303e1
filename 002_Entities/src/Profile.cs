using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A user's rights profile.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Profile
    {
        [DataMember]
        public bool HasAgencyRecordRights { get; set; }
    }
}
