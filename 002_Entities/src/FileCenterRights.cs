/*
 * Carries one user's file center permissions as five independent flags keyed by UserUID; a plain
 * data contract with no change tracking, whose default instance grants nothing.
 */
using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// What a user with file center rights may do.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FileCenterRights
    {
        [DataMember]
        public Guid UserUID { get; set; }

        [DataMember]
        public bool AllowView { get; set; }

        [DataMember]
        public bool AllowFolderSetup { get; set; }

        [DataMember]
        public bool AllowNewDocument { get; set; }

        [DataMember]
        public bool AllowNewAttachment { get; set; }

        [DataMember]
        public bool AllowUnlockedAttachments { get; set; }
    }
}
