/*
 * Lets callers write collection.UpdateEntityKeyCollection(list, key) instead of calling Methods
 * directly.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Entities.Risks
{
    /// <summary>
    /// Methods.UpdateEntityKeyCollection called on the collection it updates.
    /// </summary>
    public static class EntityCollectionExtensions
    {
        /// <summary>
        /// Passes every argument through unchanged, and isComplex defaults to false.
        /// </summary>
        public static void UpdateEntityKeyCollection<T>(this ObservableCollection<T> collection, List<T> list, string keyFieldName, bool isComplex = false)
        {
            Methods.UpdateEntityKeyCollection(collection, list, keyFieldName, isComplex);
        }
    }
}
