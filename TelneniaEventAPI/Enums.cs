/*
 * Level, section and event type written into each event line of EventCollection's log.
 */
namespace TelneniaEventAPI
{
    public enum LevelEnum
    {
        Error,
        Critical
    }

    public enum SectionEnum
    {
        Application,
        Storage
    }

    public enum EventTypeEnum
    {
        Exception,
        Update
    }
}
