using Sony.Vegas;

namespace A
{
    /// <summary>
    /// The track, event and take of one selected grid row.
    /// </summary>
    public sealed class GridRowTake
    {
        public Track ajt;
        public TrackEvent aju;
        public Take ajv;

        public GridRowTake(Track track, TrackEvent evnt, Take take)
        {
            ajt = track;
            aju = evnt;
            ajv = take;
        }
    }
}
