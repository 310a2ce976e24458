using System;
using System.Collections.Generic;
using Sony.Vegas;

namespace TimelineTools
{
    /// <summary>
    /// The tags of one take of one event, with its place on the timeline and its media path.
    /// </summary>
    [Serializable]
    public sealed class MediaTag
    {
        private static MediaTag clipboard;

        public List<string> Tags = new List<string>();
        public string MediaPath = "";
        public bool IsVideo = true;
        public int EventTrackIndex = -1;
        public int EventIndex = -1;
        public int TakeIndex = 0;

        [NonSerialized]
        public TrackEvent Event;

        [NonSerialized]
        public Take Take;

        /// <summary>
        /// Copies the tags of mediaTag, or of this tag when it is null, to the tag clipboard.
        /// </summary>
        public void A(MediaTag mediaTag)
        {
            MediaTag source = mediaTag ?? this;
            clipboard = new MediaTag();
            clipboard.Tags = new List<string>(source.Tags);
        }

        /// <summary>
        /// A copy of the tag clipboard, or null when nothing was copied.
        /// </summary>
        public static MediaTag axh()
        {
            if (clipboard == null)
            {
                return null;
            }
            MediaTag copy = new MediaTag();
            copy.Tags = new List<string>(clipboard.Tags);
            return copy;
        }
    }
}
