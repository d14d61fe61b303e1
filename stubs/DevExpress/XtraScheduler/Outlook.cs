// Stand-in for DevExpress: the scheduler's exchange with Outlook (calendar paths, export and import synchronizers and their events), over the Outlook stand-in's calendar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraScheduler.Outlook;
using DevExpress.XtraScheduler.Outlook.Interop;
using OutlookItem = Microsoft.Office.Interop.Outlook.AppointmentItem;

namespace DevExpress.XtraScheduler.Outlook.Interop
{
    /// <summary>
    /// Links scheduler appointments to Outlook calendar items by keeping the item's EntryID in the
    /// appointment custom field named by ForeignIdFieldName. The export synchronizer writes the
    /// storage's appointments into the calendar folder, and the import synchronizer writes the
    /// folder's items back into the storage. Both raise the synchronizing event before each create,
    /// replace or delete and skip that step when it is cancelled. Afterwards they raise the
    /// synchronized event, except when the import synchronizer deletes an appointment.
    /// </summary>
    public interface _AppointmentItem
    {
        string EntryID { get; }
        string Subject { get; set; }
        string Body { get; set; }
        string Location { get; set; }
        DateTime Start { get; set; }
        DateTime End { get; set; }
        bool AllDayEvent { get; set; }
        bool IsRecurring { get; }
        DateTime LastModificationTime { get; }
    }
}

namespace DevExpress.XtraScheduler
{
    public enum SynchronizeOperation
    {
        Create,
        Replace,
        Delete
    }

    public class AppointmentSynchronizingEventArgs : CancelEventArgs
    {
        public AppointmentSynchronizingEventArgs(SynchronizeOperation operation, Appointment appointment)
        {
            Operation = operation;
            Appointment = appointment;
        }

        public SynchronizeOperation Operation { get; }
        public Appointment Appointment { get; }
    }

    public class AppointmentSynchronizedEventArgs : EventArgs
    {
        public AppointmentSynchronizedEventArgs(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; }
    }

    public delegate void AppointmentSynchronizingEventHandler(object sender, AppointmentSynchronizingEventArgs e);
    public delegate void AppointmentSynchronizedEventHandler(object sender, AppointmentSynchronizedEventArgs e);
}

namespace DevExpress.XtraScheduler.Outlook
{
    public class OutlookAppointmentSynchronizingEventArgs : AppointmentSynchronizingEventArgs
    {
        public OutlookAppointmentSynchronizingEventArgs(SynchronizeOperation operation, Appointment appointment, _AppointmentItem outlookAppointment)
            : base(operation, appointment)
        {
            OutlookAppointment = outlookAppointment;
        }

        public _AppointmentItem OutlookAppointment { get; }
    }

    public class OutlookAppointmentSynchronizedEventArgs : AppointmentSynchronizedEventArgs
    {
        public OutlookAppointmentSynchronizedEventArgs(Appointment appointment, _AppointmentItem outlookAppointment)
            : base(appointment)
        {
            OutlookAppointment = outlookAppointment;
        }

        public _AppointmentItem OutlookAppointment { get; }
    }

    public interface ISupportCalendarFolders
    {
        string CalendarFolderName { get; set; }
    }

    public static class OutlookExchangeHelper
    {
        public static string[] GetOutlookCalendarPaths()
        {
            return Microsoft.Office.Interop.Outlook.Calendar.FolderPaths;
        }
    }

    internal class OutlookAppointment : _AppointmentItem
    {
        internal OutlookAppointment(OutlookItem item)
        {
            Item = item;
        }

        internal OutlookItem Item { get; }
        public string EntryID { get { return Item.EntryID; } }
        public string Subject { get { return Item.Subject; } set { Item.Subject = value; } }
        public string Body { get { return Item.Body; } set { Item.Body = value; } }
        public string Location { get { return Item.Location; } set { Item.Location = value; } }
        public DateTime Start { get { return Item.Start; } set { Item.Start = value; } }
        public DateTime End { get { return Item.End; } set { Item.End = value; } }
        public bool AllDayEvent { get { return Item.AllDayEvent; } set { Item.AllDayEvent = value; } }
        public bool IsRecurring { get { return Item.IsRecurring; } }
        public DateTime LastModificationTime { get { return Item.LastModificationTime; } }
    }

    /// <summary>
    /// Matches storage appointments and Outlook items by the foreign id field (the item's
    /// EntryID kept in a custom field) and raises Synchronizing before, Synchronized after each
    /// operation; a cancelled operation is skipped.
    /// </summary>
    public abstract class AppointmentSynchronizer : ISupportCalendarFolders
    {
        protected AppointmentSynchronizer(SchedulerStorage storage)
        {
            Storage = storage;
        }

        protected SchedulerStorage Storage { get; }
        public string ForeignIdFieldName { get; set; }
        public string CalendarFolderName { get; set; }

        public event AppointmentSynchronizingEventHandler AppointmentSynchronizing;
        public event AppointmentSynchronizedEventHandler AppointmentSynchronized;

