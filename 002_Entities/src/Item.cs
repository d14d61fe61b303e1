using System;
using System.Runtime.Serialization;

namespace Entities
{
    /// <summary>
    /// A description and the value it stands for, as lists and filters offer them.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Item : IComparable
    {
        public Item()
        {
        }

        public Item(string description, object value)
        {
            Description = description;
            Value = value;
        }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public object Value { get; set; }

        /// <summary>
        /// Lists of items sort by their descriptions.
        /// </summary>
        public int CompareTo(object obj)
        {
            return string.Compare(Description, (obj as Item)?.Description, StringComparison.CurrentCulture);
        }
    }
}
