/*
 * Names one email recipient by display name and address.
 */
namespace Entities
{
    public class EmailTo
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
    }
}
