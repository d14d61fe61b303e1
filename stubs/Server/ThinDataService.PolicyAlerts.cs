// Stand-in for the missing server: the downloaded alerts (activity notes and claims) and their files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Entities;
using Entities.PolicyAlerts;

namespace Server
{
    public partial class ThinDataService
    {
        public AlertHeader CreateAlert(string alertType)
        {
            var header = new AlertHeader { UID = Guid.NewGuid(), AlertType = alertType, Status = "UNRD", ImportStamp = DateTime.Now };
            if (alertType == "CLAIM")
                header.ClaimTransaction = new ClaimTransaction { AlertHeaderUID = header.UID };
            else
                header.ActivityNoteTransaction = new ActivityNoteTransaction { AlertHeaderUID = header.UID };
            return header.MarkAsAdded();
        }

        /// <summary>
        /// The alert with its claim transaction (CLAIM) or activity note (any other type), unchanged.
        /// </summary>
        public AlertHeader GetAlert(Guid uid, string alertType)
        {
            AlertHeader header = Db.QueryOne<AlertHeader>("SELECT * FROM AlertHeader WHERE UID = @p0", uid);
            if (header == null)
                return null;
            if ((alertType ?? header.AlertType) == "CLAIM")
                header.ClaimTransaction = Db.QueryOne<ClaimTransaction>("SELECT * FROM ClaimTransaction WHERE AlertHeaderUID = @p0", uid);
            else
                header.ActivityNoteTransaction = Db.QueryOne<ActivityNoteTransaction>("SELECT * FROM ActivityNoteTransaction WHERE AlertHeaderUID = @p0", uid);
            header.AcceptChanges();
            header.ClaimTransaction?.AcceptChanges();
            return header;
        }

        /// <summary>
        /// Writes the alert and its transaction; an attachment of an alert matched to a policy goes once into the file center of the policy's customer.
        /// </summary>
        public void SaveAlert(AlertHeader header)
        {
            Db.Save("AlertHeader", header);
            if (header.ClaimTransaction != null)
            {
                header.ClaimTransaction.AlertHeaderUID = header.UID;
                Db.Save("ClaimTransaction", header.ClaimTransaction);
            }
            ActivityNoteTransaction note = header.ActivityNoteTransaction;
            if (note == null)
                return;
            note.AlertHeaderUID = header.UID;
            Db.Save("ActivityNoteTransaction", note);
            object customerUID = header.PolicyUID.HasValue ? Db.Scalar("SELECT EntityUID FROM Policy WHERE UID = @p0", header.PolicyUID) : null;
            if (note.AttachmentData == null || customerUID == null || Db.Scalar("SELECT FileHeaderUID FROM AlertFile WHERE AlertHeaderUID = @p0", header.UID) != null)
                return;
            Guid fileUID = Guid.NewGuid();
            Db.Execute("INSERT INTO FileHeader (UID, EntityUID, PolicyUID, Description, FileName, FileType, FileSize, FileData, EntryStamp, EntryUserUID) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", fileUID, Guid.Parse(customerUID.ToString()), header.PolicyUID,
                string.IsNullOrEmpty(note.AttachmentDescription) ? note.AttachmentName : note.AttachmentDescription, note.AttachmentName,
                Path.GetExtension(note.AttachmentName ?? string.Empty).TrimStart('.'), note.AttachmentData.Length, note.AttachmentData, DateTime.Now, header.UserUID);
            SaveAlertFileHeaderUid(header.UID, fileUID);
        }

        /// <summary>
        /// An empty result means every alert was saved; otherwise the result tells what failed.
        /// </summary>
        public string SaveAlerts(List<AlertHeader> alertList)
        {
            try
            {
                alertList.ForEach(SaveAlert);
                return string.Empty;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public AlertsView GetAlertsView(Guid uid) => Db.QueryOne<AlertsView>("SELECT * FROM AlertsView WHERE UID = @p0", uid);

        public AlertHeadersView GetAlertHeadersView(Guid uid) => Db.QueryOne<AlertHeadersView>("SELECT * FROM AlertHeadersView WHERE UID = @p0", uid);

        public List<AlertHeader> GetHeadersFromView(List<AlertHeadersView> viewList) =>
            (viewList ?? new List<AlertHeadersView>()).Select(v => GetAlert(v.UID, v.AlertTypeCode)).Where(h => h != null).ToList();

        /// <summary>
        /// Unread alerts of the list become read; pinned ones stay pinned.
        /// </summary>
        public void MarkAlertsAsRead(List<AlertHeadersView> viewList) =>
            (viewList ?? new List<AlertHeadersView>()).ForEach(v => Db.Execute("UPDATE AlertHeader SET Status = 'READ' WHERE UID = @p0 AND Status = 'UNRD'", v.UID));

        public void SaveAlertFileHeaderUid(Guid uid, Guid fileHeaderUID) =>
            Db.Execute("INSERT OR REPLACE INTO AlertFile (AlertHeaderUID, FileHeaderUID) VALUES (@p0, @p1)", uid, fileHeaderUID);
    }

    public partial class ReportingService
    {
        /// <summary>
        /// The alerts, read ones only when asked; an "Agency" filter with a value keeps the alerts of that agency's customers and the unassigned ones.
        /// </summary>
        public List<AlertHeadersView> GetAlertHeadersViews(bool includeRead, List<Common.DashboardFilter> filters)
        {
            object agency = filters?.FirstOrDefault(f => f.FilterName == "Agency" && f.FilterValue != null)?.FilterValue;
            return Db.Query<AlertHeadersView>("SELECT * FROM AlertHeadersView WHERE (@p0 = 1 OR StatusCode <> 'READ') AND (@p1 IS NULL OR AgencyUID IS NULL OR AgencyUID = @p1) " +
                "ORDER BY ImportStamp DESC", includeRead, agency == null ? null : agency.ToString().ToLowerInvariant());
        }
    }
}
