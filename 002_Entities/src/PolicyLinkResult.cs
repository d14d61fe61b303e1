/*
 * Compares a policy's number, line and machine address with their AL3 counterparts and keeps one
 * flag per comparison.
 */
using System.Runtime.Serialization;

namespace Entities
{
    public class PolicyLinkResult
    {
        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string AL3PolicyNumber { get; set; }

        [DataMember]
        public string PolicyAL3Line { get; set; }

        [DataMember]
        public string AL3Line { get; set; }

        [DataMember]
        public string MachineAddress { get; set; }

        [DataMember]
        public string AL3MachineAddress { get; set; }

        /// <summary>
        /// Defaults to false until AllMatch runs or the setter is called.
        /// </summary>
        [DataMember]
        public bool PolicyMatched { get; set; }

        [DataMember]
        public bool LineMatched { get; set; }

        [DataMember]
        public bool CarrierMatched { get; set; }

        /// <summary>
        /// Recomputes all three flags on each call, overwriting earlier values. The comparison is
        /// ordinal string equality, so two nulls match, but null and empty do not. Case also
        /// counts: "A1" against "a1" sets PolicyMatched false, so the result is false.
        /// </summary>
        public bool AllMatch()
        {
            this.PolicyMatched = this.PolicyNumber == this.AL3PolicyNumber;
            this.LineMatched = this.PolicyAL3Line == this.AL3Line;
            this.CarrierMatched = this.MachineAddress == this.AL3MachineAddress;

            // The result combines the policy, line and carrier flags.
            return this.PolicyMatched && this.LineMatched && this.CarrierMatched;
        }
    }
}
