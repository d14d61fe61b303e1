using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 vehicle body type codes view; AL3ReferenceID tells the code list (BODCD, CBDCD).
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3VehicleBodyTypeCodesView
    {
        [DataMember]
        public string AL3ReferenceID { get; set; }
    }
}
