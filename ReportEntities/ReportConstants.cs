using System;
using System.Drawing;

namespace ReportEntities
{
    public static class ReportConstants
    {
        /// <summary>
        /// Which kinds of entity a report or filter covers.
        /// </summary>
        public enum EntityScopeType
        {
            AgencyAndBrokeredCustomersAndProspects,
            AgencyOnly,
            BrokeredCustomersAndProspectsOnly,
            AgencyRecordLinked,
            NotLinked,
            UserLinked,
            All,
            UserOnly,
            Agency,
            AgencyRecord,
            Both,
            Customer,
            General
        }

        /// <summary>
        /// How a report or search is saved: Save and New overwrite it, Edit changes its name and
        /// details, SaveAs and CreateNew store a copy.
        /// </summary>
        public enum SaveType
        {
            New,
            CreateNew,
            Edit,
            Save,
            SaveAs
        }

        // The top report categories, whose glyph a favourite tile shows.
        public static readonly Guid CategoryAccounting = new Guid("5b7a3f10-6c1e-4d0a-9a51-0c2f4e8b1a01");
        public static readonly Guid CategoryAdmin = new Guid("5b7a3f10-6c1e-4d0a-9a51-0c2f4e8b1a02");
        public static readonly Guid CategoryCustomers = new Guid("c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e01");
        public static readonly Guid CategoryFiles = new Guid("c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e06");
        public static readonly Guid CategoryNotes = new Guid("c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e05");
        public static readonly Guid CategoryPolicies = new Guid("c41d8e0a-6f27-4b3c-9e15-8a7b6c5d4e03");
        public static readonly Guid CategoryProspects = new Guid("5b7a3f10-6c1e-4d0a-9a51-0c2f4e8b1a07");
        public static readonly Guid CategoryActivities = new Guid("5b7a3f10-6c1e-4d0a-9a51-0c2f4e8b1a08");

        // Favourite tile colours: the first five tiles of a group take the primary colour, the
        // next five the secondary.
        public static readonly Color UserFavoriteFirstPrimaryColor = Color.FromArgb(0, 114, 198);
        public static readonly Color UserFavoriteFirstSecondaryColor = Color.FromArgb(0, 158, 73);
        public static readonly Color AdminFavoriteFirstPrimaryColor = Color.FromArgb(104, 33, 122);
        public static readonly Color AdminFavoriteSecondaryPrimaryColor = Color.FromArgb(186, 85, 0);

        public static readonly Color RegularControlColor = Color.White;
        public static readonly Color RequiredControlColor = Color.LightYellow;

        /// <summary>
        /// The required-field name that makes the additional fields filter required.
        /// </summary>
        public const string RequiredAdditionalKeyfield = "AdditionalFields";

        /// <summary>
        /// Guards the shared report lists while they are read or reloaded.
        /// </summary>
        public static readonly object LockObject = new object();
    }
}
