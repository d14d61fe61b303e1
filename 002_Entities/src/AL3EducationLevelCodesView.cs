using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A row of the AL3 education level codes view.
    /// </summary>
    [DataContract(IsReference = true)]
    public class AL3EducationLevelCodesView
    {
    }
}
