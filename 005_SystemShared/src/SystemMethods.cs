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

		/// <summary>
		/// Reads the whole file. A temporary file (assumeTemp) is deleted once read.
		/// </summary>
		public static byte[] FilePathToByteArray(string filePath, bool assumeTemp)
			{
			byte[] bytes = File.ReadAllBytes(filePath);
			if (assumeTemp)
				File.Delete(filePath);
			return bytes;
			}

		/// <summary>
		/// Reads the stream from its position to its end.
		/// </summary>
		public static byte[] FileStreamToByteArray(FileStream stream)
			{
			using (MemoryStream memoryStream = new MemoryStream())
				{
				stream.CopyTo(memoryStream);
				return memoryStream.ToArray();
				}
			}

		public static void SaveByteArray(string filePath, byte[] bytes)
			{
			File.WriteAllBytes(filePath, bytes);
			}

		/// <summary>
		/// Opens the file in the program the system gives its type; exited runs when that program
		/// closes.
		/// </summary>
		public static void OpenFileWithDefaultApplication(string filePath, EventHandler exited)
			{
			Process process = new Process { StartInfo = new ProcessStartInfo(filePath) { UseShellExecute = true }, EnableRaisingEvents = true };
			process.Exited += exited;
			process.Start();
			}

		[DllImport("user32.dll", EntryPoint = "FlashWindow")]
		private static extern bool FlashWindowEx(IntPtr hwnd, bool invert);
		}
	}
