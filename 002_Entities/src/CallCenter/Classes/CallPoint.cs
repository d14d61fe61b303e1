namespace Entities.CallCenter.Classes
{
    /// <summary>
    /// Where a call stands: still on an inbound line, or handed on (transferred or ended).
    /// </summary>
    public enum CallPoint
    {
        Inbound,
        Transferred,
        Ended
    }
}
