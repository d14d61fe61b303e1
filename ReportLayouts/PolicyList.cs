/*
 * Ungrouped policy list: EntityName, PolicyNumber, EffectiveDate and ExpirationDate, dates printed
 * without time.
 */
using ReportLayouts.Templates;

namespace ReportLayouts
{
    public class PolicyList : ReportTemplate
    {
        public PolicyList() : base("Policy List", null, "EntityName", "PolicyNumber", "EffectiveDate", "ExpirationDate")
        {
        }
    }
}
