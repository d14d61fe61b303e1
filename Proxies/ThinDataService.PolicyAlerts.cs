/*
 * Declares creating and reading alerts by identifier and alert type, and saving them singly or in
 * batches. It also declares turning header views back into headers and marking views as read.
 */
using System;
using System.Collections.Generic;
using Entities.PolicyAlerts;

namespace Proxies.ThinDataServiceProxy
{
    /// <summary>
    /// The calls of the downloaded alerts (activity notes and claims).
    /// </summary>
    public partial interface IThinDataService
    {
        AlertHeader CreateAlert(string alertType);
        AlertHeader GetAlert(Guid uid, string alertType);
        void SaveAlert(AlertHeader header);
        /// <summary>
        /// The batch save returns a string, unlike the single save.
        /// </summary>
        string SaveAlerts(List<AlertHeader> alertList);
        AlertsView GetAlertsView(Guid uid);
        AlertHeadersView GetAlertHeadersView(Guid uid);
        List<AlertHeader> GetHeadersFromView(List<AlertHeadersView> viewList);
        void MarkAlertsAsRead(List<AlertHeadersView> viewList);
        /// <summary>
        /// Links an alert to a file header identifier.
        /// </summary>
        void SaveAlertFileHeaderUid(Guid uid, Guid fileHeaderUID);
    }
}
