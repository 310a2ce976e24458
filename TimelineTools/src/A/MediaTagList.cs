using System;
using System.Collections.Generic;
using Sony.Vegas;
using TimelineTools;

namespace A
{
    /// <summary>
    /// The panel's media tags in list mode, one record per tagged take of an event. When ail is
    /// set the tags are kept in each media's CustomData (StoredMediaTags) instead.
    /// </summary>
    public sealed class MediaTagList : List<MediaTag>
    {
        /// <summary>
        /// Tags are kept in Media.CustomData rather than in this list.
        /// </summary>
        public static bool ail = false;

        /// <summary>
        /// The list-mode tags changed since they were last saved.
        /// </summary>
        public static bool aim = false;

        /// <summary>
        /// Every tag name in the list, as both key and value.
        /// </summary>
        public Dictionary<string, string> ain = new Dictionary<string, string>();

        /// <summary>
        /// The record of the take of the event, or null. With create, a missing record is added.
        /// </summary>
        public MediaTag A(TrackEvent trackEvent, Take take, bool create)
        {
            if (trackEvent == null || take == null)
            {
                return null;
            }
            foreach (MediaTag mediaTag in this)
            {
                if (trackEvent.Equals(mediaTag.Event) && take.Equals(mediaTag.Take))
                {
                    return mediaTag;
                }
            }
            if (!create)
            {
                return null;
            }
            MediaTag added = new MediaTag();
            added.Event = trackEvent;
            added.Take = take;
            added.MediaPath = take.MediaPath;
            added.IsVideo = trackEvent.IsVideo();
            added.EventTrackIndex = trackEvent.Track.Index;
            added.EventIndex = trackEvent.Index;
            added.TakeIndex = take.Index;
            Add(added);
            return added;
        }

        /// <summary>
        /// True when a record for the same place and media path is already in the list.
        /// </summary>
        public bool A(MediaTag mediaTag)
        {
            foreach (MediaTag item in this)
            {
                if (item.EventTrackIndex == mediaTag.EventTrackIndex && item.EventIndex == mediaTag.EventIndex && item.TakeIndex == mediaTag.TakeIndex && string.Equals(item.MediaPath, mediaTag.MediaPath, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ties the records to the project: a record read from the tag file finds its take by its
        /// track, event and take index when the media path matches; a record whose event or take
        /// is gone, or that finds none, is dropped. The places of the rest are then updated (B).
        /// </summary>
        public void A()
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                MediaTag mediaTag = this[i];
                if (mediaTag.Event == null || mediaTag.Take == null)
                {
                    try
                    {
                        TrackEvent trackEvent = BF.ano.Project.Tracks[mediaTag.EventTrackIndex].Events[mediaTag.EventIndex];
                        Take take = trackEvent.Takes[mediaTag.TakeIndex];
                        if (string.Equals(take.MediaPath, mediaTag.MediaPath, StringComparison.OrdinalIgnoreCase))
                        {
                            mediaTag.Event = trackEvent;
                            mediaTag.Take = take;
                        }
                    }
                    catch
                    {
                    }
                }
                if (mediaTag.Event == null || mediaTag.Take == null || mediaTag.Event.Index < 0 || mediaTag.Take.Index < 0 || mediaTag.Event.Track == null)
                {
                    RemoveAt(i);
                }
            }
            B();
        }

        /// <summary>
        /// Updates each record's track, event and take index from its event and take, which may
        /// have moved.
        /// </summary>
        public void B()
        {
            foreach (MediaTag mediaTag in this)
            {
                if (mediaTag.Event != null && mediaTag.Take != null && mediaTag.Event.Track != null)
                {
                    mediaTag.EventTrackIndex = mediaTag.Event.Track.Index;
                    mediaTag.EventIndex = mediaTag.Event.Index;
                    mediaTag.TakeIndex = mediaTag.Take.Index;
                }
            }
        }

        /// <summary>
        /// Adds the tags of every record to its media's StoredMediaTags in CustomData.
        /// </summary>
        public void C()
        {
            foreach (MediaTag mediaTag in this)
            {
                if (mediaTag.Take == null || mediaTag.Tags.Count == 0)
                {
                    continue;
                }
                try
                {
                    Media media = mediaTag.Take.Media;
                    if (media == null)
                    {
                        continue;
                    }
                    StoredMediaTags stored = media.CustomData.GetObject(BF.anm) as StoredMediaTags;
                    if (stored == null)
                    {
                        stored = new StoredMediaTags();
                    }
                    foreach (string tag in mediaTag.Tags)
                    {
                        if (!stored.Tags.Contains(tag))
                        {
                            stored.Tags.Add(tag);
                        }
                    }
                    stored.Tags.Sort();
                    media.CustomData.SetObject(BF.anm, stored);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rebuilds ain from the tags of every record. It is a new dictionary, so one handed out
        /// earlier (BF.anr) keeps its names.
        /// </summary>
        public void D()
        {
            ain = new Dictionary<string, string>();
            foreach (MediaTag mediaTag in this)
            {
                foreach (string tag in mediaTag.Tags)
                {
                    if (!ain.ContainsKey(tag))
                    {
                        ain.Add(tag, tag);
                    }
                }
            }
        }
    }
}
