using System.Collections.Generic;
using ReportEntities.Classes;

namespace Dashboards.Classes
{
    /// <summary>
    /// What a snapshot view (policies or customers) holds between fetching and showing: the
    /// containers of the chosen date and the carriers' shares.
    /// </summary>
    public class SnapshotContainer
    {
        public SnapshotPolicyContainer SnapshotPolicyContainer { get; set; }

        public SnapshotCustomerContainer SnapshotCustomerContainer { get; set; }

        public List<SnapshotCarrier> SnapshotCarriers { get; set; }
    }
}
