/*
 * Synchronizes one user's scheduler appointments with Outlook on the current machine, through a
 * DevExpress SchedulerStorage bound to lists of entity appointments and users. PerformSync picks
 * the sync setting whose computer name matches this machine and only then proceeds. When the
 * setting includes appointments, it loads the entities referenced by that setting's sync keys,
 * exports, imports and calls the refresh callback. It then stamps and saves LastSyncRan and
 * broadcasts an "APPT" message. The Synchronizing handlers cancel items by the 60-day window and
 * by comparing modification times, while the Synchronized handlers write Outlook IDs onto sync
 * keys and queue touched entities in _appointmentsToUpdate, one per UID.
 */
#region Namespaces

using DevExpress.Utils.Serializing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Outlook;
using DevExpress.XtraScheduler.Outlook.Interop;
using DevExpress.XtraScheduler.Xml;
using Entities;
using Entities.Appointments;
using SoldeLin.Core.Shared;
using Proxies;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Appointment = Entities.Appointments.Appointment;

#endregion

namespace SoldeLin.Appointments.Classes
{
    public partial class OutlookSyncProcessor
    {
        #region Fields

        /// <summary>
        /// Storage that entity records are bound to through the mappings made in SetUpStorage; the
        /// handlers resolve scheduler items back to entities through it.
        /// </summary>
        public SchedulerStorage StorageControl { get; set; }
        /// <summary>
        /// Entities waiting to be saved; AddAppointmentToBeUpdated keeps at most one entry per UID,
        /// and UpdateAppointments sends each entry to the data service.
        /// </summary>
        private List<Appointment> _appointmentsToUpdate = new List<Appointment>();
        /// <summary>
        /// Appointments loaded from the sync keys; this same list becomes the binding source's
        /// data, and the recurrence-chain and user-key lookups scan it.
        /// </summary>
        private List<Appointment> _appointments = new List<Appointment>();
        /// <summary>
        /// Sync keys fetched at load time; the export Create check matches a new Outlook item's
        /// EntryID against them.
        /// </summary>
        private List<OutlookSyncItem> _originalSyncList = new List<OutlookSyncItem>();
        /// <summary>
        /// Pairs of old and new recurrence ids; ModifyRecurrences rewrites unchanged appointments'
        /// recurrence XML with each pair.
        /// </summary>
        private Dictionary<Guid, Guid> _recurrenceIdChanges = new Dictionary<Guid, Guid>();
        /// <summary>
        /// Set by the import Synchronizing handler: true only after a Create that was not
        /// cancelled, false after Replace or Delete.
        /// </summary>
        private bool _isDelete;
        /// <summary>
        /// Cut-off for non-recurring items, 60 days before construction: an item starting 90 days
        /// earlier is filtered out, one starting 30 days earlier is kept.
        /// </summary>
        private DateTime _rangeDate;

        #endregion

        #region Member Variables

        /// <summary>
        /// Setting for this user on this machine; null when none matches, and PerformSync then does
        /// nothing.
        /// </summary>
        private OutlookSyncSetting _outlookSetting;

        #endregion

        #region Properties

        private BindingSource _usersBindingSource = new BindingSource();

        /// <summary>
        /// User whose settings, keys, resource XML and saves this instance works with; it must be
        /// set before PerformSync because the settings lookup uses it.
        /// </summary>
        public Guid UserUID { get; set; }
        /// <summary>
        /// Static, so one lookup result is shared by every instance for the life of the process.
        /// </summary>
        private static string[] _outlookCalendarPaths;

        /// <summary>
        /// Appointment source of the storage; a non-null DataSource also serves as the marker that
        /// data has already been loaded.
        /// </summary>
        private BindingSource _appointmentBindingSource = new BindingSource();

