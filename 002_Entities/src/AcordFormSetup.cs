using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// How an ACORD form number is filled: whether it takes holders, several policies (and the
    /// field prefix of each policy slot) and a vehicle picker.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AcordFormSetup
    {
        [DataMember] public int FormNumber { get; set; }
        [DataMember] public bool HasHolders { get; set; }
        [DataMember] public bool HasMultiplePolicies { get; set; }
        [DataMember] public bool ShowVehicleSelection { get; set; }
        [DataMember] public string SlotAFormField { get; set; }
        [DataMember] public string SlotBFormField { get; set; }
        [DataMember] public string SlotCFormField { get; set; }
        [DataMember] public string SlotDFormField { get; set; }
        [DataMember] public string SlotEFormField { get; set; }
        [DataMember] public string SlotFFormField { get; set; }
    }
}
