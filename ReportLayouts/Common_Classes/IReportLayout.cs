namespace ReportLayouts.Common_Classes
{
    /// <summary>
    /// A layout whose title the report screens set (custom title, or the report's name).
    /// </summary>
    public interface IReportLayout
    {
        string TitleLabelText { get; set; }
    }
}
