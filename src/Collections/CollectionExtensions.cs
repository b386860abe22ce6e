/*
 * Reconciles a Collection<T> in place with a new set of items matched by Id. Merge adds items
 * whose Id is new and removes items whose Id is gone. It then passes each remaining pair to
 * ReplaceIfChanged, which swaps in the new item only when Changed reports a difference. For
 * example, Ids [1,2,3] merged with [2,3,4] become [2,3,4].
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace QuariLio.Common.Collections
{
    public static class CollectionExtensions
    {
        public static void Merge<T, TKey>(this Collection<T> collection, IEnumerable<T> newData) where T : IObservableObject<T,TKey>
        {
            // ToDictionary throws ArgumentException if newData holds two items with the same Id.
            var newDataDict = newData.ToDictionary(i => i.Id, i => i);
            foreach (T toAdd in newDataDict.Values.Where(i => !collection.Select(o => o.Id).Contains(i.Id)))
            {
                collection.Add(toAdd);
            }
            // ToArray materialises the indices before any removal, because the collection cannot
            // change while this query enumerates it. The indices are removed from highest to
            // lowest so that each RemoveAt leaves the indices still waiting valid.
            foreach(var i in collection.Where(i => !newDataDict.Values.Select(o => o.Id).Contains(i.Id)).Select(collection.IndexOf).OrderByDescending(i => i).ToArray())
            {
                collection.RemoveAt(i);
            }
            for (var i= 0; i < collection.Count; i++)
            {
                // Each Id left at this point exists in newDataDict because the previous step
                // removed the rest, so the lookup finds a match.
                collection.ReplaceIfChanged<T, TKey>(collection[i], newDataDict[collection[i].Id]);
            }
        }

        public static void ReplaceIfChanged<TClass, TKey>(
            this Collection<TClass> collection, 
            TClass orig,
            TClass other) where 
            TClass : IObservableObject<TClass, TKey>
        {
            if (orig.Changed(other))
            {
                // Writing through the indexer keeps the item's position. If orig is not in the
                // collection, IndexOf returns -1 and the indexer throws
                // ArgumentOutOfRangeException.
                collection[collection.IndexOf(orig)] = other;
            }
        }
    }
}
