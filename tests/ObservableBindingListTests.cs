/*
 * Checks how the list turns collection changes into ListChanged events and forwards property
 * changes only from items it still holds. It also checks that RaiseListChangedEvents mutes only
 * ListChanged, how AddNew and CancelNew behave, and that sorting and searching are rejected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ThermoFisher.UXLibrary.Common;
using ThermoFisher.Xcalibur.Framework.Common;
using Xunit;

namespace Framework.UI.Tests
{
    public class Item : ViewModelBase
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            // Raises PropertyChanged on every set, even for an unchanged value.
            set { _name = value; OnPropertyChanged(nameof(Name)); }
        }
    }

    public class ObservableBindingListTests
    {
        [Fact]
        public void CollectionChangesBecomeListChangedWithTheirIndexes()
        {
            var list = new ObservableBindingList<Item>(new[] { new Item(), new Item(), new Item() });
            var events = new List<string>();
            list.ListChanged += (s, e) => events.Add($"{e.ListChangedType} {e.NewIndex} {e.OldIndex}");

            list.Add(new Item());
            list.RemoveAt(1);
            list[0] = new Item();
            list.Move(2, 0);
            list.Clear();

            // Each entry reads type, NewIndex, OldIndex. The add lands at 3, removing index 1
            // leaves three items so the move takes index 2 to 0, and Clear gives a Reset with both
            // indexes -1.
            Assert.Equal(new[] { "ItemAdded 3 -1", "ItemDeleted 1 -1", "ItemChanged 0 0", "ItemMoved 0 2", "Reset -1 -1" }, events);
        }

        [Fact]
        public void ItemPropertyChangesAreRaisedWhileTheItemIsHeld()
        {
            var kept = new Item();
            var removed = new Item();
            var list = new ObservableBindingList<Item>(new List<Item> { kept, removed });
            var changes = new List<Tuple<object, object, string>>();
            list.ItemPropertyChanged += (s, e) => changes.Add(Tuple.Create(s, e.Item, e.PropertyName));

            kept.Name = "a";
            // Removing an item and clearing the list must detach the list from those items, so the
            // later changes to "b" and "c" raise nothing.
            list.Remove(removed);
            removed.Name = "b";
            list.Clear();
            kept.Name = "c";

            // The sender is the list itself, not the item.
            Assert.Equal(new[] { Tuple.Create<object, object, string>(list, kept, "Name") }, changes);
        }

        [Fact]
        public void RaiseListChangedEventsFalseSilencesOnlyListChanged()
        {
            var list = new ObservableBindingList<Item> { RaiseListChangedEvents = false };
            int listChanged = 0, collectionChanged = 0;
            list.ListChanged += (s, e) => listChanged++;
            list.CollectionChanged += (s, e) => collectionChanged++;

            list.Add(new Item());

            Assert.Equal(0, listChanged);
            Assert.Equal(1, collectionChanged);
        }

        [Fact]
        public void AddNewAddsThroughTheCollectionAndCancelNewReportsTheIndex()
        {
            var list = new ObservableBindingList<Item>();
            var added = new List<object>();
            var cancelled = new List<int>();
            // The handler reads NewItems directly, so the test expects only additions from the
            // calls below.
            list.CollectionChanged += (s, e) => added.AddRange(e.NewItems.Cast<object>());
            list.AddNewCancelled += (s, e) => cancelled.Add(e.ItemIndex);

            var item = list.AddNew();
            // CancelNew only reports the index: the asserts below still find the item in the list.
            list.CancelNew(0);

            Assert.Same(item, Assert.Single(added));
            Assert.Same(item, Assert.Single(list));
            Assert.Equal(new[] { 0 }, cancelled);
        }

        [Fact]
        public void SortingAndSearchingAreRejected()
        {
            var list = new ObservableBindingList<Item>();
            var property = TypeDescriptor.GetProperties(typeof(Item))["Name"];

            Assert.Throws<NotSupportedException>(() => list.ApplySort(property, ListSortDirection.Ascending));
            Assert.Throws<NotSupportedException>(() => list.Find(property, "a"));
        }
    }
}
