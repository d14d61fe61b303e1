/*
 * Carries a transfer choice: target user and display name, voicemail flag, and note continuation.
 */
using System;

namespace SoldeLin.CallCenter.Forms
{
    public class TransferInfo
    {
        public Guid? UserUID { get; set; }
        public Boolean ToVoicemail { get; set; }
        public Boolean ContinueNote { get; set; }
        public String UserDisplayName { get; set; }
    }
}
