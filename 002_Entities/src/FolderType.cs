using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A kind of file folder.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FolderType
    {
    }
}
