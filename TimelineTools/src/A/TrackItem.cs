/*
 * Stands for one track or for all video or all audio tracks, and builds the label shown for that
 * choice; BusTrackItem derives from it for bus tracks.
 */
using System;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// Represents a global value that can be used instead of a track or event, to execute action for all video or audio tracks
    /// </summary>
    public class TrackItem
    {
        #region Fields (3)

        private bool _AllVideoTracks;
        private bool _AllAudioTracks;
        private Track _track;

        #endregion Fields

        #region Constructors (2)

        public TrackItem() { AllVideoTracks = false; AllAudioTracks = false; track = null; }
        public TrackItem(Track tr) { AllVideoTracks = false; AllAudioTracks = false; track = tr; }

        #endregion Constructors

        #region Properties (3)

        public bool AllVideoTracks { get { return _AllVideoTracks; } set { _AllVideoTracks = value; } }
        public bool AllAudioTracks { get { return _AllAudioTracks; } set { _AllAudioTracks = value; } }

        public Track track { get { return _track; } set { _track = value; } }

        /// <summary>
        /// The all-video flag wins over all-audio, which wins over track. A track shows its
        /// one-based index and kind, then its name with no separator, so index 0, video, named
        /// Intro gives "1 - VideoIntro". With nothing set, Trim turns " - " into "-".
        /// </summary>
        public string DisplayText
        {
            get
            {
                string x = " - ";
                if (AllVideoTracks)
                    x = "Global - Video";
                else if (AllAudioTracks)
                    x = "Global - Audio";
                else if (track != null)
                    x = (track.Index + 1).ToString() + (track.IsVideo() ? " - Video" : " - Audio" ) + (string.IsNullOrEmpty(track.Name) ? "" : track.Name);

                return x.Trim();
            }
        }
        #endregion Properties
    }
}
