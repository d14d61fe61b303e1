using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// When the thread last changed, and the notes pointed at their thread.
    /// </summary>
    public partial class NoteHeader
    {
        [DataMember]
        public DateTime? ChangeStamp
        {
            get { return _changeStamp; }
            set
            {
                if (!Equals(_changeStamp, value))
                {
                    _changeStamp = value;
                    OnPropertyChanged("ChangeStamp");
                }
            }
        }
        private DateTime? _changeStamp;

        /// <summary>
        /// Points each note of the thread at the thread (its UID and the header itself).
        /// </summary>
        public void PopulateLinkedItems()
        {
            foreach (Note note in Notes)
            {
                note.NoteHeaderUID = UID;
                note.NoteHeader = this;
            }
        }
    }
}
