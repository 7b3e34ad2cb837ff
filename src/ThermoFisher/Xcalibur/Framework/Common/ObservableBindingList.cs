/*
 * Exposes one collection to both WPF-style change notification and Windows Forms binding by
 * wrapping itself in a BindingList<T> that uses this collection as its underlying list. Every
 * change runs through the ObservableCollection, and its CollectionChanged is translated into a
 * ListChanged event. IBindingList members are forwarded to the wrapper, except sorting and
 * searching, which are rejected. Each item that implements INotifyPropertyChanged is hooked while
 * it sits in the list, and its changes surface as ItemPropertyChanged rather than ListChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.Common
{
	/// <summary>
	///     An implementation of <see cref="ObservableCollection{T}" /> that implements <see cref="IBindingList" /> as well.
	/// </summary>
	public class ObservableBindingList<T> : ObservableCollection<T>, IObserableBindingList, IRaiseItemChangedEvents
	{
		/// <summary>
		/// Created in every constructor via Initialize; it holds this collection as its list, so
		/// changes made through it, such as AddNew, land here and raise CollectionChanged.
		/// </summary>
		private BindingList<T> _bindingList;

		#region Constructors

		/// <summary>
		///     Default constructor.
		/// </summary>
		public ObservableBindingList()
		{
			Initialize();
		}

		/// <summary>
		///     Constructor with an enumerable.
		/// </summary>
		public ObservableBindingList(IEnumerable<T> collection)
			: base(collection)
		{
			Initialize();
		}

		/// <summary>
		///     Construct with a <see cref="List{T}" />.
		/// </summary>
		public ObservableBindingList(List<T> list)
			: base(list)
		{
			Initialize();
		}

		/// <summary>
		///     Initialize internal structures.
		/// </summary>
		private void Initialize()
		{
			// With no AddingNew handler on this private wrapper, AddNew builds items through T's
			// parameterless constructor, so it fails for types without one.
			_bindingList = new BindingList<T>(this) {AllowNew = true};
			// The base constructors copy the initial items without raising CollectionChanged, so
			// they are hooked here by enumerating the wrapper, which reads this collection.
			Subscribe(_bindingList);
		}

		#endregion


		#region IBindingList Members

		/// <summary>
		///     See <see cref="IBindingList.RaiseListChangedEvents" />.
		/// </summary>
		public bool RaiseListChangedEvents
		{
			// One flag is shared with the wrapper; OnCollectionChanged also checks it, so setting
			// it false silences the forwarded ListChanged while CollectionChanged still fires.
			get { return _bindingList.RaiseListChangedEvents; }
			set { _bindingList.RaiseListChangedEvents = value; }
		}

		/// <summary>
		///     See <see cref="IBindingList.AddIndex" />.
		/// </summary>
		public void AddIndex(PropertyDescriptor property)
		{
			((IBindingList)_bindingList).AddIndex(property);
		}

		/// <summary>
		///     See <see cref="IBindingList.AddNew" />.
		/// </summary>
		public object AddNew()
		{
			return _bindingList.AddNew();
		}

		/// <summary>
		///     See <see cref="IBindingList.AllowEdit" />.
		/// </summary>
		public bool AllowEdit
		{
			get { return _bindingList.AllowEdit; }
		}

		/// <summary>
		///     See <see cref="IBindingList.AllowNew" />.
		/// </summary>
		public bool AllowNew
		{
			get { return _bindingList.AllowNew; }
		}

		/// <summary>
		///     See <see cref="IBindingList.AllowRemove" />.
		/// </summary>
		public bool AllowRemove
		{
			get { return _bindingList.AllowRemove; }
		}

		/// <summary>
		///     See <see cref="IBindingList.ApplySort" />.
		/// </summary>
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			// SupportsSorting and SupportsSearching report the wrapper's values, which are false
			// for a plain BindingList<T>, so consumers that honor them do not call here.
			throw new NotSupportedException();
		}

		/// <summary>
		///     See <see cref="IBindingList.Find" />.
		/// </summary>
		public int Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		///     See <see cref="IBindingList.IsSorted" />.
		/// </summary>
		public bool IsSorted
		{
			get { return ((IBindingList)_bindingList).IsSorted; }
		}

		/// <summary>
		///     See <see cref="IBindingList.ListChanged" />.
		/// </summary>
		public event ListChangedEventHandler ListChanged;

		/// <summary>
		///     See <see cref="IBindingList.RemoveIndex" />.
		/// </summary>
		public void RemoveIndex(PropertyDescriptor property)
		{
			((IBindingList)_bindingList).RemoveIndex(property);
		}

		/// <summary>
		///     See <see cref="IBindingList.RemoveSort" />.
		/// </summary>
		[ExcludeFromCodeCoverage]
		public void RemoveSort()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		///     See <see cref="IBindingList.SortDirection" />.
		/// </summary>
		public ListSortDirection SortDirection
		{
			get { return ((IBindingList)_bindingList).SortDirection; }
		}

		/// <summary>
		///     See <see cref="IBindingList.SortProperty" />.
		/// </summary>
		public PropertyDescriptor SortProperty
		{
			get { return ((IBindingList)_bindingList).SortProperty; }
		}

		/// <summary>
		///     See <see cref="IBindingList.SupportsChangeNotification" />.
		/// </summary>
		public bool SupportsChangeNotification
		{
			get { return ((IBindingList)_bindingList).SupportsChangeNotification; }
		}

		/// <summary>
		///     See <see cref="IBindingList.SupportsSearching" />.
		/// </summary>
		public bool SupportsSearching
		{
			get { return ((IBindingList)_bindingList).SupportsSearching; }
		}

		/// <summary>
		///     See <see cref="IBindingList.SupportsSorting" />.
		/// </summary>
		public bool SupportsSorting
		{
			get { return ((IBindingList)_bindingList).SupportsSorting; }
		}

		#endregion

		#region IRaiseItemChangedEvents

		/// <summary>
		///     See <see cref="IRaiseItemChangedEvents" />.
		/// </summary>
		public bool RaisesItemChangedEvents
		{
			// False because item property changes are surfaced through ItemPropertyChanged, not as
			// ListChanged ItemChanged events.
			get { return false; }
		}

		#endregion

		#region Event Forwarding

		/// <summary>
		///     Intercept changes that can not be accessed any other way, (e.g. clearing the list).
		/// </summary>
		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
		{
			// The base call runs first, so CollectionChanged subscribers see each change before
			// ListChanged subscribers do.
			base.OnCollectionChanged(e);

			// Detaching old items before attaching new ones keeps the hooks balanced: a Replace
			// moves the hook to the new item, and a Move, which lists the same item in both, ends
			// with exactly one hook.
			Unsubscribe(e.OldItems);
			Subscribe(e.NewItems);

			// Copied to a local so that an unsubscribe between the null check and the call cannot
			// leave a null delegate.
			ListChangedEventHandler handler = ListChanged;

			if (_bindingList.RaiseListChangedEvents && handler != null)
			{
				// Indexes pass through unchanged: removing the item at 3 gives ItemDeleted with
				// index 3, and moving index 2 to 0 gives ItemMoved with new index 0 and old index
				// 2.
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						handler(this, new ListChangedEventArgs(ListChangedType.ItemAdded, e.NewStartingIndex));
						break;

					case NotifyCollectionChangedAction.Remove:
						handler(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, e.OldStartingIndex));
						break;

					case NotifyCollectionChangedAction.Replace:
						handler(this, new ListChangedEventArgs(ListChangedType.ItemChanged, e.NewStartingIndex, e.OldStartingIndex));
						break;

					case NotifyCollectionChangedAction.Move:
						handler(this, new ListChangedEventArgs(ListChangedType.ItemMoved, e.NewStartingIndex, e.OldStartingIndex));
						break;


					default:
						handler(this, new ListChangedEventArgs(ListChangedType.Reset, e.NewStartingIndex, e.OldStartingIndex));
						break;
				}
			}
		}

		#endregion


		#region INotifyItemPropertyChanged Members

		/// <summary>
		///     See <see cref="INotifyItemPropertyChanged.ItemPropertyChanged" />.
		/// </summary>
		public event ItemPropertyChangedEventHandler ItemPropertyChanged;

		/// <summary>
		///     Raises an item changed.
		/// </summary>
		protected virtual void OnItemPropertyChanged(INotifyPropertyChanged item, PropertyChangedEventArgs args)
		{
			if (ItemPropertyChanged != null)
			{
				// The list, not the item, is the sender; the changed item and the property name
				// travel in the arguments.
				ItemPropertyChanged(this, new ItemPropertyChangedEventArgs(item, args.PropertyName));
			}
		}

		#endregion

		#region Item Event Wireup

		/// <summary>
		///     Handle a property changing on an item.
		/// </summary>
		private void HandleItemPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			// This handler is attached only to items that implement INotifyPropertyChanged, so the
			// cast recovers the changed item.
			OnItemPropertyChanged(sender as INotifyPropertyChanged, args);
		}

		/// <summary>
		///     Unsubscribe from items in the list.
		/// </summary>
		private void Unsubscribe(IEnumerable list)
		{
			if (list == null)
			{
				return;
			}

			// OfType drops both null entries and items that do not implement
			// INotifyPropertyChanged.
			foreach (INotifyPropertyChanged item in list.OfType<INotifyPropertyChanged>())
			{
				if (item != null)
				{
					item.PropertyChanged -= HandleItemPropertyChanged;
				}
			}
		}

		/// <summary>
		///     Subscribe to items.
		/// </summary>
		private void Subscribe(IEnumerable list)
		{
			if (list == null)
			{
				return;
			}

			// An item held twice is hooked twice, so one property change on it raises
			// ItemPropertyChanged twice; removing one copy detaches only one hook.
			foreach (INotifyPropertyChanged item in list.OfType<INotifyPropertyChanged>())
			{
				if (item != null)
				{
					item.PropertyChanged += HandleItemPropertyChanged;
				}
			}
		}

		/// <summary>
		///     See <see cref="ObservableCollection{T}.ClearItems" />.
		/// </summary>
		protected override void ClearItems()
		{
			// Clear raises a Reset whose OldItems is null, so OnCollectionChanged cannot detach
			// anything; the hooks must be removed here while the items are still present.
			Unsubscribe(this);

			base.ClearItems();
		}

		#endregion

		#region ICancelAddNew Members

		/// <summary>
		///     See <see cref="ICancelAddNew.CancelNew" />
		/// </summary>
		public void CancelNew(int itemIndex)
		{
			// Nothing is removed from the list; the cancelled index only goes to AddNewCancelled
			// subscribers, and EndNew below does nothing.
			AddNewCancelled?.Invoke(this, new AddNewCancelledArgs(itemIndex));
		}

		/// <summary>
		///     See <see cref="ICancelAddNew.EndNew" />
		/// </summary>
		public void EndNew(int itemIndex)
		{
		}

		/// <summary>
		///     See <see cref="IObserableBindingList.AddNewCancelled" />
		/// </summary>
		public event EventHandler<AddNewCancelledArgs> AddNewCancelled;

		#endregion
	}
}
