namespace Disposition.Classes
{
    /// <summary>
    /// The disposition classes' namespace, which the mapped commission import imports; it calls
    /// nothing of it yet.
    /// </summary>
    internal static class DispositionNamespace
    {
    }
}
