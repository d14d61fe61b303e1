using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Outlook;

namespace SoldeLin.Appointments.Classes
{
    /// <summary>
    /// The exchange with Outlook: the export writes the loaded appointments into the calendar,
    /// the import reads the calendar back; both match records through the OutlookID custom field.
    /// </summary>
    public partial class OutlookSyncProcessor
    {
        private void ExportAppointments()
        {
            // An appointment that the export links to a new Outlook item is saved with its new
            // OutlookID through the scheduler save path.
            StorageControl.AppointmentsInserted += AppointmentsInserted;
            StorageControl.AppointmentsChanged += AppointmentsChanged;

            AppointmentExportSynchronizer synchronizer = StorageControl.CreateOutlookExportSynchronizer();
            Synchronize(synchronizer, AppointmentExportSynchronizing, AppointmentExportSynchronized);
        }

        private void ImportAppointments()
        {
            // Records created by the import keep an empty UID until AppointmentImportSynchronized
            // gives them one, so the scheduler save path stays out of the import.
            StorageControl.AppointmentsInserted -= AppointmentsInserted;
            StorageControl.AppointmentsChanged -= AppointmentsChanged;

            AppointmentImportSynchronizer synchronizer = StorageControl.CreateOutlookImportSynchronizer();
            Synchronize(synchronizer, AppointmentImportSynchronizing, AppointmentImportSynchronized);

            ModifyRecurrences();
            UpdateAppointments();
        }

        private void Synchronize(AppointmentSynchronizer synchronizer, AppointmentSynchronizingEventHandler synchronizing, AppointmentSynchronizedEventHandler synchronized)
        {
            synchronizer.ForeignIdFieldName = "OutlookID";
            ((ISupportCalendarFolders)synchronizer).CalendarFolderName = OutlookCalendarPaths[0];
            synchronizer.AppointmentSynchronizing += synchronizing;
            synchronizer.AppointmentSynchronized += synchronized;
            synchronizer.Synchronize();
            synchronizer.AppointmentSynchronizing -= synchronizing;
            synchronizer.AppointmentSynchronized -= synchronized;
        }
    }
}
