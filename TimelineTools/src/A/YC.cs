using Sony.Vegas;

namespace A
{
    /// <summary>
    /// Tag of a node in the event-groups tree: the event the node stands for.
    /// </summary>
    public sealed class YC
    {
        public TrackEvent Event;

        public YC(TrackEvent evnt)
        {
            Event = evnt;
        }
    }
}
