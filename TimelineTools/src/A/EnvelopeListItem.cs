/*
 * Wraps an envelope with an optional owning event and a track flag so list controls can show it.
 * The dialog's combo boxes bind to DisplayText as their DisplayMember and read envelope back from
 * the selected item. The flag decides which label form DisplayText builds. GetValueDescription
 * turns the selected item's envelope type into a hint string, returning empty text for a null item
 * or an unlisted type.
 */
using System;
using Sony.Vegas;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Pairs an envelope with its owning event, or marks it as a track envelope, for display in
    /// lists.
    /// </summary>
    public sealed class EnvelopeListItem
    {
        #region Fields (3) 

        private bool _IsTrackEnvelope;
        private Envelope _envelope;
        private TrackEvent _event;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// The event may be null for track envelopes, which is how the dialog builds its items;
        /// DisplayText reads evnt only when track is false, so a false flag needs a non-null event.
        /// </summary>
        public EnvelopeListItem(Envelope env, TrackEvent u, bool track)
        {
            IsTrackEnvelope = track;
            evnt = u;
            envelope = env;
        }

        #endregion Constructors 

        #region Properties (3) 

        public bool IsTrackEnvelope
        {
            get {return _IsTrackEnvelope;}
            set {_IsTrackEnvelope = value;}
        }

        public Envelope envelope
        {
            get {return _envelope;}
            set {_envelope = value;}
        }

        public TrackEvent evnt
        {
            get {return _event;}
            set {_event = value;}
        }

        public string DisplayText
        {
            get
            {
                string v = "";
                if (IsTrackEnvelope)
                {
                    // Track envelopes are shown 1-based, so Index 0 displays as "1 - Name".
                    int i = envelope.Index + 1;
                    v = i.ToString() + " - " + envelope.Name;
                }
                else
                {
                    // Event envelopes show the name first and then the event's own 0-based index.
                    v = envelope.Name + " - " + evnt.Index.ToString();
                }

                // Trim affects only the outer ends, for example trailing spaces in a track
                // envelope's name or leading spaces in an event envelope's name.
                return v.Trim();
            }
        }
        #endregion Properties 

        #region Methods (1) 

        // Public Methods (1) 

        public static string GetValueDescription(EnvelopeListItem e)
        {
            // A null item, as when nothing is selected, yields empty text for the label.
            if (e == null) return "";
            string v = "";

            // Types without a case leave v empty, so the caller's label is cleared.
            switch (e.envelope.Type)
            {
                case EnvelopeType.Pan: v = "Pan [percent -100 -> 100]"; break;
                case EnvelopeType.Volume: v = "Gain [dB -96 -> 12]"; break;
                case EnvelopeType.Video8TextureSelect: v = "Pan [percent -100 -> 100]"; break;
                case EnvelopeType.Video2TextureSelect: v = "Gamma [Projects - Video Color Gamma [x / 1.0]"; break;
                case EnvelopeType.Video7TextureSelect: v = "Saturation [percent 0 -> 100]"; break;
                case EnvelopeType.Video9TextureSelect: v = "Contrast [percent -100 -> 300]"; break;
                case EnvelopeType.ZoomX: v = "Maintain Aspect Ratio [0 / 1]"; break;
                case EnvelopeType.ZoomY: v = "X - Zoom Factor [1 -> 8]"; break;
            }

            return v;
        }

        #endregion Methods 
    }
}
