using System.Collections.Generic;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// The take names recorded at the last update (B), keyed by track, event and take index. With
    /// auto-update on (BF.E), the renamed-takes filter lists only takes whose name differs from it.
    /// </summary>
    public sealed class TakeNameSnapshot
    {
        private Dictionary<string, string> names = new Dictionary<string, string>();

        /// <summary>
        /// Forgets the recorded names.
        /// </summary>
        public void A()
        {
            names.Clear();
        }

        /// <summary>
        /// Records the name of every take in the project.
        /// </summary>
        public void B()
        {
            names.Clear();
            foreach (Track track in BF.ano.Project.Tracks)
            {
                foreach (TrackEvent trackEvent in track.Events)
                {
                    foreach (Take take in trackEvent.Takes)
                    {
                        names[Key(track.Index, trackEvent.Index, take.Index)] = take.Name;
                    }
                }
            }
        }

        /// <summary>
        /// True when the take still has the name recorded for its place.
        /// </summary>
        public bool A(int trackIndex, int eventIndex, Take take)
        {
            string name;
            return names.TryGetValue(Key(trackIndex, eventIndex, take.Index), out name) && (name == take.Name);
        }

        private static string Key(int trackIndex, int eventIndex, int takeIndex)
        {
            return trackIndex + "/" + eventIndex + "/" + takeIndex;
        }
    }
}
