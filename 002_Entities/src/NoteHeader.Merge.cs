using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// What a merge reads and sets on a note thread: the template a note template was made from,
    /// the contact link and the task.
    /// </summary>
    public partial class NoteHeader
    {
        [DataMember]
        public Guid? MergeTemplateUID { get; set; }

        /// <summary>
        /// Links the thread to a contact, once.
        /// </summary>
        public void LinkContact(Guid contactUID)
        {
            if (!Contacts.Any(c => c.UID == contactUID))
            {
                Contacts.Add(new Contact { UID = contactUID });
            }
        }

        /// <summary>
        /// Puts a new task on the thread unless it has one.
        /// </summary>
        public void AssignTask()
        {
            if (!HasTask)
            {
                ToggleTaskAssigned();
            }
        }
    }
}
