using System.Runtime.Serialization;

namespace Entities.Risks
{
    /// <summary>
    /// A risk read with its vehicle and the vehicle's drivers, as the schedules open it for editing.
    /// </summary>
    [DataContract(IsReference = true)]
    public class VehicleRisk : Risk
    {
        /// <summary>The terms the risk is on (a risk row belongs to one term).</summary>
        public System.Collections.Generic.List<PolicyTermRisk> PolicyTermRisks
        {
            get
            {
                var terms = new System.Collections.Generic.List<PolicyTermRisk>();
                if (PolicyTermUID != null)
                {
                    terms.Add(new PolicyTermRisk { RiskUID = UID, PolicyTermUID = PolicyTermUID.Value });
                }
                return terms;
            }
        }
    }
}
