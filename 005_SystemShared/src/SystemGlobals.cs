using System;
using System.Windows.Forms;
using DevExpress.XtraSpellChecker;
using TelneniaEventAPI;

namespace SystemShared
	{
	/// <summary>
	/// Process-wide state of the signed-in session, set once by the start of the program.
	/// </summary>
	public static class SystemGlobals
		{
		public static Entities.User User { get; set; }
		public static Form MainForm { get; set; }
		public static EventCollection EventTracking { get; set; }
		public static Guid ApplicationUID { get; set; }
		public static string License { get; set; }
		public static string AgencyName { get; set; }
		public static SpellChecker SpellChecker { get; set; }
		public static int TextMax { get; set; }
		}
	}
