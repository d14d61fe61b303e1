namespace Reports.Filters.Classes
{
    /// <summary>
    /// The simple filter of one section: the panel of building blocks that a filter page shows in
    /// simple mode.
    /// </summary>
    public interface ISimpleFilterControl
    {
        bool ContentExists { get; }

        bool ValidateFilters();

        string GenerateSQL(int parameterStartNumber, bool negative);

        string GenerateEnglish(bool negative);

        void ResetValues();
    }
}
