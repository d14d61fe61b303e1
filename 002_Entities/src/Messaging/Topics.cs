namespace Entities.Messaging.Constants
{
    /// <summary>
    /// Members take their implicit values in declaration order, so inserting or reordering them
    /// changes the number behind every later topic.
    /// </summary>
    public enum Topics
    {
        Main,
        Clients,
        Notes,
        Policies,
        Scheduler,
        Tasks,
        Files,
        IM,
        Kill,
        CallCenter,
        Invoices,
        Receipts,
        Alerts,
        XDates,
        Activities,
        Customers,
        Claims,
        Memos,
        Downloads,
        Templates,
        /// <summary>
        /// Kept last so adding a topic before it leaves the earlier values in place.
        /// </summary>
        NoTopic,

        // The names the switchboard and UpdateManager use for the same topics.
        Note = Notes,
        Policy = Policies,
        Appointments = Scheduler,
        Task = Tasks,
        InstantMessage = IM,
        KillIms = Kill,
        Invoice = Invoices,
        Receipt = Receipts,
        Alert = Alerts,
        XDate = XDates,
        Activity = Activities,
        Customer = Customers,
        Claim = Claims,
        /// <summary>
        /// AL3 transactions: the agency's downloads.
        /// </summary>
        Agency = Downloads,
        Template = Templates,
        /// <summary>
        /// A section code with no topic of its own.
        /// </summary>
        Generic = NoTopic
    };
}
