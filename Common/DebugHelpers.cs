using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Common
{
    public static class DebugHelpers
    {
        /// <summary>
        /// Writes a trace line with the time, the calling member and place, and the message, so
        /// that the steps before a fault can be followed in the trace output.
        /// </summary>
        public static void DropDebugBreadcrumb(string message, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} ({2}:{3}) {4}", DateTime.Now, memberName, Path.GetFileName(sourceFilePath), sourceLineNumber, message));
        }
    }
}
