/*
 * Collection of per-track event lists; A tells whether a list for the same track is already held
 * and, while looking, drops lists whose track comparison throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Permissions;
using Sony.Vegas;

namespace TimelineTools
{
    public sealed class TrackEventItemListSet : List<TrackEventItemList>
    {
        public TrackEventItemListSet ( )
        {
        }

        /// <summary>
        /// Lists without a track never match, on either side. Broken lists are removed only when no
        /// match is found, since a match returns at once; removal waits until after the loop
        /// because the set can't change while it is enumerated.
        /// </summary>
        public bool A ( TrackEventItemList list )
        {
            TrackEventItemListSet broken = new TrackEventItemListSet ();
            foreach ( TrackEventItemList item in this )
            {
                try
                {
                    if ( item.track != (Track)null)
                    {
                        if ( list.track!=(Track)null)
                        {
                            if ( item.track.Equals ( list.track ) )
                            {
                                return true;
                            }
                        }
                    }
                }
                catch
                {
                    broken.Add ( item );
                }
            }
            if ( broken.Count > 0 )
            {
                foreach ( TrackEventItemList item in broken )
                {
                    base.Remove ( item );
                }
            }
            return false;
        }
    }
}
