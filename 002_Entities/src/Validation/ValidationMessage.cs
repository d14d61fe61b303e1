/*
 * Holds one shared, generic message for reporting an invalid value.
 */
namespace Entities.Validation
{
    public static class ValidationMessage
    {
        public const string Blank = "This value is not valid.";
    }
}
