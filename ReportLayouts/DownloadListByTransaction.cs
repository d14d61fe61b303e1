/*
 * Groups downloads by TransactionCode under a heading per group, with columns PolicyNumber,
 * LOBCode, MachineAddress, DownloadDate.
 */
using ReportLayouts.Templates;

namespace ReportLayouts
{
    public class DownloadListByTransaction : ReportTemplate
    {
        public DownloadListByTransaction() : base("Download List By Transaction", "TransactionCode", "PolicyNumber", "LOBCode", "MachineAddress", "DownloadDate")
        {
        }
    }
}
