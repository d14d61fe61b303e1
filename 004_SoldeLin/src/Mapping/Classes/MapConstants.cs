/*
 * Holds the MappingDestination enum, which names four web map services.
 */
namespace SoldeLin.Mapping.Classes
{
    public static class MapConstants
    {
        public enum MappingDestination
        {
            Bing,
            Google,
            MapQuest,
            Yahoo
        }
    }
}
