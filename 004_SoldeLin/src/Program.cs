using System;
using System.Configuration;
using System.Windows.Forms;
using Entities.Messaging.Constants;
using SoldeLin.Core.Shared;
using SystemShared;

namespace SoldeLin
{
    /// <summary>
    /// The start of the program: signs in, loads the lookup lists and shows the main window.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
        }

        /// <summary>
        /// Every step of the start but the message loop, so that a caller can run the window itself.
        /// </summary>
        public static MainForm Start()
        {
            SystemGlobals.EventTracking = new TelneniaEventAPI.EventCollection(AppDomain.CurrentDomain.BaseDirectory, "SoldeLinLog");
            // A window's unhandled error is logged and the program goes on, as Windows Forms does by
            // default; Mono would otherwise close every window.
            Application.ThreadException += (sender, e) => SystemGlobals.EventTracking.LogException(System.Reflection.MethodBase.GetCurrentMethod(), e.Exception, true);
            SystemGlobals.User = SignIn.SignInUser(ConfigurationManager.AppSettings["UserName"]);
            SystemGlobals.ApplicationUID = Guid.NewGuid();
            SystemGlobals.AgencyName = ConfigurationManager.AppSettings["AgencyName"];
            SystemGlobals.SpellChecker = new DevExpress.XtraSpellChecker.SpellChecker();
            SystemTypes.GetSystemTypes();
            Reports.Shared.Classes.DatasourceMethods.FillReportLists();
            // The merge editor sends its letters to notes, tasks and e-mails through the notes' own screens.
            Reports.Merge.Classes.MergeMethods.CreateNoteTemplate = (section, dataSectionCode, isEmail, template, uid, rtf) => SoldeLin.Notes.Classes.FormManager.NewNoteTemplate(section, dataSectionCode, isEmail, template, uid, rtf);
            Reports.Merge.Classes.MergeMethods.SaveNoteFromTemplate = (noteHeader, userUID, isNew) => Proxies.ProxyManager.ThinDataServiceProxy.SaveNote(noteHeader, userUID);
            Cleanup.CleanOnStartupShutdown();
            // The working files of attachments, documents and exports go to the temp folder beside the program.
            SystemMethods.CheckForAndCreateFolder(Globals.TempPath);
            // The NY ID card's XML goes to the xml folder beside the program.
            SystemMethods.CheckForAndCreateFolder(Globals.XMLPath);
            Globals.MessageSwitchboard = new MessageSwitchboard();
            // One seat: the message service turns away a second user while this one is signed in.
            if (Globals.MessageSwitchboard.LoginClient(SystemGlobals.User, SystemGlobals.ApplicationUID, 1, "127.0.0.1", true).Topic == Topics.KillIms)
                throw new InvalidOperationException("Another user is signed in on the only seat.");

            MainForm mainForm = new MainForm();
            SystemGlobals.MainForm = mainForm;
            return mainForm;
        }
    }
}
