using System;
using System.Runtime.Serialization;

namespace Entities.Appointments
{
    /// <summary>
    /// A user's Outlook sync on one computer: what it includes and when it last ran.
    /// </summary>
    [DataContract(IsReference = true)]
    public class OutlookSyncSetting
    {
        [DataMember] public Guid UID { get; set; }
        [DataMember] public Guid UserUID { get; set; }
        [DataMember] public string ComputerName { get; set; }
        [DataMember] public bool IncludeAppointments { get; set; }
        [DataMember] public DateTime? LastSyncRan { get; set; }
    }
}
