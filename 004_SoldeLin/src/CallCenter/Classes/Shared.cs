using System.Windows.Forms;
using Entities.CallCenter.Classes;
using SystemShared;

namespace SoldeLin.CallCenter.Classes
{
    /// <summary>
    /// What every way of answering a call shares.
    /// </summary>
    public static class Shared
    {
        /// <summary>
        /// Gives the call to the signed-in user. A call another user has already taken is refused.
        /// </summary>
        public static bool TakeCall(CallData callData)
        {
            if (callData.UserAssigned && callData.UserUID != SystemGlobals.User.UID)
            {
                MessageBox.Show(string.Format("Line {0} has already been taken by {1}.", callData.LineNumber, callData.UserName), "Call Taken",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            callData.UserUID = SystemGlobals.User.UID;
            callData.UserName = SystemGlobals.User.DisplayName;
            return true;
        }
    }
}
