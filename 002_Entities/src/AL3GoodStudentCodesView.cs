using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 good student codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3GoodStudentCodesView
    {
    }
}