        public string[] OutlookCalendarPaths
        {
            get
            {
                if (_outlookCalendarPaths != null)
                {
                    return _outlookCalendarPaths;
                }

                try
                {
                    _outlookCalendarPaths = OutlookExchangeHelper.GetOutlookCalendarPaths();
                }
                catch
                {
                    // On any exception the cache becomes a one-element array holding null, and
                    // that result stays cached, so later reads never retry the lookup.
                    _outlookCalendarPaths = new string[1];
                }
                return _outlookCalendarPaths;
            }
        }


        /// <summary>
        /// Called after export and import when appointments are enabled; skipped when left null.
        /// </summary>
        public DelegateRefreshAppointmentsData RefreshAppointmentsData { get; set; }

        #endregion


        #region Constructors

        public OutlookSyncProcessor()
        {
            StorageControl = new SchedulerStorage();
            _rangeDate = DateTime.Now.AddDays(-60);
            SetUpStorage();
        }

        public OutlookSyncProcessor(Guid userUID)
            : this()
        {
            // The chained parameterless constructor runs first, so the storage and date window
            // exist before the user is set.
            UserUID = userUID;
        }
        #endregion

        public void PerformSync()
        {
            // Must come first, because every later step reads _outlookSetting.
            GetSettingsInformation();

            if (_outlookSetting != null)
            {
                SyncAppointments();
                // Runs even when appointments are excluded, so LastSyncRan is stamped whenever a
                // matching setting exists.
                FinishSync();
            }
        }
        
