/*
 * Keeps a list of Fax records that Windows Forms data binding can show, sort and watch for
 * changes. Items enter through the internal Add and leave through RemoveAt, and each raises a
 * ListChanged event with the affected index. ApplySort reorders the whole list with
 * ObjectPropertyComparer and raises one Reset event. Other inherited ArrayList mutators change the
 * contents without raising any event.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace JallaVik.FaxManNet 
{
	public class Log : ArrayList, IBindingList
	{
		//-------------------------------------------------
		private ListChangedEventHandler onListChanged;

		//-------------------------------------------------
		PropertyDescriptor	sortProperty = null;
		/// <summary>
		/// Set by AddIndex or ApplySort and cleared only by RemoveSort.
		/// </summary>
		bool				isSorted = false;
		/// <summary>
		/// Stays at its default, Ascending, until ApplySort assigns it.
		/// </summary>
		ListSortDirection	listSortDirection;

		/// <summary>
		/// A single Reset argument object, reused for every ApplySort notification.
		/// </summary>
		ListChangedEventArgs resetEvent = 
			new ListChangedEventArgs(ListChangedType.Reset, -1);
		//-------------------------------------------------
		internal Log ()
		{
		}
		//-------------------------------------------------
		internal void Add (Fax fx)
		{
			// The index that ArrayList.Add returns is the new last position, and the ItemAdded
			// event reports it to bound controls.
			int index = base.Add (fx);
			OnListChanged (new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}
		//-------------------------------------------------
		public override void RemoveAt (int index)
		{
			base.RemoveAt (index);
			ListChangedEventArgs e = 
				new ListChangedEventArgs(ListChangedType.ItemDeleted, index);
			OnListChanged (e);
		}

		//-------------------------------------------------
		public Fax this[int index] 
		{
			get { return (Fax) base[index]; }
		}
		
		//-------------------------------------------------
		public void AddIndex(PropertyDescriptor property) 
		{
			// We only have one index, and it's always in place ("indexed").
			isSorted = true;
			sortProperty = property;
		}

		//-------------------------------------------------
		public bool AllowNew
		{
			get { return false; }
		}
		
		//-------------------------------------------------
		public void ApplySort(
			PropertyDescriptor property, 
			ListSortDirection direction) 
		{
			isSorted = true;
			sortProperty = property;
			listSortDirection = direction;	

			// Sort the list using a Comparer helper class.
			ObjectPropertyComparer comparer = 
				new ObjectPropertyComparer(property);
			// The list is always sorted ascending first, and a descending request is met by
			// reversing that result.
			this.Sort(comparer);

			// If ListSortDirection is descending, reverse the list.
			if (direction == ListSortDirection.Descending)
			{
				this.Reverse();
			}
			OnListChanged (resetEvent);
		}
		
		//-------------------------------------------------
		public PropertyDescriptor SortProperty 
		{
			get { return sortProperty; }
		}
		
		//-------------------------------------------------
		public int Find(PropertyDescriptor property, object key) 
		{
			return 0;
		}
		
		//-------------------------------------------------
		public bool SupportsSorting 
		{
			get { return true; }
		}

		//-------------------------------------------------
		public bool IsSorted 
		{
			get { return isSorted; }
		}
		
		//-------------------------------------------------
		public bool AllowRemove 
		{
			get { return true; }
		}
		
		//-------------------------------------------------
		public bool SupportsSearching 
		{
			get { return false; }
		}
		
		//-------------------------------------------------
		public ListSortDirection SortDirection 
		{
			get { return listSortDirection; }
		}


		//-----------------------------
		protected virtual void OnListChanged(ListChangedEventArgs ev)
		{
			if (this.onListChanged != null) 
			{
				onListChanged(this, ev);
			}
		}

		//-----------------------------
		event ListChangedEventHandler IBindingList.ListChanged 
		{
			// The event is implemented explicitly, so handlers can subscribe only through an
			// IBindingList reference. Delegate.Combine and Delegate.Remove keep the multicast
			// chain in onListChanged.
			add { onListChanged = (ListChangedEventHandler) Delegate.Combine(onListChanged, value); }
			remove { onListChanged = (ListChangedEventHandler) Delegate.Remove(onListChanged, value); }
		}

		
		//-----------------------------
		public bool SupportsChangeNotification 
		{
			get { return true; }
		}
		
		
		//-----------------------------
		public void RemoveSort() 
		{
			isSorted = false;
			sortProperty = null;
		}		
		
		//-----------------------------
		public object AddNew() 
		{
			return null;
		}
		
		//-----------------------------
		public bool AllowEdit 
		{
			get { return false; }
		}
		
		//-----------------------------
		public void RemoveIndex(PropertyDescriptor property) 
		{
			// Remove the "fake" index on the property
			this.sortProperty = null;
		}
	}

	//*********************************
	public class ObjectPropertyComparer : IComparer 
	{
		private PropertyDescriptor Property;
		
		//-------------------------------------------------
		public ObjectPropertyComparer(PropertyDescriptor property) 
		{
			Property = property;
		}

		//-------------------------------------------------
		public int Compare(object x, object y) 
		{
			// Reads the bound property from both items, orders null values before non-null ones,
			// and otherwise uses the value's own CompareTo. For example, null against 3 gives -1
			// and 3 against null gives 1. A non-null value that does not implement IComparable
			// makes the cast throw InvalidCastException.
			object xValue = Property.GetValue(x);
			object yValue = Property.GetValue(y);

			if (xValue != null && yValue == null) return 1;
			if (xValue == null && yValue != null) return -1;
			if (xValue == null && yValue == null) return 0;

			return ((IComparable)xValue).CompareTo(yValue);
		}
	}
	
}
