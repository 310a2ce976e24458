/*
 * Wraps a track event for list editing: it reads the event's start, length and end at construction
 * and keeps a working Start that list code changes before writing it back to the event. It also
 * carries an EventPoints list and a MoveFlag read by TrackEventItemList. Sorting goes through A,
 * which compares two items by the column and order in the static fields ajx and ajy; these are
 * shared by every item and list, so setting them for one sort affects every later comparison.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Permissions;
using System.IO;
using Sony.Vegas;
using A;

namespace TimelineTools
{
    public sealed class TrackEventItem
    {
        /// <summary>
        /// Column to sort by: A means no sorting, B track display index, C event index, D media
        /// file name, E start, F length, G end.
        /// </summary>
        public enum EventSortColumn
        {
            A,
            B,
            C,
            D,
            E,
            F,
            G,
        }

        /// <summary>
        /// Sort column and order shared by all instances; TrackEventItemList sets them right before
        /// sorting.
        /// </summary>
        public static EventSortColumn ajx = EventSortColumn.A;
        public static SortOrder ajy = SortOrder.None;
        public int ajz = -1;

        public TrackEventItem(TrackEvent trackEvent)
        {
            this.EventPoints = new EnvelopePointItemList();
            this.Evnt = trackEvent;
            // Start, Length and End are read once here; the move methods later reassign Start to
            // plan new positions.
            this.Start = trackEvent.Start;
            this.Length = trackEvent.Length;
            this.End = trackEvent.End;
            this.DirDown = false;
            this.DirUp = false;
            this.MoveFlag = false;
        }

        private bool dirDown;

        public bool DirDown
        {
            get
            {
                return dirDown;
            }
            set
            {
                dirDown = value;
            }
        }

        private bool dirUp;

        public bool DirUp
        {
            get
            {
                return dirUp;
            }
            set
            {
                dirUp = value;
            }
        }

        private bool moveFlag;

        public bool MoveFlag
        {
            get
            {
                return moveFlag;
            }
            set
            {
                moveFlag = value;
            }
        }

        private Timecode length;

        public Timecode Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

        private Timecode start;

        public Timecode Start
        {
            get
            {
                return start;
            }
            set
            {
                start = value;
            }
        }

        private Timecode end;

        public Timecode End
        {
            get
            {
                return end;
            }
            set
            {
                end = value;
            }
        }

        private EnvelopePointItemList eventPoints;

        public EnvelopePointItemList EventPoints
        {
            get
            {
                return eventPoints;
            }
            set
            {
                eventPoints = value;
            }
        }

        private TrackEvent trackEvent;

        public TrackEvent Evnt
        {
            get
            {
                return trackEvent;
            }
            set
            {
                trackEvent = value;
            }
        }

        public int A ( TrackEventItem other )
        {
            // The result is 0, meaning equal, when the column is A or the order is None, and also
            // when any exception is thrown during the comparison.
            int result = 0;
            try
            {
                // A descending sort turns the result round after the comparison below.
                if ( ajx == EventSortColumn.A || ajy == SortOrder.None )
                {
                    return result;
                }
                switch ( ajx )
                {
                    case EventSortColumn.B:
                    {
                        int displayIndex = this.Evnt.Track.DisplayIndex;
                        result = displayIndex.CompareTo ( other.Evnt.Track.DisplayIndex );
                    } 
                    break;

                    case EventSortColumn.C:
                    {
                        int index = this.Evnt.Index;
                        result = index.CompareTo ( other.Evnt.Index );
                    } 
                    break;

                    case EventSortColumn.D:
                    {
                        // Compares file names without extension using string CompareTo, which
                        // follows current culture rules rather than ordinal character codes.
                        result = Path.GetFileNameWithoutExtension ( this.Evnt.ActiveTake.MediaPath ).CompareTo ( Path.GetFileNameWithoutExtension ( other.Evnt.ActiveTake.MediaPath ) );
                    } 
                    break;

                    case EventSortColumn.E:
                    {
                    result = this.Evnt.Start.CompareTo ( other.Evnt.Start );
                    } 
                    break;

                    case EventSortColumn.F:
                    {
                    result = this.Evnt.Length.CompareTo ( other.Evnt.Length );
                    } 
                    break;

                    case EventSortColumn.G:
                    {
                    result = this.Evnt.End.CompareTo ( other.Evnt.End );
                    } 
                    break;

                    default:
                    {
                        break;
                    }
                }
                // Example: sorting by E descending, an item starting at 2 s against one at 5 s
                // gives a negative CompareTo, turned positive here, so the earlier item sorts
                // after.
                if ( ajy == SortOrder.Descending )
                {
                    result = -result;
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