         private void SetUpStorage()
        {
            // With both sources cleared, LoadAppointmentSyncData is free to load, since it returns
            // early once the appointment source is set.
            _appointmentBindingSource.DataSource = null;
            _usersBindingSource.DataSource = null;


            // Custom fields carry entity keys through the storage; the Synchronized handlers read
            // OutlookID back from these fields.
            StorageControl.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("EntityUID", "EntityUID"));
            StorageControl.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("OutlookID", "OutlookID"));
            StorageControl.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("LastModified", "LastModified"));
            StorageControl.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("UserUID", "UserUID"));

            // Entity property names are mapped as they stand: the scheduler Subject maps to
            // Description and the scheduler Description maps to Note.
            StorageControl.Appointments.DataSource = _appointmentBindingSource;
            StorageControl.Appointments.Mappings.AllDay = "AllDay";
            StorageControl.Appointments.Mappings.AppointmentId = "UID";
            StorageControl.Appointments.Mappings.Description = "Note";
            StorageControl.Appointments.Mappings.End = "EndDateTime";
            StorageControl.Appointments.Mappings.Label = "DXLabel";
            StorageControl.Appointments.Mappings.Location = "Location";
            StorageControl.Appointments.Mappings.RecurrenceInfo = "DXRecurrences";
            StorageControl.Appointments.Mappings.ReminderInfo = "DXReminders";
            StorageControl.Appointments.Mappings.ResourceId = "DXResources";
            StorageControl.Appointments.Mappings.Start = "StartDateTime";
            StorageControl.Appointments.Mappings.Status = "DXStatus";
            StorageControl.Appointments.Mappings.Subject = "Description";
            StorageControl.Appointments.Mappings.Type = "DXType";
            // Resource sharing lets one appointment hold several resource ids, kept as XML in
            // DXResources.
            StorageControl.Appointments.ResourceSharing = true;

            StorageControl.Resources.DataSource = _usersBindingSource;
            StorageControl.Resources.Mappings.Caption = "DisplayName";
            StorageControl.Resources.Mappings.Id = "UID";
            StorageControl.Resources.Mappings.Image = "Photo";

            // Only the deleting handler is attached here; FinishSync detaches it together with the
            // insert and change handlers.
            StorageControl.AppointmentDeleting += AppointmentDeleting;
        }

        private void GetSettingsInformation()
        {
            List<OutlookSyncSetting> outlookSettings = ProxyManager.ThinDataServiceProxy.GetOutlookSettingsInformation(UserUID);

            // Matches on the exact machine name; if several settings match, the first returned
            // wins.
            _outlookSetting = outlookSettings.FirstOrDefault(s => s.ComputerName == System.Environment.MachineName);
        }

        private void LoadAppointmentSyncData()
        {
            // Loads at most once per instance.
            if (_appointmentBindingSource.DataSource != null)
            {
                return;
            }

            _appointments = new List<Appointment>();

            // Keys for this setting, requested relative to the last sync time.
            _originalSyncList = ProxyManager.ThinDataServiceProxy.GetOutlookSyncKeys(_outlookSetting.LastSyncRan, _outlookSetting.UID);

            foreach (OutlookSyncItem sync in _originalSyncList)
            {
                // A key without an appointment user carries no appointment to load.
                if (sync.AppointmentUser == null)
                {
                    continue;
                }

                // Non-recurring appointments must start inside the window; recurring ones are kept
                // whatever their start. In both cases two keys pointing to the same appointment
                // yield one list entry.
                if (string.IsNullOrEmpty(sync.AppointmentUser.Appointment.DXRecurrences))
                {
                    if (sync.AppointmentUser.Appointment.StartDateTime >= _rangeDate)
                    {
                        if (!_appointments.Any(a => a.UID == sync.AppointmentUser.Appointment.UID))
                        {
                            _appointments.Add(sync.AppointmentUser.Appointment);
                        }
                    }
                }
                else
                {
                    if (!_appointments.Any(a => a.UID == sync.AppointmentUser.Appointment.UID))
                    {
                        _appointments.Add(sync.AppointmentUser.Appointment);
                    }
                }
            }

            // Assigning the list binds it to the storage and marks loading as done.
            _appointmentBindingSource.DataSource = _appointments;
        }

        private void AppointmentsChanged(object sender, PersistentObjectsEventArgs e)
        {
            SchedulerCommon.AppointmentsChanged(e.Objects, StorageControl, _appointmentBindingSource, false);
        }

        private void AppointmentDeleting(object sender, PersistentObjectCancelEventArgs e)
        {
            SchedulerCommon.AppointmentDeleting(e.Object, StorageControl);
        }

        private void AppointmentsInserted(object sender, PersistentObjectsEventArgs e)
        {
            // Passes both the user and the current setting's UID, so _outlookSetting must be set
            // when this handler fires.
            SchedulerCommon.AppointmentsInserted(e.Objects, StorageControl, _appointmentBindingSource, UserUID, _outlookSetting.UID, null, false);
        }

        private void AppointmentsInserted2(object sender, PersistentObjectsEventArgs e)
        {
            MessageBox.Show("Stop");
        }

        private void SyncAppointments()
        {
            // When appointments are excluded nothing is loaded, exported or imported.
            if (!_outlookSetting.IncludeAppointments)
            {
                return;
            }

            // Loading must precede export and import, because their handlers resolve items to
            // entities and scan _appointments.
            LoadAppointmentSyncData();
            ExportAppointments();
            ImportAppointments();

            if (RefreshAppointmentsData != null)
            {
                RefreshAppointmentsData();
            }
        }

        private void AppointmentImportSynchronizing(object sender, AppointmentSynchronizingEventArgs e)
        {
            // Items outside the date window are cancelled before any other check.
            if (!AppointmentWithinRange(e))
            {
                e.Cancel = true;
                return;
            }

            Common.DebugHelpers.DropDebugBreadcrumb("Sync - Import Synchronizing", "User - " + UserUID.ToString());

            if (e.Operation == SynchronizeOperation.Create)
            {
                Appointment appointment = GetAppointmentRecordFromObject(e.Appointment);

                // A Create is cancelled only when a local record already exists and either the
                // Outlook item is an exception or the record has no OutlookID; with no local
                // record the create proceeds.
                e.Cancel = appointment != null && (e.Appointment.IsException || String.IsNullOrEmpty(appointment.OutlookID));

                // When an allowed Create is a series with exceptions that already exists locally,
                // the local series and each local exception record are marked deleted with all
                // their user links and queued for saving.
                if (!e.Cancel && e.Appointment.HasExceptions && appointment != null)
                {
                    for (int i = appointment.AppointmentUsers.Count - 1; i >= 0; i--)
                    {
                        appointment.AppointmentUsers[i].MarkAsDeleted();
                    }

                    appointment.MarkAsDeleted();

                    AddAppointmentToBeUpdated(appointment);

                    foreach (DevExpress.XtraScheduler.Appointment recurrenceAppointment in e.Appointment.GetExceptions())
                    {
                        Appointment recAppointment = GetAppointmentRecordFromObject(recurrenceAppointment);

                        if (recAppointment == null)
                        {
                            continue;
                        }

                        for (int i = recAppointment.AppointmentUsers.Count - 1; i >= 0; i--)
                        {
                            recAppointment.AppointmentUsers[i].MarkAsDeleted();
                        }

                        recAppointment.MarkAsDeleted();

                        AddAppointmentToBeUpdated(recAppointment);
                    }
                }

                _isDelete = !e.Cancel;
            }
            else if (e.Operation == SynchronizeOperation.Replace)
            {
                _isDelete = false;

                Appointment appointment = GetAppointmentRecordFromObject(e.Appointment);

                // The args are cast to the Outlook-specific type to reach the Outlook item's
                // modification time.
                _AppointmentItem outlookAppointment = ((OutlookAppointmentSynchronizingEventArgs) e).OutlookAppointment;

                var resourceHelper =
                    new AppointmentResourceIdCollectionXmlPersistenceHelper(e.Appointment.ResourceIds);

                // The scheduler item's resource ids are written to the entity as XML before the
                // time check, whether or not the replace is later cancelled.
                appointment.DXResources = resourceHelper.ToXml();

                DateTime? tempLastModified = appointment.LastModified;

                RecurrenceInfo recurrenceInfo = GetRecurrenceInfo(appointment);
                
                // For a series with exceptions, the newest LastModified across the whole chain
                // replaces the record's own value.
                if (recurrenceInfo != null && e.Appointment.HasExceptions)
                {
                    tempLastModified = ReturnLastModifiedDateForRecurrenceChain(recurrenceInfo.Id.ToString());
                }

                // Import proceeds only when Outlook is strictly newer: Outlook at 10:05 against
                // local 10:00 proceeds, while equal times or a null local value cancel, since a
                // lifted comparison with null is false.
                e.Cancel = !(outlookAppointment.LastModificationTime > tempLastModified);
            }
            else if (e.Operation == SynchronizeOperation.Delete)
            {
                _isDelete = false;
            }
        }

        private void AppointmentImportSynchronized(object sender, AppointmentSynchronizedEventArgs e)
        {
            OutlookAppointmentSynchronizedEventArgs eArgs = (OutlookAppointmentSynchronizedEventArgs) e;
            Appointment appointment = GetAppointmentRecordFromObject(eArgs.Appointment);

            // A scheduler item with no entity behind it is left alone.
            if (appointment == null)
            {
                return;
            }

            // Non-occurrences get -1; the index is passed on, but GenerateOutlookId ignores it.
            int recurrenceIndex = eArgs.Appointment.IsOccurrence
                ? eArgs.Appointment.RecurrenceIndex
                : -1;

            AddResourceToAppointment(appointment);

            // Must run before the UID is assigned below: for a record without users, an empty UID
            // is what makes it attach a user key.
            UpdateOutlookInfoOnAppointment(appointment, eArgs.Appointment.CustomFields["OutlookID"].ToString(), recurrenceIndex);

            // An empty UID marks a record created from Outlook; it gets a fresh UID before
            // queuing, because the queue skips any UID already present.
            if (appointment.UID == Guid.Empty)
            {
                appointment.UID = Guid.NewGuid();
                appointment.FromOutlook = true;
            }

            AddAppointmentToBeUpdated(appointment);

        }

        private void AppointmentExportSynchronizing(object sender, AppointmentSynchronizingEventArgs e)
        {
            if (!AppointmentWithinRange(e))
            {
                e.Cancel = true;
                return;
            }

            Common.DebugHelpers.DropDebugBreadcrumb("Sync - Export Synchronizing", "User - " + UserUID.ToString());

            if (e.Operation == SynchronizeOperation.Create)
            {
                OutlookAppointmentSynchronizingEventArgs eArgs = (OutlookAppointmentSynchronizingEventArgs)e;
                _AppointmentItem outlookAppointment = eArgs.OutlookAppointment;
                // A new Outlook item is created only when a stored sync key of an appointment
                // user still holds this (new item's empty) EntryID.
                e.Cancel = !_originalSyncList.Any(s => s.OutlookID == outlookAppointment.EntryID && s.AppointmentUserUID.HasValue);
            }
            else if (e.Appointment != null && e.Operation == SynchronizeOperation.Replace)
            {
                var appointment = GetAppointmentRecordFromObject(e.Appointment);

                var appointmentLastModified = appointment.LastModified;

                var appointmentRecurrence = GetRecurrenceInfo(appointment);

                // Any recurring record, not only one with exceptions, is compared by the newest
                // time in its chain.
                if (appointmentRecurrence != null)
                {
                    appointmentLastModified = ReturnLastModifiedDateForRecurrenceChain(appointmentRecurrence.Id.ToString());
                }

                // Export needs two conditions: a change since LastSyncRan and a local time newer
                // than Outlook's. With last sync at 9:00 and local at 9:30, an Outlook time of
                // 9:15 exports, but 9:45 cancels.
                e.Cancel = !(appointmentLastModified >= _outlookSetting.LastSyncRan);

                if (!e.Cancel && e.Operation == SynchronizeOperation.Replace)
                {
                    _AppointmentItem outlookAppointment = ((OutlookAppointmentSynchronizingEventArgs)e).OutlookAppointment;
                    e.Cancel = !(appointmentLastModified > outlookAppointment.LastModificationTime);
                }
            }
            else if (e.Operation == SynchronizeOperation.Delete)
            {
                Appointment appointment = GetAppointmentRecordFromObject(e.Appointment);
                // Deletion goes ahead only for exceptions or for records that have no OutlookID.
                e.Cancel = !e.Appointment.IsException && !string.IsNullOrEmpty(appointment.OutlookID);
            }
        }

        private void AppointmentExportSynchronized(object sender, AppointmentSynchronizedEventArgs e)
        {

            OutlookAppointmentSynchronizedEventArgs eArgs = (OutlookAppointmentSynchronizedEventArgs)e;

            // Runs only when both the scheduler item and the Outlook item are present.
            if (eArgs.Appointment != null && eArgs.OutlookAppointment != null)
            {
                Appointment appointment = GetAppointmentRecordFromObject(eArgs.Appointment);

                // Unlike import, the raw RecurrenceIndex is passed, without mapping
                // non-occurrences to -1.
                UpdateOutlookInfoOnAppointment(appointment, eArgs.Appointment.CustomFields["OutlookID"].ToString(), eArgs.Appointment.RecurrenceIndex);
            }


        }

        private void UpdateOutlookInfoOnAppointment(Appointment appointment, string outlookID, int recurrenceIndex)
        {
            // Records with users update their existing sync key; records without users may get a
            // new user key instead.
            if (appointment.AppointmentUsers.Any())
            {
                var currentAppointmentUserKey = GetCurrentAppointmentUserKey(appointment);

                // If this user has no key, or the key has no sync items, nothing is changed.
                if (currentAppointmentUserKey != null && currentAppointmentUserKey.OutlookSyncItems.Any())
                {
                    var outlookKey = GetCurrentOutlookSyncKey(currentAppointmentUserKey);

                    if (outlookKey != null)
                    {
                        // Tracking starts before the edits so the change tracker records them.
                        outlookKey.StartTracking();

                        outlookKey.OutlookID = GenerateOutlookId(outlookID, recurrenceIndex);
                        outlookKey.LastModified = DateTime.Now;

                        // A key still in Added state is switched to Modified.
                        if (outlookKey.ChangeTracker.State == ObjectState.Added)
                        {
                            outlookKey.ChangeTracker.State = ObjectState.Modified;
                        }

                        AddAppointmentToBeUpdated(appointment);

                        // Returning here keeps the key-creation path below from running for this
                        // record.
                        return;
                    }
                }
            }
            else
            {
                // Looks for a user link among all loaded appointments, matched on the appointment
                // UID and the setting's UserUID.
                var appointmentUser =
                    _appointments.SelectMany(ap => ap.AppointmentUsers)
                        .ToList()
                        .Where(t => t.AppointmentUID == appointment.UID && t.UserUID == _outlookSetting.UserUID)
                        .FirstOrDefault();

                if (appointmentUser == null || appointment.UID == Guid.Empty)
                {
                    // A key is added when no link exists or the record is new (empty UID), using
                    // the Outlook ID as is.
                    SchedulerCommon.AddUserKeyToTelneniaAppointment(appointment, UserUID, _outlookSetting.UID, GenerateOutlookId(outlookID, recurrenceIndex));
                }
            }
        }

        private void AddResourceToAppointment(Appointment appointment)
        {
            if (appointment == null)
            {
                return;
            }

            // Resource XML is only filled in when missing; an existing value is kept.
            if (appointment.DXResources == null)
            {
                appointment.DXResources = GenerateResourceXml();
            }
        }

        /// <summary>
        /// Builds a single-resource list for the current user, for example
        /// &lt;ResourceIds&gt;&lt;ResourceId Type="System.Guid" Value="{UserUID}"
        /// /&gt;&lt;/ResourceIds&gt;.
        /// </summary>
        private string GenerateResourceXml()
        {
            XElement resourceIds = new XElement("ResourceIds");
            XElement resourceId = new XElement("ResourceId");
            XAttribute typeAttribute = new XAttribute("Type", "System.Guid");
            XAttribute valueAttribute = new XAttribute("Value", UserUID);

            resourceId.Add(typeAttribute);
            resourceId.Add(valueAttribute);

            resourceIds.Add(resourceId);

            return resourceIds.ToString();
        }

        private void UpdateAppointments()
        {
            // Saves one at a time in queue order; each save passes the current user and true.
            foreach (Appointment appointment in _appointmentsToUpdate)
            {
                Common.DebugHelpers.DropDebugBreadcrumb("Saving Appointment - Sync", "User - " + UserUID.ToString());

                ProxyManager.ThinDataServiceProxy.SaveAppointment(appointment, UserUID, true);
            }
        }

        private Appointment GetAppointmentRecordFromObject(DevExpress.XtraScheduler.Appointment appointment)
        {
            // Returns null when the item's source object is not an entity Appointment.
            return appointment.GetSourceObject(StorageControl) as Appointment;
        }

        private AppointmentUser GetCurrentAppointmentUserKey(Appointment appointment)
        {
            // First link for the current user; null when the user has none.
            return appointment.AppointmentUsers.FirstOrDefault(a => a.UserUID == UserUID);
        }

        private OutlookSyncItem GetCurrentOutlookSyncKey(AppointmentUser userKey)
        {
            // First sync item for the current setting; null when none.
            return userKey.OutlookSyncItems.FirstOrDefault(o => o.OutlookSyncSettingUID == _outlookSetting.UID);
        }

        private void AddAppointmentToBeUpdated(Appointment appointment)
        {
            // The first object queued for a UID wins; a later object with the same UID is not
            // added.
            if (!_appointmentsToUpdate.Any(a=>a.UID == appointment.UID))
            {
                _appointmentsToUpdate.Add(appointment);
            }
        }

        private void FinishSync()
        {
            StorageControl.AppointmentsInserted -= AppointmentsInserted;
            StorageControl.AppointmentsChanged -= AppointmentsChanged;
            StorageControl.AppointmentDeleting -= AppointmentDeleting;

            // Stamped after the sync so the next run's load and export checks compare against this
            // moment.
            _outlookSetting.LastSyncRan = DateTime.Now;

            Common.DebugHelpers.DropDebugBreadcrumb("Sync - Finish", "User - " + UserUID.ToString());
            ProxyManager.ThinDataServiceProxy.SaveOutlookSyncSetting(_outlookSetting);

            // Notifies other parts of the application, scoped to this user, that appointments may
            // have changed.
            SoldeLin.Core.Shared.Globals.MessageSwitchboard.SendMessage("APPT", new List<Guid> { UserUID }, SystemShared.SystemGlobals.ApplicationUID);
        }

        private void ModifyRecurrences()
        {
            foreach (KeyValuePair<Guid, Guid> key in _recurrenceIdChanges)
            {
                foreach (var appt in _appointments)
                {
                    // Appointments already changed in this run are not rewritten.
                    if (appt.ChangeTracker.State == ObjectState.Unchanged)
                    {
                        if (appt.DXRecurrences.Contains(key.Key.ToString()))
                        {
                            // Plain text replacement swaps every occurrence of the old id string
                            // in the recurrence XML.
                            appt.DXRecurrences = appt.DXRecurrences.Replace(key.Key.ToString(), key.Value.ToString());

                            appt.MarkAsModified();

                            AddAppointmentToBeUpdated(appt);
                        }
                    }
                }
            }
        }

        private Appointment GetPrimaryRecurrenceAppointment(string recurrenceId)
        {
            // Picks the first loaded appointment whose recurrence XML contains both the id and the
            // text "Start".
            return _appointments.FirstOrDefault(a => a.DXRecurrences != null && a.DXRecurrences.Contains(recurrenceId) && a.DXRecurrences.Contains("Start"));
        }

        private DateTime ReturnLastModifiedDateForRecurrenceChain(string recurrenceId)
        {

            var recurrenceAppointments = _appointments.Where(a => a.DXRecurrences != null && a.DXRecurrences.Contains(recurrenceId)).ToList();
            // Floor value returned when no record in the chain has a LastModified.
            DateTime modifiedDate = DateTime.Parse("1/1/1901");

            foreach (Appointment tempAppointment in recurrenceAppointments)
            {
                // Null LastModified values are skipped because the lifted comparison is false;
                // times 10:00, null and 12:00 give 12:00.
                if (tempAppointment.LastModified >= modifiedDate)
                {
                    modifiedDate = tempAppointment.LastModified.Value;
                }
            }

            return modifiedDate;
        }

        private RecurrenceInfo GetRecurrenceInfo(Appointment appointment)
        {
            if (appointment == null)
            {
                return null;
            }

            // Parses the stored recurrence XML in UTC saving mode into a new RecurrenceInfo;
            // callers treat a null result as not recurring.
            return
                (RecurrenceInfo)
                    new RecurrenceInfoXmlPersistenceHelper(new RecurrenceInfo(), DateTimeSavingMode.Utc).FromXml(appointment.DXRecurrences);
        }

        private string GenerateOutlookId(string originalOutlookId, int recurrenceIndex)
        {
            // The recurrence index is not used; the Outlook ID is returned unchanged.
            return originalOutlookId;
        }


        private bool AppointmentWithinRange(AppointmentSynchronizingEventArgs args)
        {
            DevExpress.XtraScheduler.Appointment appointment = args.Appointment;

            // When there is no scheduler item, the Outlook item decides; with neither present, the
            // item counts as out of range.
            if (appointment == null)
            {
                _AppointmentItem outlookAppointment = ((OutlookAppointmentSynchronizingEventArgs)args).OutlookAppointment;

                if (outlookAppointment == null)
                {
                    return false;
                }

                if (outlookAppointment.IsRecurring)
                {
                    return true;
                }

                return outlookAppointment.Start >= _rangeDate;
            }


            // Recurring items are always in range, whatever their start.
            if (appointment.IsRecurring)
            {
                return true;
            }

            return appointment.Start >= _rangeDate;
        }

        /// <summary>
        /// Signature of the callback that PerformSync invokes after appointments are exported and
        /// imported.
        /// </summary>
        public delegate void DelegateRefreshAppointmentsData();
    }
}
