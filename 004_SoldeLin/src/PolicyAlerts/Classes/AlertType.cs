/*
 * String codes for alert kinds: activity note, claim and premium change.
 */
namespace SoldeLin.PolicyAlerts.Classes
{
    public static class AlertType
    {
        public const string ActivityNote = "ACTNT";
        public const string Claim = "CLAIM";
        public const string PremiumChange = "PRMCH";
    }
}
