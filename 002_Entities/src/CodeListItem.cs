/*
 * Holds one code list entry: a code and its description.
 */
namespace Entities
{
    public class CodeListItem
    {
        public string Code { get; set;}

        public string Description { get; set; }
    }

    
}
