// Placeholder: Quotes/QuoteLine.cs imports this namespace but uses no type from it.
namespace Entities.Enums
{
    internal static class NamespacePlaceholder
    {
    }
}
