namespace SoldeLin.AcordForms.Properties
{
    /// <summary>
    /// The namespace of the ACORD module's resources; the module's strings and images come from
    /// the program's resources, so it holds nothing else.
    /// </summary>
    internal static class AcordFormsNamespace
    {
    }
}
