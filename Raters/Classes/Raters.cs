using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using DevExpress.XtraBars;
using Entities.Quotes;
using SoldeLin.Core.Shared;
using SystemShared;

namespace Raters.Classes
{
    /// <summary>
    /// The third-party raters the user has set up: their menu items, and the quote handed to a
    /// rater as an XML file (opened by the rater's own program when it has one).
    /// </summary>
    public class Raters
    {
        /// <summary>
        /// One item per rater of the current user, carrying its UserRater in Tag.
        /// </summary>
        public static void BuildRaterItems(BarSubItem parentItem, ItemClickEventHandler clickEvent)
        {
            if (SystemGlobals.User == null)
                return;

            foreach (UserRater userRater in SystemGlobals.User.UserRaters.OrderBy(r => r.RaterCode))
            {
                var item = new BarButtonItem
                {
                    Caption = userRater.Rater != null && !string.IsNullOrEmpty(userRater.Rater.DisplayName) ? userRater.Rater.DisplayName : userRater.RaterCode,
                    Tag = userRater
                };
                item.ItemClick += clickEvent;
                parentItem.AddItem(item);
            }
        }

        /// <summary>
        /// Writes the quote as XML into the XML folder, named by rater and quote, and starts the
        /// rater's program on it when the rater has one. Returns the file written.
        /// </summary>
        public string CreateRaterXML(UserRater userRater, Quote quote)
        {
            Directory.CreateDirectory(Globals.XMLPath);
            string fileName = Path.Combine(Globals.XMLPath, string.Format("{0}_{1}.xml", userRater.RaterCode, quote.UID));

            using (var stream = File.Create(fileName))
            {
                new DataContractSerializer(typeof(Quote)).WriteObject(stream, quote);
            }

            if (userRater.Rater != null && userRater.Rater.HasExternalEXE)
            {
                Process.Start(userRater.ExternalEXEPath, "\"" + fileName + "\"");
            }

            return fileName;
        }
    }
}
