/*
 * String status codes for alerts: pinned, read and unread.
 */
namespace SoldeLin.PolicyAlerts.Classes
{
    public static class AlertStatusType
    {
        public const string Pin = "PIN";
        public const string Read = "READ";
        public const string Unread = "UNRD";
    }
}
