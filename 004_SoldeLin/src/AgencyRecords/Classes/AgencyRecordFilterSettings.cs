/*
 * Holds filter choices for agency records: an optional agency, a name-match mode and a status
 * choice, each mode kept as its own flag.
 */
namespace SoldeLin.AgencyRecords.Classes
{
    using System;

    public class AgencyRecordFilterSettings
    {
        public System.Guid? Agency { get; set; }

        public bool NameContains { get; set; }

        public bool NameStartsWith { get; set; }

        public bool StatusActive { get; set; }

        public bool StatusAll { get; set; }

        public bool StatusInactive { get; set; }
    }
}
