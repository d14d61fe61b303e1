namespace CustomControls.Constants
{
    /// <summary>
    /// Formats a grid can be exported to. The Export* values are the items of the export menus
    /// that CustomControlMethods.BuildExportItems builds.
    /// </summary>
    public enum ExportOption
    {
        None,
        Print,
        ExportCsv,
        ExportTxt,
        ExportRtf,
        ExportImage,
        ExportHtml,
        ExportWord,
        ExportExcel,
        Excel,
        PDF,
        WordTable
    }
}
