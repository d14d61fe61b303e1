// Stand-in for DevExpress: the printing system of a report, a list of plain text pages.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// One printed page: its lines of text.
    /// </summary>
    public partial class Page
    {
        public Page(IEnumerable<string> lines, object document = null)
        {
            Lines = lines.ToList();
            Document = document;
        }

        /// <summary>
        /// The report that built the page.
        /// </summary>
        public object Document { get; private set; }

        public List<string> Lines { get; private set; }

        public override string ToString()
        {
            return string.Join("\r\n", Lines);
        }
    }

    public partial class PageList : List<Page>
    {
    }

    public partial class PrintingSystem
    {
        public PageList Pages { get; } = new PageList();

        public bool ContinuousPageNumbering { get; set; } = true;

        /// <summary>
        /// The pages as text, each ended by its page number. With ContinuousPageNumbering off, the
        /// pages of each report (a cover page's, the report's own) are numbered from one.
        /// </summary>
        public string GetText()
        {
            var writer = new StringWriter();
            for (int i = 0; i < Pages.Count; i++)
            {
                writer.WriteLine(Pages[i]);
                int number = ContinuousPageNumbering ? i + 1 : Pages.Take(i + 1).Count(p => p.Document == Pages[i].Document);
                writer.WriteLine(string.Format("- {0} -", number));
                writer.WriteLine();
            }
            return writer.ToString();
        }

        public void ExportToText(string fileName)
        {
            File.WriteAllText(fileName, GetText());
        }
    }
}
