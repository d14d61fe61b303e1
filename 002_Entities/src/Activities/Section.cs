using System;
using System.Runtime.Serialization;

namespace Entities.Activities
{
    /// <summary>
    /// An area of the program that activities are logged under (FILE, TASK, NOTE, POL...).
    /// </summary>
    [DataContract]
    public class Section
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
