using System;
using System.Collections.Generic;

namespace TimelineTools
{
    /// <summary>
    /// The tags of one media file, kept in the media's CustomData.
    /// </summary>
    [Serializable]
    public sealed class StoredMediaTags
    {
        private static StoredMediaTags clipboard;

        public List<string> Tags = new List<string>();

        public StoredMediaTags()
        {
        }

        public StoredMediaTags(List<string> tags)
        {
            Tags = new List<string>(tags);
        }

        public int Count
        {
            get { return Tags.Count; }
        }

        public string CommaSepString
        {
            get { return string.Join(",", Tags.ToArray()); }
        }

        /// <summary>
        /// Copies the tags of tags, or of this object when it is null, to the tag clipboard.
        /// </summary>
        public void B(object tags)
        {
            StoredMediaTags source = (tags as StoredMediaTags) ?? this;
            clipboard = new StoredMediaTags(source.Tags);
        }

        /// <summary>
        /// The tags on the tag clipboard, or null when nothing was copied.
        /// </summary>
        public static StoredMediaTags axg()
        {
            return clipboard == null ? null : new StoredMediaTags(clipboard.Tags);
        }
    }
}
