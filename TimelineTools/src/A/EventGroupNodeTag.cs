using Sony.Vegas;

namespace A
{
    /// <summary>
    /// Tag of a node in the event-groups tree: the event the node stands for.
    /// </summary>
    public sealed class EventGroupNodeTag
    {
        public TrackEvent Event;

        public EventGroupNodeTag(TrackEvent evnt)
        {
            Event = evnt;
        }
    }
}
