using System.Runtime.Serialization;

namespace Entities.Admin
{
    /// <summary>
    /// The agency's general settings.
    /// </summary>
    [DataContract(IsReference = true)]
    public class GeneralSetting
    {
    }
}
