/*
 * Groups downloads by their DownloadDate text, with columns PolicyNumber, LOBCode, TransactionCode
 * and MachineAddress.
 */
using ReportLayouts.Templates;

namespace ReportLayouts
{
    public class DownloadListByDate : ReportTemplate
    {
        public DownloadListByDate() : base("Download List By Date", "DownloadDate", "PolicyNumber", "LOBCode", "TransactionCode", "MachineAddress")
        {
        }
    }
}
