using System;
using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The time line.
    /// </summary>
    public sealed class XmlItemList : List<IXmlItem>, IXmlItemList
    {
        /// <summary>
        /// Initializes the time line.
        /// </summary>
        public XmlItemList()
            :
            base(new List<IXmlItem>())
        {
        }

        /// <summary>
        /// Indexes the list directly, so an index outside 0 to Count-1 throws instead of returning
        /// null.
        /// </summary>
        public new IXmlItem this[int index]
        {
            get
            {
                return base[index];
            }
        }

        public IXmlItem this[Guid id]
        {
            get
            {
                // Returns the first track with a matching id; null when no track matches.
                foreach (IXmlItem track in this)
                {
                    if (track.S == id)
                    {
                        return track;
                    }
                }

                return null;
            }
        }

        public IXmlItem this[string name]
        {
            get
            {
                foreach (IXmlItem track in this)
                {
                    // The name comparison is exact and case-sensitive; with duplicate names the
                    // first wins, and null when none match.
                    if (track.L == name)
                    {
                        return track;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the enumerator for the time line.
        /// </summary>
        public new System.Collections.IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }

        /// <summary>
        /// Returns the total of tracks in the time line.
        /// </summary>
        public new int Count
        {
            get
            {
                return base.Count;
            }
        }

        /// <summary>
        /// Returns the object used to synchronize access to the time line.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                // The list itself is the lock object; the access is never synchronized, as
                // IsSynchronized always returns false.
                return this;
            }
        }

        /// <summary>
        /// Returns whether access to the time line is synchronized.
        /// </summary>
        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }
    }
}
