using System;

namespace TimelineTools
{
    [Serializable]
    public sealed class MediaTag
    {
    }
}
