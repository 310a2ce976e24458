using System.Collections;
using System.Collections.Generic;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// The marker items gathered for the marker list before they are sorted and shown.
    /// </summary>
    public sealed class MarkerItemList : List<VD>
    {
        /// <summary>
        /// True when an item already sits at this position.
        /// </summary>
        public bool IsProjectMarkerPresent(Timecode position)
        {
            foreach (VD item in this)
            {
                if (item.Position == position)
                {
                    return true;
                }
            }
            return false;
        }

        public ArrayList ToArrayList()
        {
            return new ArrayList(this);
        }
    }
}
