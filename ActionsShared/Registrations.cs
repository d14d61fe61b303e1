using Outlook = Microsoft.Office.Interop.Outlook;

namespace ActionsShared
{
    /// <summary>
    /// Reaching Outlook from the program.
    /// </summary>
    public static class Registrations
    {
        public delegate void OutlookSelectionDelegate(Outlook.Selection selection);

        /// <summary>
        /// Reads the mail items selected in Outlook (what was dragged from it) without Outlook's
        /// security prompt, and hands them to the callback.
        /// </summary>
        public static void DisableOutlookSecurity(OutlookSelectionDelegate selectionDelegate)
        {
            Outlook.Application application = new Outlook.Application();
            Outlook.Explorer explorer = application.ActiveExplorer();
            if (explorer != null && explorer.Selection != null)
            {
                selectionDelegate(explorer.Selection);
            }
        }
    }
}
