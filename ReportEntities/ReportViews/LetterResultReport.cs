using System;
using System.Runtime.Serialization;
using Entities;

namespace ReportEntities.ReportViews
{
    /// <summary>
    /// A report row merged into a letter: its primary contact's extended letter fields and the
    /// signing user's and agency's letter fields.
    /// </summary>
    [DataContract]
    public class LetterResultReport : PrimaryContactFields
    {
        [DataMember]
        public DateTime? DOB { get; set; }

        [DataMember]
        public string CustomerCSRName { get; set; }

        [DataMember]
        public string CustomerProducerName { get; set; }

        [DataMember]
        public string AgencyName { get; set; }

        [DataMember]
        public string UserDisplayName { get; set; }

        [DataMember]
        public string UserReturnEmail { get; set; }

        [DataMember]
        public string UserSalutation { get; set; }

        [DataMember]
        public byte[] UserSignature { get; set; }

        [DataMember]
        public DateTime CurrentDate { get; set; }

        /// <summary>
        /// Takes the signing user's name, return address and signature, today's date and the
        /// agency's name.
        /// </summary>
        public void SetUpLetterInfo(User user, AgenciesView agency)
        {
            UserDisplayName = user?.DisplayName;
            UserSalutation = user?.DisplayName;
            UserReturnEmail = user?.ReturnEmail;
            UserSignature = user?.Signature;
            CurrentDate = DateTime.Today;
            AgencyName = agency?.DisplayName;
        }
    }
}
