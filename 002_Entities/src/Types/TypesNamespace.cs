namespace Entities.Types
{
    /// <summary>
    /// The namespace of the entities' type lists; the ACORD fill imports it and names nothing in it.
    /// </summary>
    internal static class TypesNamespace
    {
    }
}
