namespace SoldeLin.ProspectImporter.Classes
{
    /// <summary>
    /// The address columns of an imported row. The address becomes the contact's mailing address and,
    /// when SameAsMailing, its location too; each field is trimmed and cut to its length limit.
    /// </summary>
    public class ImportAddressBlock : BaseBlock
    {
        public string AddressType { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string County { get; set; }
        public bool SameAsMailing { get; set; }

        public void CreateAddressForContact(Entities.Contact contact)
        {
            contact.BillingStreet1 = ProcessStringWithLimitedLength(Street1, 100);
            contact.BillingStreet2 = ProcessStringWithLimitedLength(Street2, 100);
            contact.BillingCity = ToTitleCase(ProcessStringWithLimitedLength(City, 50));
            contact.BillingState = ProcessStringWithLimitedLength(State, 2)?.ToUpper();
            contact.BillingZip = ProcessStringWithLimitedLength(Zip, 10);

            if (SameAsMailing)
            {
                contact.LocationStreet1 = contact.BillingStreet1;
                contact.LocationStreet2 = contact.BillingStreet2;
                contact.LocationCity = contact.BillingCity;
                contact.LocationState = contact.BillingState;
                contact.LocationZip = contact.BillingZip;
            }
        }
    }
}
