using System.Runtime.Serialization;

namespace Entities.CallCenter.Classes
{
    /// <summary>
    /// One call on a call-center line, as the message service holds it.
    /// </summary>
    [DataContract]
    public class CallData
    {
    }
}
