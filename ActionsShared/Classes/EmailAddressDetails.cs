namespace ActionsShared.Classes
{
    /// <summary>
    /// One recipient line of a template: the customer's own (primary) e-mail, or a given address.
    /// </summary>
    public class EmailAddressDetails
    {
        public bool CustomerEmail { get; set; }

        public string SpecificEmail { get; set; }
    }
}
