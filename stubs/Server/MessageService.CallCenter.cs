// Stand-in for the missing server: the calls on the lines, as the call-center messages ("CC") report them.
using System;
using Entities.CallCenter.Classes;

namespace Server
{
    public partial class MessageService
    {
        private static bool _linesTaken;

        /// <summary>
        /// Once a process: the calls the phone system holds on the agency's lines (PhoneLineCall), each a new call from now.
        /// </summary>
        private static void TakeLines(string dataFile)
        {
            lock (Calls)
            {
                if (_linesTaken)
                    return;
                _linesTaken = true;
                foreach (CallData call in new Db(dataFile).Query<CallData>("SELECT * FROM PhoneLineCall"))
                {
                    call.UID = Guid.NewGuid();
                    call.DateTime = DateTime.Now;
                    KeepCall(call);
                }
            }
        }

        /// <summary>
        /// Each line holds its latest call; a call that ended leaves its line.
        /// </summary>
        private static void KeepCall(CallData callData)
        {
            if (callData == null)
                return;

            lock (Calls)
            {
                Calls.RemoveAll(c => c.LineNumber == callData.LineNumber);
                if (callData.CallPoint != CallPoint.Ended)
                    Calls.Add(callData);
            }
        }
    }
}
