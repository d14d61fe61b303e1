/*
 * Describes one email attachment by displayed name and path.
 */
namespace Entities
{
    public class EmailAttachment
    {
        public string DisplayName { get; set; }
        public string Path { get; set; }
    }
}
