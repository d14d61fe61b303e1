/*
 * Groups downloads by MachineAddress under a heading per group, with columns PolicyNumber,
 * LOBCode, TransactionCode, DownloadDate.
 */
using ReportLayouts.Templates;

namespace ReportLayouts
{
    public class DownloadListByCarrier : ReportTemplate
    {
        public DownloadListByCarrier() : base("Download List By Carrier", "MachineAddress", "PolicyNumber", "LOBCode", "TransactionCode", "DownloadDate")
        {
        }
    }
}
