namespace Entities.Messaging
{
    public static class Constants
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
            NoTopic
        };
    }
}
