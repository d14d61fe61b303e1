/*
 * Turns DevExpress scheduler insert, change and delete events into saves of the underlying
 * appointment entities through ThinDataServiceProxy. Inserted and changed appointments first get
 * an AppointmentUser for each resource id that parses as a Guid. SaveAppointments then reconciles
 * those users and their Outlook sync items against the current resources, saves each changed
 * entity, swaps the returned entity into the binding source and can broadcast an "APPT" message.
 * Deletion marks users and the appointment deleted, saves, broadcasts and recurses into exception
 * occurrences. Outlook settings are fetched from the service for a user each time they are needed.
 */
using System.Linq;
using TelneniaEventAPI;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Xml;
using SystemShared;
using Proxies;
using Entities;
using Entities.Appointments;
using System.Xml.Linq;
using System.Data;
using Appointment = DevExpress.XtraScheduler.Appointment;

namespace SoldeLin.Appointments.Classes
{
    /// <summary>
    /// Holds no state of its own; all state lives in the storage, binding source and entities
    /// passed in, or in the service.
    /// </summary>
    public static class SchedulerCommon
    {
        #region Save

        /// <summary>
        /// Called at the end of both AppointmentsChanged and AppointmentsInserted, after user keys
        /// have been added. It can also be called directly with any list of scheduler appointments.
        /// </summary>
        public static void SaveAppointments(IList appointments, SchedulerStorage schedulerStorage, BindingSource appointmentsBindingSource, bool sendMessage)
        {
            foreach (Appointment dxAppt in appointments)
            {
                //Get Source Appt from DevExpress
                Entities.Appointments.Appointment appointment = dxAppt.GetSourceObject(schedulerStorage) as Entities.Appointments.Appointment;

                // Unchanged entities are skipped entirely, so they cause no service call and no
                // broadcast.
                if (appointment != null && appointment.ChangeTracker.State != ObjectState.Unchanged)
                {
                    #region Sync Appointment - Outlook

                    // Runs before the save so the saved entity carries the reconciled
                    // AppointmentUsers and sync items.
                    UpdateOutlookSyncItems(dxAppt, schedulerStorage);

                    #endregion

                    #region Save Appointment

                    Common.DebugHelpers.DropDebugBreadcrumb("Saving Appointment", "User - " + SystemGlobals.User.UID);

                    // The service returns its own copy of the appointment, and that copy replaces
                    // the local one below.
                    Entities.Appointments.Appointment returnAppt = ProxyManager.ThinDataServiceProxy.SaveAndReturnAppointment(appointment, SystemGlobals.User.UID, sendMessage);

                    //Refresh the Local appointment collection with the appointment return from the service, since
                    //it has the correct AppointmentUser Keys and OutlookSyncItems assoticated it.
                    schedulerStorage.BeginUpdate();
                    // Removing and re-inserting at the same index keeps the list order; an entity
                    // at index 3 is replaced by the returned one at index 3. This assumes the
                    // entity is in the binding source.
                    int index = appointmentsBindingSource.IndexOf(appointment);
                    appointmentsBindingSource.Remove(appointment);
                    appointmentsBindingSource.Insert(index, returnAppt);
                    schedulerStorage.EndUpdate();

                    // The broadcast targets the Guid resource ids of the scheduler appointment,
                    // not the users stored on the entity.
                    if (sendMessage)
                        SoldeLin.Core.Shared.Globals.MessageSwitchboard.SendMessage("APPT", GetResourceUIDs(dxAppt.ResourceIds), SystemGlobals.ApplicationUID, false);

                    #endregion
                }
            }
        }

