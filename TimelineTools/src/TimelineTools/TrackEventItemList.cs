/*
 * Holds the editable items for one track's events and reorders them on the timeline. Constructors
 * fill it from a track, optionally filtering by selection or lock state, or from another list.
 * Sorting sets the static column and order on TrackEventItem and sorts with a cached comparison.
 * A(item, target) moves an item to another list position; MoveBackward and MoveForward then plan
 * new Start values so the events pack into the new order while keeping gaps, shift grouped events
 * on other tracks by the same offset, and finally write the starts to the events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using Sony.Vegas;
using A;

namespace TimelineTools
{
    public sealed class TrackEventItemList : List<TrackEventItem>
    {
        /// <summary>
        /// Lock filter for the selective constructor: A takes every event, B only unlocked ones, C
        /// only locked ones.
        /// </summary>
        public enum EventLockFilter
        {
            A,
            B,
            C,
        }

        /// <summary>
        /// Created on the first sort and reused afterwards; it forwards to TrackEventItem.A.
        /// </summary>
        private static Comparison<TrackEventItem> comparison;
        
        public TrackEventItemList ( )
        {
        }
        
        public TrackEventItemList ( TrackEventItemList source )
        {
            // Copies item references from source; the track stays unset, so
            // TrackEventItemListSet.A can never match this list.
            this.axk ( source );
        }
        
        public TrackEventItemList ( Track sourceTrack )
        {
            this.track = sourceTrack;
            foreach ( TrackEvent trackEvent in sourceTrack.Events )
            {
                TrackEventItem item = new TrackEventItem ( trackEvent );
                this.Add ( item );
            }
        }
        
        public TrackEventItemList ( Track sourceTrack, bool selectedOnly, EventLockFilter filter = EventLockFilter.A )
        {
            this.track = sourceTrack;
            foreach ( TrackEvent trackEvent in sourceTrack.Events )
            {
                bool include;
                // Trace: filter C on a locked event gives true; filter C on an unlocked one falls
                // through to false; filter B gives true only when unlocked; filter A takes
                // everything.
                if ( filter!=EventLockFilter.A)
                {
                    if ( filter!=EventLockFilter.C || trackEvent.Locked!=true)
                    {
                        if ( filter==EventLockFilter.B)
                        {
                            include = trackEvent.Locked == false;
                        }
                        else
                        {
                        include = false;
                        }
                    }
                    else
                    {
                    include = true;
                    }
                }
                else
                {
                include = true;
                }
                // With selectedOnly false every event passing the lock filter is added; with true
                // it must also be selected.
                if ( !selectedOnly || selectedOnly && trackEvent.Selected )
                {
                    if ( include )
                    {
                    TrackEventItem item = new TrackEventItem ( trackEvent );
                    this.Add ( item );
                    }
                }
            }
        }

        private Track ownerTrack;

        public Track track
        {
            get
            {
                return this.ownerTrack;
            }
            set
            {
                this.ownerTrack = value;
            }
        }

        /// <summary>
        /// Resets the shared sort state without reordering this list; later comparisons all return
        /// 0.
        /// </summary>
        public void A ( )
        {
            TrackEventItem.ajx = TrackEventItem.EventSortColumn.A;
            TrackEventItem.ajy = SortOrder.None;
        }
        
        public void A ( TrackEventItem.EventSortColumn column, SortOrder order )
        {
            TrackEventItem.ajx = column;
            TrackEventItem.ajy = order;
            if ( TrackEventItemList.comparison == null)
            {
                TrackEventItemList.comparison = new Comparison<TrackEventItem> ( TrackEventItemList.CompareItems );
            }
            // List.Sort is unstable, so items that compare equal, including every item when the
            // order is None, may change places.
            base.Sort ( TrackEventItemList.comparison );
        }
        
        /// <summary>
        /// For each item in other with MoveFlag set, removes the first item here whose event is
        /// equal; flagged-off items are left alone, and the scan stops once this list is empty.
        /// </summary>
        public void A ( TrackEventItemList other )
        {
            for ( int i = 0; i < other.Count; i++ )
            {
                if ( this.Count == 0 )
                {
                    return;
                }
                for ( int j = 0; j < this.Count; j++ )
                {
                    if ( other[i].Evnt.Equals ( base[j].Evnt ) )
                    {
                        if ( other[i].MoveFlag )
                        {
                            // Breaking right after the removal means indices past j, which shifted
                            // down by one, are not read again for this item.
                            base.Remove ( base[j] );
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes at most one matching item here per item in other.
        /// </summary>
        public void B ( TrackEventItemList other )
        {
            foreach ( TrackEventItem removed in other )
            {
                foreach ( TrackEventItem item in this )
                {
                    if ( removed.Evnt.Equals ( item.Evnt ) )
                    {
                        base.Remove ( item );
                        // Breaking out at once is required: the list's enumerator throws on its
                        // next step after the list is changed.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Drops items whose event can no longer give its active take's index; failures are
        /// gathered first and removed after the loop, because the list can't change while it is
        /// being enumerated. Nothing is checked when BF.ano.Project has no tracks.
        /// </summary>
        public void B ( )
        {
            TrackEventItemList invalid = new TrackEventItemList ();
            if ( BF.ano.Project.Tracks.Count == 0 )
            {
                return;
            }
            foreach ( TrackEventItem item in this )
            {
                try
                {
                    int takeIndex = item.Evnt.ActiveTake.Index;
                }
                catch
                {
                    invalid.Add ( item );
                }
            }
            if ( invalid.Count > 0 )
            {
                foreach ( TrackEventItem item in invalid )
                {
                    base.Remove ( item );
                }
            }
        }

        public bool axk ( TrackEventItemList source )
        {
            bool result = false;
            foreach ( TrackEventItem item in source )
            {
                this.Add ( item );
            }
            return result;
        }

        /// <summary>
        /// Matches on the event's Index only, so an event at the same index on a different track
        /// also counts; B below uses Equals instead.
        /// </summary>
        public bool A ( TrackEvent trackEvent )
        {
            foreach ( TrackEventItem item in this )
            {
                int index = item.Evnt.Index;
                if ( index.Equals ( trackEvent.Index ) )
                {
                    return true;
                }
            }
            return false;
        }
        
        public bool B ( TrackEvent trackEvent )
        {
            foreach ( TrackEventItem item in this )
            {
                if ( item.Evnt.Equals ( trackEvent ) )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// If trackEvent is in this list, moves item to the list position equal to trackEvent's
        /// Index through A(item, int).
        /// </summary>
        public void A ( TrackEventItem item, TrackEvent trackEvent )
        {
            for ( int i = 0; i < this.Count; i++ )
            {
                TrackEventItem current = base[i];
                if ( current.Evnt.Equals ( trackEvent ) )
                {
                    this.A ( item, trackEvent.Index );
                    break;
                }
            }
        }
        
        public void C ( )
        {
            foreach ( TrackEventItem item in this )
            {
                item.EventPoints.A ( item.Evnt.Track, item.Evnt );
                item.EventPoints.A ( );
            }
        }
        
        public void D ( )
        {
            foreach ( TrackEventItem item in this )
            {
                item.EventPoints.B ( );
            }
        }

        /// <summary>
        /// Reapplies each item's planned start, with length End minus Start, to its event.
        /// </summary>
        public void E ( )
        {
            foreach ( TrackEventItem item in this )
            {
                this.A ( item, item.Start, item.End - item.Start );
            }
        }
        
        /// <summary>
        /// Grouped events on other tracks move first, while item.Evnt.Start still holds the old
        /// start: their offset from the event is kept and they are placed at item.Start plus that
        /// offset. Example: event at 10 s, member at 12 s and item.Start 20 s put the member at 22
        /// s. The member position uses item.Start, not the start argument.
        /// </summary>
        public void A ( TrackEventItem item, Timecode start, Timecode length )
        {
            bool trackGroupTracks = CheckedOptionList.Opts[IH.A(100878)].Default;
            if ( item.Evnt.IsGrouped )
            {
                foreach ( TrackEvent member in item.Evnt.Group )
                {
                    if ( item.Evnt.Track.Equals ( member.Track ) == false )
                    {
                        // When the option is set, the member's track gets its own list added to
                        // BF.anq unless BF.anq.A returns true for it, and C is run on the new
                        // list.
                        if ( trackGroupTracks )
                        {
                            TrackEventItemList groupTrack = new TrackEventItemList ( member.Track );
                            if ( BF.anq.A ( groupTrack ) == false )
                            {
                                BF.anq.Add ( groupTrack );
                                groupTrack.C ( );
                            }
                        }
                        Timecode offset = member.Start - item.Evnt.Start;
                        member.Start = item.Start + offset;
                    }
                }
            }
            item.Evnt.Start = start;
            item.Evnt.Length = length;
        }

        /// <summary>
        /// Finds the item's current position as source and picks the direction; an out-of-range
        /// target or no change returns silently. Example: source 4 and target 1 go to MoveBackward;
        /// source 1 and target 4 go to MoveForward.
        /// </summary>
        public void A ( TrackEventItem item, int target )
        {
            TrackEvent trackEvent = item.Evnt;
            for ( int i = 0; i < this.Count; i++ )
            {
                TrackEventItem current = this[i];
                if ( current.Evnt.Equals ( trackEvent ) )
                {
                    int source = i;
                    if ( source < 0 || source >= this.Count )
                    {
                        return;
                    }
                    if ( target < 0 || target >= this.Count )
                    {
                        return;
                    }
                    if ( source == target )
                    {
                        return;
                    }
                    if ( source > target )
                    {
                        this.MoveBackward ( item, target );
                        return;
                    }
                    this.MoveForward ( item, target );
                    return;
                }
            }
        }
        
        /// <summary>
        /// Moves an item to an earlier position: items from target to source - 1 shift one place
        /// later, the moved item takes the start of the event it displaces, and each shifted item
        /// starts after the previous one plus a gap taken from the original layout. Example with X
        /// at 0-2, Y at 3-5, Z at 6-7, moving Z to 0: Z starts at 0, X at 2, Y at 5, so Y ends
        /// where Z ended.
        /// </summary>
        private void MoveBackward ( TrackEventItem item, int target )
        {
            TrackEvent trackEvent = item.Evnt;
            bool trackGroupTracks = CheckedOptionList.Opts[IH.A(100878)].Default;
            if ( target < 0 || target >= this.Count )
            {
                return;
            }
            for ( int source = 0; source < this.Count; source++ )
            {
                TrackEventItem moved = this[source];
                if ( moved.Evnt.Equals ( trackEvent ) )
                {
                    try
                    {
                        // Gap between the event at target and its successor, measured before the
                        // list changes.
                        Timecode gap = base[target + 1].Evnt.Start - base[target].Evnt.End;
                        this.RemoveAt ( source );
                        this.Insert ( target, moved );
                        // No event has moved yet, so base[target + 1].Evnt.Start is the old start
                        // of the item pushed aside.
                        moved.Start = base[target + 1].Evnt.Start;
                        Timecode length = moved.Evnt.Length;
                        Timecode nextStart = moved.Start + length + gap;
                        if ( moved.Evnt.IsGrouped )
                        {
                            foreach ( TrackEvent member in moved.Evnt.Group )
                            {
                                if ( moved.Evnt.Track.Equals ( member.Track ) == false )
                                {
                                    // A member on another track is shifted only when its media
                                    // path differs from the event's or it starts at the same time.
                                    if ( moved.Evnt.ActiveTake.MediaPath.Equals ( member.ActiveTake.MediaPath ) == false || moved.Evnt.Start == member.Start )
                                    {
                                        if ( trackGroupTracks )
                                        {
                                            TrackEventItemList groupTrack = new TrackEventItemList ( member.Track );
                                            if ( BF.anq.A ( groupTrack ) == false )
                                            {
                                                BF.anq.Add ( groupTrack );
                                                groupTrack.C ( );
                                            }
                                        }
                                        Timecode offset = member.Start - moved.Evnt.Start;
                                        member.Start = moved.Start + offset;
                                    }
                                }
                            }
                        }
                        // Items between target and source are placed one after another; the last,
                        // now at source, is aligned to end where the moved event ended, filling
                        // its old slot.
                        for ( int i = target + 1; i <= source; i++ )
                        {
                            if ( i < source)
                            {
                                base[i].Start = nextStart;
                            }
                            else
                            {
                            base[i].Start = moved.Evnt.End - base[i].Evnt.Length;
                            }
                            if ( base[i].Evnt.IsGrouped )
                            {
                                foreach ( TrackEvent member in base[i].Evnt.Group )
                                {
                                    if ( base[i].Evnt.Track.Equals ( member.Track ) == false )
                                    {
                                        if ( trackGroupTracks )
                                        {
                                            TrackEventItemList groupTrack = new TrackEventItemList ( member.Track );
                                            if ( BF.anq.A ( groupTrack ) == false )
                                            {
                                                BF.anq.Add ( groupTrack );
                                                groupTrack.C ( );
                                            }
                                        }
                                        Timecode offset = member.Start - base[i].Evnt.Start;
                                        member.Start = base[i].Start + offset;
                                    }
                                }
                            }
                            // The next gap comes from the events' original positions; past the end
                            // of the list it is zero.
                            if ( i + 2 >= this.Count )
                            {
                                gap = Timecode.FromNanos ( 0L );
                            }
                            else
                            {
                            gap = base[i + 2].Evnt.Start - base[i + 1].Evnt.End;
                            }
                            length = base[i].Evnt.Length;
                            nextStart = base[i].Start + length + gap;
                        }
                        // Starts are written to the events only after every position is planned,
                        // since the planning reads the unmoved events.
                        for ( int j = target; j <= source; j++ )
                        {
                            base[j].Evnt.Start = base[j].Start;
                        }
                    }
                    catch ( Exception ex )
                    {
                        BF.A ( ex, "TimelineAlt_Timeline_Move_Object_On_Vegas", ex.ToString ( ), "" );
                    }
                    return;
                }
            }
        }
        
        /// <summary>
        /// Moves an item to a later position: items from source + 1 to target shift one place
        /// earlier, the moved item ends where the event now before it ends, and planning walks
        /// backward from there. gap holds an end minus the next start, the spacing with its sign
        /// reversed, so adding it and subtracting the earlier item's length gives that item's
        /// start. Example with X at 0-2, Y at 3-5, Z at 6-7, moving X to 2: X starts at 5, Z at 3,
        /// Y at 0.
        /// </summary>
        private void MoveForward ( TrackEventItem item, int target )
        {
            TrackEvent trackEvent = item.Evnt;
            bool trackGroupTracks = CheckedOptionList.Opts[IH.A(100878)].Default;
            if ( target < 0 || target >= this.Count )
            {
                return;
            }
            // The last item can't be the source here, because target is larger than source and at
            // most Count - 1.
            for ( int source = 0; source < this.Count - 1; source++ )
            {
                TrackEventItem moved = this[source];
                if ( moved.Evnt.Equals ( trackEvent ) )
                {
                    try
                    {
                        Timecode gap = base[target - 1].Evnt.End - base[target].Evnt.Start;
                        this.RemoveAt ( source );
                        this.Insert ( target, moved );
                        // The event now at target - 1 hasn't moved, so the moved item is placed to
                        // end at that event's current end.
                        moved.Start = base[target - 1].Evnt.End - moved.Evnt.Length;
                        Timecode length = base[target - 1].Evnt.Length;
                        Timecode nextStart = moved.Start + gap - length;
                        if ( moved.Evnt.IsGrouped )
                        {
                            foreach ( TrackEvent member in moved.Evnt.Group )
                            {
                                if ( moved.Evnt.Track.Equals ( member.Track ) == false )
                                {
                                    if ( moved.Evnt.ActiveTake.MediaPath.Equals ( member.ActiveTake.MediaPath ) == false || moved.Evnt.Start == member.Start )
                                    {
                                        if ( trackGroupTracks )
                                        {
                                            TrackEventItemList groupTrack = new TrackEventItemList ( member.Track );
                                            if ( BF.anq.A ( groupTrack ) == false )
                                            {
                                                BF.anq.Add ( groupTrack );
                                                groupTrack.C ( );
                                            }
                                        }
                                        Timecode offset = member.Start - moved.Evnt.Start;
                                        member.Start = moved.Start + offset;
                                    }
                                }
                            }
                        }
                        for ( int i = target - 1; i >= source; i-- )
                        {
                            if ( i > source)
                            {
                                base[i].Start = nextStart;
                            }
                            else
                            {
                            // The item now at source takes the moved event's old start, filling
                            // the slot it left.
                            base[i].Start = moved.Evnt.Start;
                            }
                            if ( base[i].Evnt.IsGrouped )
                            {
                                foreach ( TrackEvent member in base[i].Evnt.Group )
                                {
                                    if ( base[i].Evnt.Track.Equals ( member.Track ) == false )
                                    {
                                        if ( trackGroupTracks )
                                        {
                                            TrackEventItemList groupTrack = new TrackEventItemList ( member.Track );
                                            if ( BF.anq.A ( groupTrack ) == false )
                                            {
                                                BF.anq.Add ( groupTrack );
                                                groupTrack.C ( );
                                            }
                                        }
                                        Timecode offset = member.Start - base[i].Evnt.Start;
                                        member.Start = base[i].Start + offset;
                                    }
                                }
                            }
                            // At the front of the list there is no earlier item, so gap and length
                            // both become zero.
                            if ( i - 1 < 0 )
                            {
                                gap = Timecode.FromNanos ( 0L );
                                length = gap;
                            }
                            else
                            {
                            gap = base[i - 1].Evnt.End - base[i].Evnt.Start;
                            length = base[i - 1].Evnt.Length;
                            }
                            nextStart = base[i].Start + gap - length;
                        }
                        for ( int j = source; j <= target; j++ )
                        {
                            base[j].Evnt.Start = base[j].Start;
                        }
                    }
                    catch ( Exception ex )
                    {
                        BF.A ( ex, "TimelineAlt_Timeline_Move_Object_On_Vegas", ex.ToString ( ), "" );
                    }
                    return;
                }
            }
        }
        
        /// <summary>
        /// Adapter so List.Sort can use TrackEventItem.A with the shared column and order.
        /// </summary>
        private static int CompareItems ( TrackEventItem first, TrackEventItem second )
        {
            return first.A ( second );
        }
    }
}
