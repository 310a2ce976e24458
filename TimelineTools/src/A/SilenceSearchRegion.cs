using System;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// One region the silence search placed on an event: the project region, its start and end as
    /// found, and a nudge in frames on each side. Disposing it takes the region off the project.
    /// </summary>
    public sealed class SilenceSearchRegion : IDisposable
    {
        public Region ait;

        /// <summary>
        /// Which of the region's two points the next selection moves the cursor to: E when set.
        /// </summary>
        public bool ais;

        private TrackEvent trackEvent;

        public SilenceSearchRegion(TrackEvent trackEvent, Timecode start, Timecode end, string label)
        {
            this.trackEvent = trackEvent;
            Start = start;
            End = end;
            ait = new Region(start, end - start, label);
            BF.ano.Project.Regions.Add(ait);
        }

        private Timecode start;

        private Timecode end;

        /// <summary>
        /// Setting the start or the end (a merge hands a neighbour's span over) moves the region's
        /// point too; the other point stays.
        /// </summary>
        public Timecode Start
        {
            get { return start; }
            set { start = value; if (ait != null) { Timecode regionEnd = ait.End; ait.Position = value; ait.End = regionEnd; } }
        }

        public Timecode End
        {
            get { return end; }
            set { end = value; if (ait != null) ait.End = value; }
        }

        public int StartOffset { get; set; }

        public int EndOffset { get; set; }

        /// <summary>
        /// The start with its nudge. The marker list shows it.
        /// </summary>
        public Timecode D
        {
            get { return Start + Timecode.FromFrames(StartOffset); }
        }

        public Timecode E
        {
            get { return End + Timecode.FromFrames(EndOffset); }
        }

        /// <summary>
        /// Nudges the start by offset frames from where it was found. It stays inside the event and
        /// at least a frame before the end; the result is what the nudge was cut by (0 when it fits).
        /// </summary>
        public int A(int offset)
        {
            Timecode start = BF.A(Start + Timecode.FromFrames(offset), trackEvent.Start, E - Timecode.FromFrames(1));
            StartOffset = (int)(start - Start).FrameCount;
            return StartOffset - offset;
        }

        /// <summary>
        /// Nudges the end by offset frames, keeping it inside the event and at least a frame after
        /// the start; the result is what the nudge was cut by.
        /// </summary>
        public int B(int offset)
        {
            Timecode end = BF.A(End + Timecode.FromFrames(offset), D + Timecode.FromFrames(1), trackEvent.End);
            EndOffset = (int)(end - End).FrameCount;
            return EndOffset - offset;
        }

        public void Dispose()
        {
            BF.ano.Project.Regions.Remove(ait);
        }
    }
}