        /// <summary>
        /// Deletes one appointment through the service and then recurses into its exceptions.
        /// </summary>
        public static void DeleteAppointment(Appointment app, SchedulerStorage schedulerStorage, bool deleteIfException)
        {
            // Since | binds tighter than &&, this reads app != null && (!app.IsException |
            // deleteIfException). A non-null appointment is deleted when it is not an exception or
            // when deleteIfException is true.
            if (app != null && !app.IsException | deleteIfException)
            {
                Entities.Appointments.Appointment appointment = app.GetSourceObject(schedulerStorage) as Entities.Appointments.Appointment;

                if (appointment != null)
                {
                    //delete all the AppointmentUsers, OutlookSync objects still need to live in the service to generate a delete msg for whoever is using Outlook at the same time
                    for (int i = appointment.AppointmentUsers.Count - 1; i >= 0; i--)
                        appointment.AppointmentUsers[i].MarkAsDeleted();

                    // The appointment's own state is set to Deleted after its users have been
                    // marked. The whole graph is then sent in one save.
                    appointment.ChangeTracker.State = ObjectState.Deleted;

                    ProxyManager.ThinDataServiceProxy.SaveAppointment(appointment, SystemGlobals.User.UID, true);
                    SoldeLin.Core.Shared.Globals.MessageSwitchboard.SendMessage("APPT", GetResourceUIDs(app.ResourceIds), SystemGlobals.ApplicationUID, false);

                    if (app.HasExceptions)
                    {
                        foreach (Appointment exceptionAppt in app.GetExceptions())
                        {
                            // Passing true is required here, because every exception has
                            // IsException set and would otherwise be skipped by the check above.
                            DeleteAppointment(exceptionAppt, schedulerStorage, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles edited appointments: it loads missing sync items, adds keys for new resources,
        /// then saves everything in one pass.
        /// </summary>
        public static void AppointmentsChanged(IList appointments, SchedulerStorage schedulerStorage, BindingSource appointmentsBindingSource, bool sendMessage)
        {
            foreach (Appointment dxAppt in appointments)
            {
                //Get Source Appt from DevExpress
                Entities.Appointments.Appointment appointment = dxAppt.GetSourceObject(schedulerStorage) as Entities.Appointments.Appointment;

                if (appointment == null)
                    continue;

                // Existing sync items are loaded first, so UpdateOutlookSyncItems later finds them
                // and only touches LastModified instead of adding duplicates per setting.
                AddExistingOutlookSyncItems(appointment);

                // For entities still in the Added state, every user, sync item and the appointment
                // itself is marked modified before saving.
                if (appointment != null && appointment.ChangeTracker.State == ObjectState.Added)
                {
                    //cool, ensure changetracking works with the child collections
                    foreach (AppointmentUser key in appointment.AppointmentUsers)
                    {
                        foreach (OutlookSyncItem item in key.OutlookSyncItems)
                        {
                            item.MarkAsModified();
                        }
                        key.MarkAsModified();
                    }

                    appointment.MarkAsModified();
                }
                // Adds AppointmentUsers only for Guid resources that have none yet. A resource
                // that is already present is left as it is.
                AddAppointmentUserKeysToAppointment(dxAppt, schedulerStorage, Guid.Empty, null, null);
            }

            // SaveAppointments re-reads each source object, so entities skipped above by the null
            // check are skipped there too.
            SaveAppointments(appointments, schedulerStorage, appointmentsBindingSource, sendMessage);
        }

        /// <summary>
        /// The cast yields null for anything that is not a scheduler Appointment, and
        /// DeleteAppointment then does nothing. Passing false means an exception occurrence deleted
        /// directly is not sent to the service.
        /// </summary>
        public static void AppointmentDeleting(PersistentObject appointment, SchedulerStorage schedulerStorage)
        {
            DeleteAppointment(appointment as Appointment, schedulerStorage, false);
        }

        /// <summary>
        /// Handles newly created appointments; each one gets a fresh identity and user keys before
        /// the shared save.
        /// </summary>
        public static void AppointmentsInserted(IList devExpressAppointments, SchedulerStorage schedulerStorage, BindingSource appointmentsBindingSource, Guid userUID, Guid? outlookSettingUID, string outlookID, bool sendMessage)
        {
            foreach (Appointment dxAppt in devExpressAppointments)
            {
                Entities.Appointments.Appointment appointment = dxAppt.GetSourceObject(schedulerStorage) as Entities.Appointments.Appointment;

                if (appointment != null)
                {
                    // MarkAsAdded and a new Guid are set before the keys are built, so each key is
                    // attached to an entity already flagged as new.
                    appointment.MarkAsAdded();
                    appointment.UID = Guid.NewGuid();

                    // A null outlookID means the sync items created for each user's Outlook
                    // settings start with no Outlook id.
                    AddAppointmentUserKeysToAppointment(dxAppt, schedulerStorage, userUID, outlookSettingUID, null);
                }
            }
            SaveAppointments(devExpressAppointments, schedulerStorage, appointmentsBindingSource, sendMessage);
        }

        #endregion

        #region Appointment User Key / Outlook ID Sync Items

        /// <summary>
        /// For each resource id that parses as a Guid and has no AppointmentUser yet, adds one
        /// together with its Outlook sync items.
        /// </summary>
        private static void AddAppointmentUserKeysToAppointment(Appointment appointment, SchedulerStorage schedulerStorage, Guid userUID, Guid? outlookSettingUID, string outlookID)
        {

            Entities.Appointments.Appointment sourceAppointment = appointment.GetSourceObject(schedulerStorage) as Entities.Appointments.Appointment;

            foreach (object resource in appointment.ResourceIds)
            {
                Guid userKey;

                if (Guid.TryParse(resource.ToString(), out userKey) && !DoesAppointmentUserKeyAlreadyExist(sourceAppointment, userKey))
                {
                    AddUserKeyToTelneniaAppointment(sourceAppointment, userKey, outlookSettingUID, outlookID);
                }
            }
        }

        /// <summary>
        /// Only users whose sync item collection is empty query the service, with one call per such
        /// user. Users that already hold items are left untouched.
        /// </summary>
        private static void AddExistingOutlookSyncItems(Entities.Appointments.Appointment appointment)
        {
            foreach (AppointmentUser userKey in appointment.AppointmentUsers)
            {
                if (!userKey.OutlookSyncItems.Any())
                {
                    foreach (OutlookSyncItem syncItem in ProxyManager.ThinDataServiceProxy.GetOutlookSyncItems(userKey.UID))
                    {
                        userKey.OutlookSyncItems.Add(syncItem);
                    }
                }
            }
        }

        /// <summary>
        /// Reuses the AppointmentUser for userUID if there is one, otherwise creates it with a new
        /// UID. It then adds or updates one sync item per Outlook setting of that user.
        /// </summary>
        public static void AddUserKeyToTelneniaAppointment(Entities.Appointments.Appointment appointment, Guid userUID, Guid? outlookSettingUID, string outlookID)
        {
            AppointmentUser key = new AppointmentUser();

            if (DoesAppointmentUserKeyAlreadyExist(appointment, userUID))
            {
                key = appointment.AppointmentUsers.Where(a => a.UserUID == userUID).FirstOrDefault();
            }
            else
            {
                key.UserUID = userUID;
                key.UID = Guid.NewGuid();
                appointment.AppointmentUsers.Add(key);
            }
            AddOutlookSyncKeyToAppointmentUserKey(key, outlookID);
        }

        /// <summary>
        /// Loads appointments from the service, and for each one without AppointmentUsers rebuilds
        /// them from the resource XML stored in DXResources.
        /// </summary>
        public static void AddAppointmentUsersToPreExistingAppointments()
        {
            //Get List of Appointments in the future
            List<Entities.Appointments.Appointment> appointments = ProxyManager.ThinDataServiceProxy.GetAppointments(365);

            //for each appointment that does not have any AppointmentUser associated to it (aka old items)
            foreach (Entities.Appointments.Appointment appointment in appointments)
            {
                if (!appointment.AppointmentUsers.Any())
                {
                    ResourceIdCollection resourceCollection = new ResourceIdCollection();
                    // The DevExpress XML helper rebuilds the resource id collection from the
                    // stored XML string. A null result skips the appointment without saving it.
                    resourceCollection = (ResourceIdCollection)new AppointmentResourceIdCollectionXmlPersistenceHelper(resourceCollection).FromXml(appointment.DXResources);

                    //Get the DXResource objects
                    if (resourceCollection != null)
                    {
                        foreach (object resource in resourceCollection)
                        {
                            Guid userKey;

                            if (Guid.TryParse(resource.ToString(), out userKey))
                            {
                                // AddUserKey adds a bare user with no sync items, which matches
                                // the empty-sync save that follows.
                                AddUserKey(appointment, userKey);
                            }
                        }
                        //Send the Appointment Save with no Outlook Sync Items (So all Outlook Syncable Users Add this item)
                        ProxyManager.ThinDataServiceProxy.SaveAppointment(appointment, Guid.Empty, false);
                    }
                }
            }
        }

        /// <summary>
        /// Adds an AppointmentUser for userUID unless one already exists. Unlike
        /// AddUserKeyToTelneniaAppointment, it creates no Outlook sync items.
        /// </summary>
        private static void AddUserKey(Entities.Appointments.Appointment appointment, Guid userUID)
        {
            AppointmentUser key = appointment.AppointmentUsers.Where(a => a.UserUID == userUID).FirstOrDefault();

            if (key != null)
                return;

            key = new AppointmentUser();
            key.UID = Guid.NewGuid();
            key.UserUID = userUID;

            appointment.AppointmentUsers.Add(key);
        }

        /// <summary>
        /// For each Outlook setting of the user, updates the matching sync item's OutlookID or
        /// creates a new item. Example: a user with two settings and one existing item ends with
        /// the old item updated and one new item added. A user with no settings gets nothing.
        /// </summary>
        private static void AddOutlookSyncKeyToAppointmentUserKey(AppointmentUser userKey, string outlookID)
        {
            if (userKey == null)
                return;

            OutlookSyncItem item = new OutlookSyncItem();

            foreach (OutlookSyncSetting setting in GetOutlookSettings(userKey.UserUID))
            {
                if (DoesOutlookSyncKeyAlreadyExist(userKey, setting.UID))
                {
                    item = userKey.OutlookSyncItems.Where(o => o.OutlookSyncSettingUID == setting.UID).FirstOrDefault();
                    // The id is overwritten even when outlookID is null, which clears any
                    // previously stored Outlook id.
                    item.OutlookID = outlookID;
                }
                else
                {
                    item = new OutlookSyncItem();
                    item.UID = Guid.NewGuid();
                    item.AppointmentUserUID = userKey.UID;
                    item.LastModified = DateTime.Now;
                    item.OutlookSyncSettingUID = setting.UID;
                    item.OutlookID = outlookID;

                    userKey.OutlookSyncItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Reconciles the entity's AppointmentUsers with the scheduler appointment's current
        /// resources. Users no longer assigned are marked deleted, and assigned users get a sync
        /// item for every Outlook setting.
        /// </summary>
        private static void UpdateOutlookSyncItems(Appointment appointment, SchedulerStorage schedulerStorage)
        {
            Entities.Appointments.Appointment sourceAppointment = appointment.GetSourceObject(schedulerStorage) as Entities.Appointments.Appointment;

            List<AppointmentUser> usersToDelete = new List<AppointmentUser>();
            List<Guid> resourceUIDs = new List<Guid>();

            // Resource ids that do not parse as a Guid, such as the empty resource, are skipped.
            resourceUIDs = GetResourceUIDs(appointment.ResourceIds);

            // ToList takes a snapshot, so marking users deleted inside the loop does not disturb
            // the enumeration.
            foreach (AppointmentUser user in sourceAppointment.AppointmentUsers.Where(u => !resourceUIDs.Contains(u.UserUID)).ToList())
            {
                AppointmentUser key = sourceAppointment.AppointmentUsers.Where(a => a == user).FirstOrDefault();

                if (key != null)
                {
                    foreach (OutlookSyncItem item in key.OutlookSyncItems)
                    {
                        // Touching LastModified on the removed user's sync items keeps them in the
                        // save. The existing comment in DeleteAppointment says these objects are
                        // used to generate delete messages for Outlook users.
                        item.LastModified = DateTime.Now;
                    }

                    key.MarkAsDeleted();
                }
            }

            foreach (Guid uid in resourceUIDs)
            {
                // One service call per resource, made whether or not that user already has a key.
                List<OutlookSyncSetting> settings = GetOutlookSettings(uid);

                if (DoesAppointmentUserKeyAlreadyExist(sourceAppointment, uid))
                {
                    AppointmentUser key = sourceAppointment.AppointmentUsers.Where(a => a.UserUID == uid).FirstOrDefault();

                    if(key != null)
                    {
                        foreach (OutlookSyncSetting setting in settings)
                        {
                            if (DoesOutlookSyncKeyAlreadyExist(key, setting.UID))
                            {
                                OutlookSyncItem item = key.OutlookSyncItems.Where(o => o.OutlookSyncSettingUID == setting.UID).FirstOrDefault();
                                // Existing items keep their OutlookID; only their timestamp is
                                // refreshed.
                                item.LastModified = DateTime.Now;
                            }
                            else
                            {
                                OutlookSyncItem item = new OutlookSyncItem();
                                item.UID = Guid.NewGuid();
                                item.AppointmentUserUID = key.UID;
                                item.LastModified = DateTime.Now;
                                item.OutlookSyncSettingUID = setting.UID;
                                // A new item starts with an empty Outlook id, unlike the null used
                                // on insert.
                                item.OutlookID = string.Empty;
                                key.OutlookSyncItems.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    // For a resource without a key, one call is made per Outlook setting. The
                    // first call adds keys for every missing Guid resource, and later calls find
                    // them already present. If the user has no Outlook settings, no key is added
                    // here.
                    foreach (OutlookSyncSetting setting in settings)
                    {
                        AddAppointmentUserKeysToAppointment(appointment, schedulerStorage, uid, setting.UID, string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// True when any AppointmentUser on the entity already refers to userUID.
        /// </summary>
        private static bool DoesAppointmentUserKeyAlreadyExist(Entities.Appointments.Appointment appointment, Guid userUID)
        {
            return appointment.AppointmentUsers.Any(k => k.UserUID == userUID);
        }

        /// <summary>
        /// True when the user already has a sync item for that Outlook setting.
        /// </summary>
        private static bool DoesOutlookSyncKeyAlreadyExist(AppointmentUser userKey, Guid outlookSettingUID)
        {
            return userKey.OutlookSyncItems.Any(k => k.OutlookSyncSettingUID == outlookSettingUID);
        }

        /// <summary>
        /// Always a fresh service call; results are not cached between calls.
        /// </summary>
        private static List<OutlookSyncSetting> GetOutlookSettings(Guid userUID)
        {
            return ProxyManager.ThinDataServiceProxy.GetOutlookSettingsInformation(userUID);
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Parses the entity's DXResources XML and returns its Guid resource ids, or an empty list
        /// when the XML yields no collection.
        /// </summary>
        private static List<Guid> GetResourceUIDs(Entities.Appointments.Appointment appointment)
        {
            ResourceIdCollection collection = new ResourceIdCollection();
            collection = (ResourceIdCollection)new AppointmentResourceIdCollectionXmlPersistenceHelper(collection).FromXml(appointment.DXResources);

            if (collection != null)
                return GetResourceUIDs(collection);
            else
                return new List<Guid>();
        }

        /// <summary>
        /// Keeps only ids whose text parses as a Guid. For a collection holding one Guid id and one
        /// non-Guid id, the result has one element. An empty collection gives an empty list.
        /// </summary>
        private static List<Guid> GetResourceUIDs(ResourceIdCollection collection)
        {
            List<Guid> returnList = new List<Guid>();

            foreach(object resource in collection)
            {
                Guid userKey;

                if (Guid.TryParse(resource.ToString(), out userKey))
                {
                    returnList.Add(userKey);
                }
            }

            return returnList;
        }
        #endregion
    }
}
