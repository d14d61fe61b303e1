// Stand-in for the missing server: the calls on the lines, as the call-center messages ("CC") report them.
using Entities.CallCenter.Classes;

namespace Server
{
    public partial class MessageService
    {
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
