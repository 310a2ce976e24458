/*
 * Pairs a timeline track and one of its events, and optionally a take, with their numeric indexes.
 * The object constructors read the indexes from the objects at construction, while the index-only
 * constructors leave every object reference null. Nothing keeps the two views in step afterwards,
 * so the stored indexes stay as they were when the row was built.
 */
using System;

namespace A
{
    public sealed class SavedGridRow
    {
        /// <summary>
        /// Takes the indexes from track.Index and event_.Index, so both arguments must be non-null.
        /// TakeIdx stays 0 and Take stays null.
        /// </summary>
        public SavedGridRow(Sony.Vegas.Track track, Sony.Vegas.TrackEvent event_)
        {
            this.Track = track;

            this.Evnt = event_;

            this.TrackIdx = track.Index;
            this.EventIdx = event_.Index;
        }
        /// <summary>
        /// Same as the two-argument form, but it also records the take and its Index, so take must
        /// be non-null too.
        /// </summary>
        public SavedGridRow(Sony.Vegas.Track track, Sony.Vegas.TrackEvent event_, Sony.Vegas.Take take)
        {
            this.Track = track;

            this.Evnt = event_;

            this.Take = take;

            this.TrackIdx = track.Index;
            this.EventIdx = event_.Index;
            this.TakeIdx = take.Index;
        }

        /// <summary>
        /// Only the indexes are stored. Track, Evnt and Take stay null, and TakeIdx stays 0 unless
        /// it is set later.
        /// </summary>
        public SavedGridRow(int trackIdx, int eventIdx)
        {
            this.TrackIdx = trackIdx;
            this.EventIdx = eventIdx;
        }

        public SavedGridRow(int trackIdx, int eventIdx, int takeIdx)
        {
            this.TrackIdx = trackIdx;
            this.EventIdx = eventIdx;
            this.TakeIdx = takeIdx;
        }

        int takeIdx;
        public int TakeIdx
        {
            get { return takeIdx; }
            set { takeIdx = value; }
        }

        int trackIdx;
        public int TrackIdx
        {
            get { return this.trackIdx; }
            set { this.trackIdx = value; }
        }

        int eventIdx;
        public int EventIdx
        {
            get { return this.eventIdx; }
            set { this.eventIdx = value; }
        }

        Sony.Vegas.Take take;
        public Sony.Vegas.Take Take
        {
            get { return this.take; }
            set { this.take = value; }
        }

        /// <summary>
        /// Setting Track, Evnt or Take does not change TrackIdx, EventIdx or TakeIdx.
        /// </summary>
        Sony.Vegas.Track track;
        public Sony.Vegas.Track Track
        {
            get { return this.track; }
            set { this.track = value; }
        }

        Sony.Vegas.TrackEvent evnt;
        public Sony.Vegas.TrackEvent Evnt
        {
            get { return this.evnt; }
            set { this.evnt = value; }
        }

    }
}
