using System.IO;
using System.Windows.Forms;

namespace SoldeLin.Core.Shared
{
    /// <summary>
    /// Process-wide state of the program: the message switchboard, the program's working folders
    /// and the number of customer pop-outs open.
    /// </summary>
    public static partial class Globals
    {
        public static MessageSwitchboard MessageSwitchboard { get; set; }

        /// <summary>
        /// The temp folder beside the executable, the one Cleanup empties at start and shutdown.
        /// </summary>
        public static string TempPath
        {
            get { return Path.GetDirectoryName(Application.ExecutablePath) + @"\temp\"; }
        }

        public static string XMLPath
        {
            get { return Path.GetDirectoryName(Application.ExecutablePath) + @"\xml\"; }
        }

        public static int EntityPopoutFormsCount { get; set; }
    }
}
