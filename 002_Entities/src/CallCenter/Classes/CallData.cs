using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace Entities.CallCenter.Classes
{
    /// <summary>
    /// One call on a call-center line, as the message service holds it: the line, the caller, the
    /// entity the caller was matched to and the user who took the call (the line row shows that user
    /// as it changes).
    /// </summary>
    [DataContract]
    public class CallData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public int LineNumber { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        [DataMember]
        public string CallerName { get; set; }

        [DataMember]
        public Guid? LocationUID { get; set; }

        [DataMember]
        public Guid? EntityUID { get; set; }

        [DataMember]
        public Guid? UserUID { get; set; }

        [DataMember]
        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("UserName"));
            }
        }
        private string _userName;

        [DataMember]
        public CallPoint CallPoint { get; set; }

        [DataMember]
        public CallDirection CallDirection { get; set; }

        [DataMember]
        public bool Transferred { get; set; }

        [DataMember]
        public bool TransferManaged { get; set; }

        [DataMember]
        public bool ToVoicemail { get; set; }

        [DataMember]
        public bool ContinueNote { get; set; }

        [DataMember]
        public bool IsCloudPhone { get; set; }

        [DataMember]
        public DateTime DateTime { get; set; }

        public bool EntityAssigned
        {
            get { return EntityUID.HasValue && EntityUID.Value != Guid.Empty; }
        }

        public bool UserAssigned
        {
            get { return UserUID.HasValue && UserUID.Value != Guid.Empty; }
        }

        /// <summary>
        /// Ten digits as (555) 123-4567; any other number as given.
        /// </summary>
        public string FormattedPhoneNumber
        {
            get
            {
                string digits = new string((PhoneNumber ?? string.Empty).Where(char.IsDigit).ToArray());
                if (digits.Length == 11 && digits[0] == '1')
                    digits = digits.Substring(1);
                return digits.Length == 10 ? string.Format("({0}) {1}-{2}", digits.Substring(0, 3), digits.Substring(3, 3), digits.Substring(6)) : PhoneNumber;
            }
        }
    }
}
