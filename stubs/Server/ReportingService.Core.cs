// Stand-in for the missing server: the snapshot refreshes that UpdateManager asks for.
namespace Server
{
    /// <summary>
    /// The dashboards' snapshots are SQL views over the tables here, always current: populating
    /// one has nothing left to do.
    /// </summary>
    public partial class ReportingService
    {
        public void PopulateSnapshotCustomers()
        {
        }

        public void PopulateSnapshotDownloads()
        {
        }

        public void PopulateSnapshotPolicies()
        {
        }

        public void PopulateSnapshotCarriers()
        {
        }

        public void PopulateActivities()
        {
        }
    }
}
