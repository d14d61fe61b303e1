namespace ActionsShared.Classes
{
    /// <summary>
    /// The e-mail part of an action or note template: who it goes to and how it is sent.
    /// </summary>
    public class EmailDetails
    {
        public EmailAddressDetails ToAddress { get; set; } = new EmailAddressDetails();

        public EmailAddressDetails CcAddress { get; set; } = new EmailAddressDetails();

        /// <summary>
        /// The users the e-mail is sent for (see CommonMethods.GetUserUIDs).
        /// </summary>
        public string UserDetails { get; set; }

        public bool DeliveryReceipt { get; set; }

        public bool ReadReceipt { get; set; }

        public bool HighPriority { get; set; }
    }
}
