/*
 * Holds twelve string labels, Field1Name to Field12Name, as a data contract with reference
 * tracking. It has no logic, so a missing name is simply carried as null.
 */
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// The names the agency gives to the twelve additional fields of a record.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AdditionalFieldNames
    {
        /// <summary>
        /// Every name is a plain auto-property. Setting one raises no change event, and any of them
        /// may be null or empty.
        /// </summary>
        [DataMember]
        public string Field1Name { get; set; }

        [DataMember]
        public string Field2Name { get; set; }

        [DataMember]
        public string Field3Name { get; set; }

        [DataMember]
        public string Field4Name { get; set; }

        [DataMember]
        public string Field5Name { get; set; }

        [DataMember]
        public string Field6Name { get; set; }

        [DataMember]
        public string Field7Name { get; set; }

        [DataMember]
        public string Field8Name { get; set; }

        [DataMember]
        public string Field9Name { get; set; }

        [DataMember]
        public string Field10Name { get; set; }

        [DataMember]
        public string Field11Name { get; set; }

        [DataMember]
        public string Field12Name { get; set; }
    }
}
