using System;

namespace TimelineTools
{
    /// <summary>
    /// Kept in the project's CustomData once the tag file has been imported into the media.
    /// </summary>
    [Serializable]
    public sealed class MediaTagsImported
    {
        public bool Imported;
    }
}
