/*
 * Pairs one take with the track event it belongs to and answers display questions about it: how
 * many takes the event has, whether this take is the active one among several, its one-based
 * number, its stored tags and a short text summary. Every read goes to the live event and take, so
 * nothing is held beyond the two references.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;
using Sony.Vegas;

namespace TimelineTools
{
    public sealed class EventTakePair
    {
        public EventTakePair ( Take take, TrackEvent trackEvent )
        {
            this.take = take;
            this.Event = trackEvent;
        }

        private TrackEvent trackEvent;

        public TrackEvent Event
        {
            get
            {
                return this.trackEvent;
            }
            set
            {
                this.trackEvent = value;
            }
        }

        private Take currentTake;

        public Take take
        {
            get
            {
                return this.currentTake;
            }
            set
            {
                this.currentTake = value;
            }
        }

        /// <summary>
        /// Number of takes on the event; any exception while reading it, such as from a null Event,
        /// yields 0 instead of propagating.
        /// </summary>
        public int A
        {
            get
            {
                try
                {
                    return this.Event.Takes.Count;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public bool IsVideoMedia
        {
            get
            {
                if ( this.Event.IsVideo ( ) )
                {
                    // True only for a video event whose take media key string does not contain
                    // "/Color"; a non-video event gives false.
                    return this.take.Media.KeyString.Contains ( "/Color" ) == false;
                }
                return false;
            }
        }

        public int B
        {
            get
            {
                return this.take.Index;
            }
        }

        public bool HasMultipleTakes
        {
            get
            {
                return this.Event.Takes.Count > 1;
            }
        }

        /// <summary>
        /// True only when the event has two or more takes and the paired take is active; a
        /// single-take event or any exception gives false.
        /// </summary>
        public bool C
        {
            get
            {
                try
                {
                    if ( this.A > 1 )
                    {
                        return this.take.IsActive;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// One-based take number as text: index 0 gives "1".
        /// </summary>
        public string D ( )
        {
            return ( this.take.Index + 1 ).ToString ( );
        }
        
        /// <summary>
        /// The tags stored with the take's media, comma separated, or "" when it has none.
        /// </summary>
        public string DescriptionList ( )
        {
            // A take without media, or custom data that is not a StoredMediaTags object, both end
            // in the empty string.
            StoredMediaTags tags = this.take.Media == null ? null : this.take.Media.CustomData.GetObject ( global::A.BF.anm ) as StoredMediaTags;
            return tags == null ? "" : tags.CommaSepString;
        }

        /// <summary>
        /// For take index 1 on an event with 3 takes this yields "Take: 2, Total: 3."; the total
        /// comes from A, so it reads 0 if the take count can't be read.
        /// </summary>
        public override string ToString ( )
        {
            string[] parts = new string[5];
            parts[0] = "Take: ";
            parts[1] = ( this.take.Index + 1 ).ToString ( );
            parts[2] = ", Total: ";
            parts[3] = this.A.ToString ( );
            parts[4] = ".";
            return string.Concat ( parts );
        }
    }
}
