using System.IO;
using System.Runtime.Serialization;

namespace Entities.Classes
{
    /// <summary>
    /// Deep copies of entity graphs, kept as restore points while a record is edited.
    /// </summary>
    public static class Clonehelper
    {
        /// <summary>
        /// Copies the whole graph through the data contract serializer, keeping shared references
        /// and the change trackers' states.
        /// </summary>
        public static T Clone<T>(this T source)
        {
            if (source == null)
                return default(T);

            var serializer = new DataContractSerializer(source.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, source);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
