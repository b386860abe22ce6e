/*
 * Tests Merge on an observable collection keyed by Id. It starts with ids 1, 2, 3 and 5 and merges
 * in id 1 unchanged, id 3 renamed and a new id 4. Ids 2 and 5 must be removed, leaving 1, 3 and 4
 * in that order.
 */
using System.Collections.ObjectModel;
using System.Linq;
using QuariLio.Common.Collections;
using Xunit;

namespace QuariLio.Common.Tests
{
    public class CollectionTests
    {
        class Item : IObservableObject<Item, int>
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public bool Changed(Item other) => Name != other.Name;
        }

        [Fact]
        public void MergeAddsRemovesAndReplacesOnlyChangedItems()
        {
            var kept = new Item { Id = 1, Name = "a" };
            var collection = new ObservableCollection<Item> { kept, new Item { Id = 2, Name = "b" }, new Item { Id = 3, Name = "c" }, new Item { Id = 5, Name = "e" } };
            var changed = new Item { Id = 3, Name = "C" };
            var added = new Item { Id = 4, Name = "d" };

            collection.Merge<Item, int>(new[] { new Item { Id = 1, Name = "a" }, changed, added });

            Assert.Equal(new[] { 1, 3, 4 }, collection.Select(i => i.Id));
            // Assert.Same checks identity: the unchanged item must stay the original instance,
            // while the changed and added ones must be the incoming instances.
            Assert.Same(kept, collection[0]);
            Assert.Same(changed, collection[1]);
            Assert.Same(added, collection[2]);
        }
    }
}
