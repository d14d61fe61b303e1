/*
 * Ungrouped download list with columns PolicyNumber, LOBCode, TransactionCode, DownloadDate and
 * ChangePremium, one line per row.
 */
using ReportLayouts.Templates;

namespace ReportLayouts
{
    public class DownloadListWithChangePremium : ReportTemplate
    {
        public DownloadListWithChangePremium() : base("Download List With Change Premium", null, "PolicyNumber", "LOBCode", "TransactionCode", "DownloadDate", "ChangePremium")
        {
        }
    }
}
