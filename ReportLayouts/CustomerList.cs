/*
 * Ungrouped Customer List layout with columns EntityName, EntityType, City and State.
 */
using ReportLayouts.Templates;

namespace ReportLayouts
{
    public class CustomerList : ReportTemplate
    {
        public CustomerList() : base("Customer List", null, "EntityName", "EntityType", "City", "State")
        {
        }
    }
}
