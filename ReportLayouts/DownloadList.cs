/*
 * Ungrouped download list with columns MachineAddress, PolicyNumber, LOBCode, TransactionCode and
 * DownloadDate.
 */
using ReportLayouts.Templates;

namespace ReportLayouts
{
    public class DownloadList : ReportTemplate
    {
        public DownloadList() : base("Download List", null, "MachineAddress", "PolicyNumber", "LOBCode", "TransactionCode", "DownloadDate")
        {
        }
    }
}
