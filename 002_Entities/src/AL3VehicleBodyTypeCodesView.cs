using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 vehicle body type codes view; AL3ReferenceID tells the code list (BODCD, CBDCD), and the vehicle
    /// windows list AL3CodeDescription and keep AL3CodeValue.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3VehicleBodyTypeCodesView
    {
        [DataMember]
        public string AL3ReferenceID { get; set; }

        [DataMember]
        public string AL3CodeValue { get; set; }

        [DataMember]
        public string AL3CodeDescription { get; set; }
    }
}
