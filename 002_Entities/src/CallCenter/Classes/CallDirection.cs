namespace Entities.CallCenter.Classes
{
    /// <summary>
    /// Whether a call came in to the agency or went out from it.
    /// </summary>
    public enum CallDirection
    {
        Inbound,
        Outbound
    }
}
