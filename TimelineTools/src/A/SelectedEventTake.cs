using Sony.Vegas;

namespace A
{
    /// <summary>
    /// One selected grid row: the event and the take the row shows.
    /// </summary>
    public sealed class SelectedEventTake
    {
        public SelectedEventTake(TrackEvent trackEvent, Take take)
        {
            Event = trackEvent;
            Take = take;
        }

        public TrackEvent Event { get; private set; }

        public Take Take { get; private set; }
    }
}
