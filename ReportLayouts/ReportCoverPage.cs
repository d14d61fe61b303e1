/*
 * Renders the cover page as text lines: the title, the preparer, the run time in invariant short
 * date-time form, then the filter text one line per line break. SetUpReport has to be called
 * before rendering, and it stamps the run time at that moment, not when the page renders.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraReports.UI;

namespace ReportLayouts
{
    /// <summary>
    /// The cover page put before a report: its title, who ran it, when, and the filters it ran with.
    /// </summary>
    public class ReportCoverPage : XtraReport
    {
        private string _title, _user, _parameters;
        private DateTime _ranDate;

        public void SetUpReport(string title, string user, string parameters)
        {
            _title = title;
            _user = user;
            _parameters = parameters;
            _ranDate = DateTime.Now;
        }

        protected override IEnumerable<string> RenderLines()
        {
            yield return _title;
            yield return string.Empty;
            yield return string.Format("Prepared by: {0}", _user);
            yield return string.Format(CultureInfo.InvariantCulture, "Date: {0:g}", _ranDate);
            yield return string.Empty;
            yield return "Filters:";
            // "\r\n" is listed before "\n" so a Windows break splits once; null parameters give
            // one empty line under Filters:.
            foreach (string line in (_parameters ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
                yield return line;
        }
    }
}