        protected List<OutlookItem> OutlookItems
        {
            get { return Microsoft.Office.Interop.Outlook.Calendar.Items(CalendarFolderName); }
        }

        protected string ForeignId(Appointment appointment)
        {
            return Convert.ToString(appointment.CustomFields[ForeignIdFieldName]);
        }

        protected bool Synchronizing(SynchronizeOperation operation, Appointment appointment, OutlookItem item)
        {
            OutlookAppointmentSynchronizingEventArgs args = new OutlookAppointmentSynchronizingEventArgs(operation, appointment, item == null ? null : new OutlookAppointment(item));
            AppointmentSynchronizing?.Invoke(this, args);
            return !args.Cancel;
        }

        protected void Synchronized(Appointment appointment, OutlookItem item)
        {
            AppointmentSynchronized?.Invoke(this, new OutlookAppointmentSynchronizedEventArgs(appointment, item == null ? null : new OutlookAppointment(item)));
        }

        public abstract void Synchronize();
    }

    /// <summary>
    /// Writes the storage's appointments into the Outlook calendar: an unlinked one is created
    /// there, a linked one replaces its item, a deleted occurrence deletes its item.
    /// </summary>
    public class AppointmentExportSynchronizer : AppointmentSynchronizer
    {
        internal AppointmentExportSynchronizer(SchedulerStorage storage)
            : base(storage)
        {
        }

        public override void Synchronize()
        {
            foreach (Appointment appointment in Storage.Appointments.Items)
            {
                string id = ForeignId(appointment);
                OutlookItem item = OutlookItems.FirstOrDefault(i => !string.IsNullOrEmpty(id) && i.EntryID == id);
                if (appointment.Type == AppointmentType.DeletedOccurrence)
                {
                    if (item != null && Synchronizing(SynchronizeOperation.Delete, appointment, item))
                    {
                        item.Delete();
                        Synchronized(appointment, null);
                    }
                    continue;
                }

                SynchronizeOperation operation = item == null ? SynchronizeOperation.Create : SynchronizeOperation.Replace;
                item = item ?? new OutlookItem(CalendarFolderName);
                if (!Synchronizing(operation, appointment, item))
                {
                    continue;
                }
                item.Subject = appointment.Subject;
                item.Body = appointment.Description;
                item.Location = appointment.Location;
                item.Start = appointment.Start;
                item.End = appointment.End;
                item.AllDayEvent = appointment.AllDay;
                item.IsRecurring = appointment.IsRecurring;
                item.Save();
                if (operation == SynchronizeOperation.Create)
                {
                    appointment.BeginUpdate();
                    appointment.CustomFields[ForeignIdFieldName] = item.EntryID;
                    appointment.EndUpdate();
                }
                Synchronized(appointment, item);
            }
        }
    }

    /// <summary>
    /// Reads the Outlook calendar into the storage: an item with no linked appointment creates
    /// one, a linked one replaces its values, and a linked appointment whose item is gone is
    /// deleted.
    /// </summary>
    public class AppointmentImportSynchronizer : AppointmentSynchronizer
    {
        internal AppointmentImportSynchronizer(SchedulerStorage storage)
            : base(storage)
        {
        }

        public override void Synchronize()
        {
            List<Appointment> appointments = Storage.Appointments.Items;
            foreach (OutlookItem item in OutlookItems.ToList())
            {
                Appointment appointment = appointments.FirstOrDefault(a => ForeignId(a) == item.EntryID);
                SynchronizeOperation operation = appointment == null ? SynchronizeOperation.Create : SynchronizeOperation.Replace;
                if (appointment == null)
                {
                    appointment = Storage.CreateAppointment(item.IsRecurring ? AppointmentType.Pattern : AppointmentType.Normal);
                    appointment.CustomFields[ForeignIdFieldName] = item.EntryID;
                    CopyFrom(item, appointment);
                }
                if (!Synchronizing(operation, appointment, item))
                {
                    continue;
                }
                if (operation == SynchronizeOperation.Create)
                {
                    Storage.Appointments.Add(appointment);
                }
                else
                {
                    CopyFrom(item, appointment);
                }
                Synchronized(appointment, item);
            }

            foreach (Appointment appointment in appointments.Where(a => !string.IsNullOrEmpty(ForeignId(a)) && OutlookItems.All(i => i.EntryID != ForeignId(a))))
            {
                if (Synchronizing(SynchronizeOperation.Delete, appointment, null))
                {
                    appointment.Delete();
                }
            }
        }

        /// <summary>
        /// Only these six values are copied in this stub, and recurrence goes only as far as
        /// choosing a Pattern type on create; DevExpress also carries recurrence information
        /// across.
        /// </summary>
        private static void CopyFrom(OutlookItem item, Appointment appointment)
        {
            appointment.Subject = item.Subject;
            appointment.Description = item.Body;
            appointment.Location = item.Location;
            appointment.Start = item.Start;
            appointment.End = item.End;
            appointment.AllDay = item.AllDayEvent;
        }
    }
}
