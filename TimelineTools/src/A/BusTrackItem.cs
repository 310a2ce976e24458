using System;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// Represents a <see cref="bustrack"/> that can be used instead of a <see cref="TrackItem.track"/> in executing action.
    /// </summary>
    public sealed class BusTrackItem : TrackItem
    {

        #region Fields

        private BusTrack _bustrack;

        #endregion Fields


        #region Constructors (1)

        public BusTrackItem(BusTrack bustr)
        {
            bustrack = bustr;
        }
        #endregion Constructors

        #region Properties (4)

        public BusTrack bustrack { get { return _bustrack; } set { _bustrack = value; } }
        public bool IsVideo { get { return bustrack.IsVideo(); } }
        public bool IsAudio { get { return bustrack.IsAudio(); } }

        /// <summary>
        /// Hides rather than overrides TrackItem.DisplayText, so a BusTrackItem reference typed as TrackItem shows the
        /// base text.
        /// </summary>
        public new string DisplayText
        {
            get
            {
                string x = " - ";
                if (bustrack.IsVideo())
                    x = "Bus - Video";
                else if (bustrack.IsAudio())
                    x = "Bus - Audio";

                // A bus that is neither video nor audio displays "-".
                return x.Trim();
            }
        }
        #endregion Properties
    }
}
