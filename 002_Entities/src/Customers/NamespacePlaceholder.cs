namespace Entities.Customers
{
    /// <summary>
    /// Holds the namespace that the x-date display imports without naming anything in it.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
