namespace Proxies.ReportingServiceProxy
{
    /// <summary>
    /// The snapshot refreshes UpdateManager asks for.
    /// </summary>
    public partial interface IReportingService
    {
        void PopulateSnapshotCustomers();
        void PopulateSnapshotDownloads();
        void PopulateSnapshotPolicies();
        void PopulateSnapshotCarriers();
        void PopulateActivities();
    }
}
