using Sony.Vegas;

namespace A
{
    /// <summary>
    /// The track, event and take of one selected grid row.
    /// </summary>
    public sealed class ED
    {
        public Track ajt;
        public TrackEvent aju;
        public Take ajv;

        public ED(Track track, TrackEvent evnt, Take take)
        {
            ajt = track;
            aju = evnt;
            ajv = take;
        }
    }
}
