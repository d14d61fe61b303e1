/*
 * String lookup codes for AL3 risk fields such as pool type, heat source, construction, siding,
 * roof, foundation and residence type. Each constant pairs a field name with its short code so
 * that all callers share one spelling.
 */
namespace SoldeLin.Risks.Constants
{
    public static class AL3LookUpCodes
    {
        public const string SwimmingPoolType = "SPLCD";
        public const string HeatSource = "PHEAT";
        public const string ImprovementCode = "IMPCD";
        public const string ProtectionalDevice = "PDSCD";
        public const string DoorLock = "DLCD";
        public const string ProtectionalDeviceSprinkler = "PDKCD";
        public const string DwellingUse = "DWTCD";
        public const string OccupancyType = "OCTCD";
        public const string ConstructionType = "CTCD";
        public const string SidingType = "SIDTY";
        public const string RoofType = "RFTYP";
        public const string FoundationCode = "FNDCD";
        public const string ResidenceType = "TTPCD";
    }
}
