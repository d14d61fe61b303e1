// Stand-in for DevExpress: the scheduler's storage, appointments bound to a data source through field mappings, and their events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Outlook;
using DevExpress.XtraScheduler.Xml;

namespace DevExpress.XtraScheduler
{
    public enum AppointmentType
    {
        Normal = 0,
        Pattern = 1,
        Occurrence = 2,
        ChangedOccurrence = 3,
        DeletedOccurrence = 4
    }

    public enum DateTimeSavingMode
    {
        Appointment,
        Utc,
        Storage
    }

    public class PersistentObject
    {
    }

    public class PersistentObjectsEventArgs : EventArgs
    {
        public PersistentObjectsEventArgs(IList objects)
        {
            Objects = objects;
        }

        public IList Objects { get; }
    }

    public class PersistentObjectCancelEventArgs : CancelEventArgs
    {
        public PersistentObjectCancelEventArgs(PersistentObject obj)
        {
            Object = obj;
        }

        public PersistentObject Object { get; }
    }

    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);
    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    public class AppointmentMappingInfo
    {
        public string AllDay { get; set; }
        public string AppointmentId { get; set; }
        public string Description { get; set; }
        public string End { get; set; }
        public string Label { get; set; }
        public string Location { get; set; }
        public string RecurrenceInfo { get; set; }
        public string ReminderInfo { get; set; }
        public string ResourceId { get; set; }
        public string Start { get; set; }
        public string Status { get; set; }
        public string Subject { get; set; }
        public string Type { get; set; }
    }

    public class ResourceMappingInfo
    {
        public string Caption { get; set; }
        public string Id { get; set; }
        public string Image { get; set; }
    }

    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping(string name, string member)
        {
            Name = name;
            Member = member;
        }

        public string Name { get; }
        public string Member { get; }
    }

    public class AppointmentCustomFieldMappingCollection : Collection<AppointmentCustomFieldMapping>
    {
    }

    public class ResourceIdCollection : Collection<object>
    {
    }

    /// <summary>
    /// The resources of one appointment; a change is written back to the appointment's mapped
    /// resource field as XML.
    /// </summary>
    public class AppointmentResourceIdCollection : ResourceIdCollection
    {
        internal Action Changed;

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    /// <summary>
    /// A data-bound storage: each row of the data source is one appointment, read and written
    /// through the mappings by property name.
    /// </summary>
    public class AppointmentStorage
    {
        private readonly SchedulerStorage _storage;
        private readonly Dictionary<object, Appointment> _appointments = new Dictionary<object, Appointment>();

        internal AppointmentStorage(SchedulerStorage storage)
        {
            _storage = storage;
        }

        public object DataSource { get; set; }
        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentCustomFieldMappingCollection();
        /// <summary>
        /// Only stored in this stub: resource ids are always kept as XML in the mapped field,
        /// whatever this is set to. In DevExpress that XML form is used only when sharing is on,
        /// and otherwise the field holds a single resource id.
        /// </summary>
        public bool ResourceSharing { get; set; }

        internal IList Rows
        {
            get { return DataSource == null ? new object[0] : ListBindingHelper.GetList(DataSource) as IList ?? new object[0]; }
        }

        /// <summary>The appointments of the data source's rows, in their order.</summary>
        public List<Appointment> Items
        {
            get
            {
                IList rows = Rows;
                foreach (object gone in _appointments.Keys.Where(r => !rows.Contains(r)).ToList())
                {
                    _appointments.Remove(gone);
                }
                return rows.Cast<object>().Select(AppointmentOf).ToList();
            }
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        internal Appointment AppointmentOf(object row)
        {
            Appointment appointment;
            if (!_appointments.TryGetValue(row, out appointment))
            {
                appointment = new Appointment(_storage, row);
                _appointments[row] = appointment;
            }
            return appointment;
        }

        /// <summary>
        /// Adds a new row for the appointment (AddNew of the data source), writes its values into
        /// it and raises AppointmentsInserted.
        /// </summary>
        public int Add(Appointment appointment)
        {
            // No AppointmentInserting event is raised before the row is added, so a handler cannot
            // cancel an insert here as it can in DevExpress.
            object row = DataSource is BindingSource bindingSource ? bindingSource.AddNew() : Activator.CreateInstance(ListBindingHelper.GetListItemType(DataSource));
            if (!(DataSource is BindingSource))
            {
                Rows.Add(row);
            }
            appointment.Attach(_storage, row);
            _appointments[row] = appointment;
            (DataSource as BindingSource)?.EndEdit();
            _storage.OnAppointmentsInserted(new List<Appointment> { appointment });
            return Rows.IndexOf(row);
        }

        /// <summary>
        /// Raises AppointmentDeleting and, unless a handler cancels, removes the row.
        /// </summary>
        public void Remove(Appointment appointment)
        {
            PersistentObjectCancelEventArgs args = new PersistentObjectCancelEventArgs(appointment);
            _storage.OnAppointmentDeleting(args);
            if (args.Cancel || appointment.Row == null)
            {
                return;
            }
            if (DataSource is BindingSource bindingSource)
            {
                bindingSource.Remove(appointment.Row);
            }
            else
            {
                Rows.Remove(appointment.Row);
            }
            // Nothing is raised once the row is gone, unlike DevExpress, which follows the removal
            // with AppointmentsDeleted.
            _appointments.Remove(appointment.Row);
        }
    }

    public class ResourceStorage
    {
        public object DataSource { get; set; }
        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();

        /// <summary>(id, caption) of each resource row.</summary>
        public List<KeyValuePair<object, string>> Items
        {
            get
            {
                IList rows = DataSource == null ? new object[0] : ListBindingHelper.GetList(DataSource) as IList ?? new object[0];
                return rows.Cast<object>().Select(r => new KeyValuePair<object, string>(Appointment.Read(r, Mappings.Id), Convert.ToString(Appointment.Read(r, Mappings.Caption)))).ToList();
            }
        }
    }

    public class SchedulerStorage : Component
    {
        private int _updateLevel;

        public SchedulerStorage()
        {
            Appointments = new AppointmentStorage(this);
        }

        public AppointmentStorage Appointments { get; }
        public ResourceStorage Resources { get; } = new ResourceStorage();

        public event PersistentObjectsEventHandler AppointmentsInserted;
        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectCancelEventHandler AppointmentDeleting;

        /// <summary>Raised after a change, once the outermost EndUpdate has run.</summary>
        public event EventHandler StorageChanged;

        public void BeginUpdate()
        {
            _updateLevel++;
        }

        public void EndUpdate()
        {
            if (_updateLevel > 0 && --_updateLevel == 0)
            {
                StorageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Appointment CreateAppointment(AppointmentType type)
        {
            return new Appointment(type);
        }

        public AppointmentExportSynchronizer CreateOutlookExportSynchronizer()
        {
            return new AppointmentExportSynchronizer(this);
        }

        public AppointmentImportSynchronizer CreateOutlookImportSynchronizer()
        {
            return new AppointmentImportSynchronizer(this);
        }

        internal void OnAppointmentsInserted(IList appointments)
        {
            AppointmentsInserted?.Invoke(this, new PersistentObjectsEventArgs(appointments));
        }

        internal void OnAppointmentsChanged(IList appointments)
        {
            AppointmentsChanged?.Invoke(this, new PersistentObjectsEventArgs(appointments));
        }

        internal void OnAppointmentDeleting(PersistentObjectCancelEventArgs args)
        {
            AppointmentDeleting?.Invoke(this, args);
        }
    }

    /// <summary>
    /// One appointment of a storage: its values live in its data-source row (through the
    /// mappings), or in the appointment itself until it is added to a storage.
    /// </summary>
    public class Appointment : PersistentObject
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private SchedulerStorage _storage;
        private int _updateLevel;

        internal Appointment(AppointmentType type)
        {
            _values["Type"] = (int)type;
            CustomFields = new CustomFieldCollection(this);
        }

        internal Appointment(SchedulerStorage storage, object row)
            : this(AppointmentType.Normal)
        {
            _storage = storage;
            Row = row;
        }

        internal object Row { get; private set; }

        public CustomFieldCollection CustomFields { get; }

        public string Subject { get { return (string)Get("Subject"); } set { Set("Subject", value); } }
        public string Description { get { return (string)Get("Description"); } set { Set("Description", value); } }
        public string Location { get { return (string)Get("Location"); } set { Set("Location", value); } }
        /// <summary>
        /// Setting Start leaves End unchanged in this stub. In DevExpress the appointment keeps its
        /// duration, so End moves along with Start.
        /// </summary>
        public DateTime Start { get { return (DateTime)(Get("Start") ?? DateTime.MinValue); } set { Set("Start", value); } }
        public DateTime End { get { return (DateTime)(Get("End") ?? DateTime.MinValue); } set { Set("End", value); } }
        public bool AllDay { get { return (bool)(Get("AllDay") ?? false); } set { Set("AllDay", value); } }

        public AppointmentType Type
        {
            get { return (AppointmentType)Convert.ToInt32(Get("Type") ?? 0); }
        }

        public bool IsRecurring
        {
            get { return Type != AppointmentType.Normal; }
        }

        public bool IsOccurrence
        {
            get { return Type == AppointmentType.Occurrence; }
        }

        public bool IsException
        {
            get { return Type == AppointmentType.ChangedOccurrence || Type == AppointmentType.DeletedOccurrence; }
        }

        public int RecurrenceIndex
        {
            // Always -1 in this stub, even for occurrences and changed or deleted occurrences. In
            // DevExpress, -1 marks only appointments that are not part of a series, and the others
            // give their index in the series.
            get { return -1; }
        }

        public RecurrenceInfo RecurrenceInfo
        {
            // Each read parses the stored XML into a new object, so changes made to the returned
            // RecurrenceInfo are never written back. DevExpress returns the appointment's own
            // recurrence object, and editing it changes the series.
            get { return (RecurrenceInfo)new RecurrenceInfoXmlPersistenceHelper(new RecurrenceInfo(), DateTimeSavingMode.Utc).FromXml((string)Get("RecurrenceInfo")); }
        }

        /// <summary>The exceptions (changed or deleted occurrences) stored for this pattern.</summary>
        public List<Appointment> GetExceptions()
        {
            RecurrenceInfo info = RecurrenceInfo;
            if (Type != AppointmentType.Pattern || info == null || _storage == null)
            {
                return new List<Appointment>();
            }
            return _storage.Appointments.Items.Where(a => a.IsException && a.RecurrenceInfo != null && a.RecurrenceInfo.Id == info.Id).ToList();
        }

        public bool HasExceptions
        {
            get { return GetExceptions().Any(); }
        }

        /// <summary>The resource ids, read from and written to the mapped resource XML.</summary>
        public AppointmentResourceIdCollection ResourceIds
        {
            get
            {
                AppointmentResourceIdCollection ids = new AppointmentResourceIdCollection();
                ResourceIdCollection stored = (ResourceIdCollection)new AppointmentResourceIdCollectionXmlPersistenceHelper(new ResourceIdCollection()).FromXml((string)Get("ResourceId"));
                foreach (object id in stored ?? new ResourceIdCollection())
                {
                    ids.Add(id);
                }
                ids.Changed = () => Set("ResourceId", new AppointmentResourceIdCollectionXmlPersistenceHelper(ids).ToXml());
                return ids;
            }
        }

        public object GetSourceObject(SchedulerStorage storage)
        {
            return ReferenceEquals(storage, _storage) ? Row : null;
        }

        public void BeginUpdate()
        {
            _updateLevel++;
        }

        /// <summary>Ends a change; the storage raises AppointmentsChanged for it.</summary>
        public void EndUpdate()
        {
            if (_updateLevel > 0 && --_updateLevel == 0 && _storage != null)
            {
                _storage.OnAppointmentsChanged(new List<Appointment> { this });
            }
        }

        public void Delete()
        {
            _storage?.Appointments.Remove(this);
        }

        internal void Attach(SchedulerStorage storage, object row)
        {
            _storage = storage;
            Row = row;
            foreach (KeyValuePair<string, object> value in _values.ToList())
            {
                Set(value.Key, value.Value);
            }
        }

        private string Member(string field)
        {
            if (field.StartsWith("cf:"))
            {
                AppointmentCustomFieldMapping mapping = _storage.Appointments.CustomFieldMappings.FirstOrDefault(m => m.Name == field.Substring(3));
                return mapping == null ? null : mapping.Member;
            }
            return (string)typeof(AppointmentMappingInfo).GetProperty(field).GetValue(_storage.Appointments.Mappings, null);
        }

        internal object Get(string field)
        {
            if (Row == null)
            {
                object value;
                return _values.TryGetValue(field, out value) ? value : null;
            }
            return Read(Row, Member(field));
        }

        /// <summary>
        /// Setting a value raises no event in this stub, and only EndUpdate reports a change. In
        /// DevExpress a property change made outside BeginUpdate and EndUpdate raises
        /// AppointmentsChanged by itself.
        /// </summary>
        internal void Set(string field, object value)
        {
            if (Row == null)
            {
                _values[field] = value;
                return;
            }
            string member = Member(field);
            PropertyDescriptor property = member == null ? null : TypeDescriptor.GetProperties(Row)[member];
            if (property != null && !property.IsReadOnly)
            {
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(Row, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            }
        }

        internal static object Read(object row, string member)
        {
            PropertyDescriptor property = member == null ? null : TypeDescriptor.GetProperties(row)[member];
            return property == null ? null : property.GetValue(row);
        }
    }

    public class CustomFieldCollection
    {
        private readonly Appointment _appointment;

        internal CustomFieldCollection(Appointment appointment)
        {
            _appointment = appointment;
        }

        public object this[string name]
        {
            get { return _appointment.Get("cf:" + name); }
            set { _appointment.Set("cf:" + name, value); }
        }
    }
}
