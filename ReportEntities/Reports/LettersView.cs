/*
 * Lists one letter for a picker as a serializable row, carrying the Letter fields a list shows but
 * not Body, DocumentData or Hidden, so a listing does not carry the letter's content.
 */
using System;
using System.Runtime.Serialization;

namespace ReportEntities.Reports
{
    /// <summary>
    /// A letter as listed in the letter pickers.
    /// </summary>
    [DataContract]
    public class LettersView
    {
        [DataMember]
        public Guid UID { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Guid? CategoryUID { get; set; }

        [DataMember]
        public string DatasetCode { get; set; }

        [DataMember]
        public bool? WordDoc { get; set; }
    }
}
