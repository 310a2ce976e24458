using System;
using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The time line.
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public sealed class OG : List<MG>, LG
    {
        /// <summary>
        /// Initializes the time line.
        /// </summary>
        public OG()
            :
            base(new List<MG>())
        {
        }

        /// <summary>
        /// Indexes the list directly, so an index outside 0 to Count-1 throws instead of returning
        /// null.
        /// </summary>
        public MG get_A(int index)
        {
            return base[index];
        }

        public MG get_A(Guid id)
        {
            // Returns the first track with a matching id; null when no track matches.
            foreach (MG track in this)
            {
                if (track.get_S() == id)
                {
                    return track;
                }
            }

            return null;
        }

        public MG get_A(string name)
        {
            foreach (MG track in this)
            {
                // The name comparison is exact and case-sensitive; with duplicate names the first
                // wins, and null when none match.
                if (track.get_L() == name)
                {
                    return track;
                }
            }

            return null;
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
