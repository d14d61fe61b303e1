using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// An edition of an ACORD form.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AcordEdition
    {
        [DataMember]
        public string Description { get; set; }

        /// <summary>The form's number and name ("25", "129ADD"), its edition date and state ("*" for all).</summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public System.DateTime Edition { get; set; }

        [DataMember]
        public string State { get; set; }

        /// <summary>The number whose setup the form follows (25 for "25", 129 for a 129 schedule).</summary>
        [DataMember]
        public int SetupFormNumber { get; set; }

        /// <summary>The edition's PDF.</summary>
        [DataMember]
        public byte[] Form { get; set; }

        [DataMember]
        public AcordFormSetup AcordFormSetup { get; set; }
    }
}
