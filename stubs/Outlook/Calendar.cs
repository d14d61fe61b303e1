// Stands in for the Outlook interop: the calendar of this machine's Outlook, whose folders keep the appointment items saved into them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// An Outlook appointment. Save files it in its calendar folder and stamps EntryID (once)
    /// and LastModificationTime, as Outlook does.
    /// </summary>
    public class AppointmentItem
    {
        public AppointmentItem(string folderPath)
        {
            FolderPath = folderPath;
        }

        public string FolderPath { get; }
        public string EntryID { get; private set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDayEvent { get; set; }
        public bool IsRecurring { get; set; }
        public DateTime LastModificationTime { get; set; }

        public void Save()
        {
            List<AppointmentItem> items = Calendar.Items(FolderPath);
            if (EntryID == null)
            {
                EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
                items.Add(this);
            }
            LastModificationTime = DateTime.Now;
        }

        public void Delete()
        {
            Calendar.Items(FolderPath).Remove(this);
        }
    }

    /// <summary>
    /// The calendar folders of the Outlook profile (one default calendar), shared by the process.
    /// </summary>
    public static class Calendar
    {
        public const string DefaultFolderPath = @"\\Personal Folders\Calendar";

        private static readonly Dictionary<string, List<AppointmentItem>> _folders =
            new Dictionary<string, List<AppointmentItem>> { { DefaultFolderPath, new List<AppointmentItem>() } };

        public static string[] FolderPaths
        {
            get { return _folders.Keys.ToArray(); }
        }

        public static List<AppointmentItem> Items(string folderPath)
        {
            List<AppointmentItem> items;
            return _folders.TryGetValue(folderPath ?? DefaultFolderPath, out items) ? items : _folders[DefaultFolderPath];
        }
    }
}
