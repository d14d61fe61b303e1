using Entities.Policies;

namespace Dashboards.Controls.Shared
{
    /// <summary>
    /// The latest term of each policy, as the policy tiles list them.
    /// </summary>
    public class LatestPolicyGridControl : PolicyGridControl<LatestPoliciesView>
    {
        public LatestPolicyGridControl() : base(p => p.CustomerUID, p => p.UID, "LineName", "CSR", "CSR", "Producer")
        {
        }
    }
}
