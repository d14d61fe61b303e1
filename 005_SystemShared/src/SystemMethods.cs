using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SystemShared
	{
	public static class SystemMethods
		{
		public static void WriteToEventLog(this Exception ex)
			{
			SystemGlobals.EventTracking?.LogException(new StackFrame(1).GetMethod(), ex, false);
			}

		public static void CheckForAndCreateFolder(this string path)
			{
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);
			}

		public static void FlashWindow(Form form)
			{
			// The taskbar flash is a Windows call; elsewhere the window is brought forward instead.
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				FlashWindowEx(form.Handle, true);
			else
				form.Activate();
			}

		[DllImport("user32.dll", EntryPoint = "FlashWindow")]
		private static extern bool FlashWindowEx(IntPtr hwnd, bool invert);
		}
	}
