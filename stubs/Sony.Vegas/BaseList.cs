// Stand-in for the host's API, written from the project's callers: the list base every host collection derives from.
// Lists may keep their items ordered (by time), own them (back pointers, Index) and refuse removals.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Sony.Vegas
{
    internal interface IOwnerList { void Moved(object item); void Changed(object item); }
    internal interface IListItem { IOwnerList List { get; set; } }
    internal enum Change { TrackCount, TrackState, EventCount, EventTime, EventState, Markers, MediaPool }

    internal static class Util
    {
        internal static bool Set<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            return true;
        }
    }

    public class BaseList<T> : IEnumerable<T>, IOwnerList
    {
        internal readonly List<T> items = new List<T>();
        internal virtual bool Owns => true;

        public int Count => items.Count;
        public T this[int index] => items[index];

        public void Add(T item) => Put(-1, item);

        internal void Put(int index, T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            var owned = Owns ? item as IListItem : null;
            if (owned?.List != null) throw new InvalidOperationException("The item already belongs to a list.");
            if (!Accept(item)) return;
            items.Insert(index < 0 ? PlaceOf(item) : index, item);
            if (owned != null) owned.List = this;
            Added(item);
        }

        public bool Remove(T item)
        {
            int i = items.IndexOf(item);
            if (i < 0 || !Removable(i)) return false;
            RemoveAt(i);
            return true;
        }

        public void RemoveAt(int index)
        {
            T item = items[index];
            if (!Removable(index)) throw new InvalidOperationException("This item cannot be removed.");
            items.RemoveAt(index);
            if (Owns && item is IListItem owned && owned.List == this) owned.List = null;
            Removed(item);
        }

        public void Clear()
        {
            for (int i = items.Count - 1; i >= 0; i--)
                if (Removable(i)) RemoveAt(i);
            Cleared();
        }

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items.ToArray()).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal virtual bool Accept(T item) => true;
        internal virtual int PlaceOf(T item) => items.Count;
        internal virtual bool Removable(int index) => true;
        internal virtual void Added(T item) { }
        internal virtual void Removed(T item) { }
        internal virtual void Cleared() { }
        internal virtual void ItemChanged(T item) { }

        // Index after the last item whose key is not later than the item's key (keeps insertion order for ties).
        internal int After(Func<T, Timecode> key, T item)
        {
            Timecode t = key(item);
            int i = items.Count;
            while (i > 0 && key(items[i - 1]) > t) i--;
            return i;
        }

        void IOwnerList.Moved(object item)
        {
            if (items.Remove((T)item)) items.Insert(PlaceOf((T)item), (T)item);
            ItemChanged((T)item);
        }

        void IOwnerList.Changed(object item) => ItemChanged((T)item);
    }
}
