/*
 * Creates the policy alert data context from the IMSEntities connection string, with its model
 * name swapped.
 */
using System.Configuration;
using System.Diagnostics.CodeAnalysis;

namespace Entities.PolicyAlerts
{
    public class PolicyAlertContext : PolicyAlertEntities
    {
        /// <summary>
        /// Every occurrence of IMSModel in the string is replaced, and a missing IMSEntities entry
        /// makes this throw.
        /// </summary>
        public PolicyAlertContext() : base(ConfigurationManager.ConnectionStrings["IMSEntities"].ConnectionString.Replace("IMSModel", "PolicyAlerts.PolicyAlertModel"))
        { }
    }
}
