/*
 * Clears an envelope's points across one event's span and builds a flat plateau at a value typed
 * by the user. The constructor stores its settings and then calls GetPointsAtEvent. That method
 * narrows the window by the fades and the frame offset, removes the envelope points inside it and
 * returns the points that would form the plateau. The helper get reads the envelope level at a
 * time, and ConvertPointValue turns the typed text into the envelope's own value. The envelope
 * passed in is changed during construction, and PointList and IsValid hold the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sony.Vegas;

namespace A
{
    public sealed class EnvelopePlateau
    {
        #region Fields (8) 

        private bool _IsAudioEvent;
        private string _PointValue;
        private TrackItem _Track;

        private TrackEvent _Event;
        private Envelope _Envelope;
        private LevelPoint _StartPoint, _EndPoint;
        
        private bool _Optimise;
        private bool _UseSlope;

        private LevelPointList _PointList;

        private bool _IsValid;

        private bool _Override_FadeIn, _Override_FadeOut, _Override_Gamma;
        private int _Gamma_Frame;

        #endregion Fields 

        #region Constructors (1) 

        public EnvelopePlateau(TrackItem tr, TrackEvent ev, string pv, Envelope env, bool overfin, bool overgamma, bool overfout, int gammaframe, bool opt, bool useslope)
        {
            _IsValid = false;

            _UseSlope = useslope;
            _Optimise = opt;

            _Track = tr;
            _Event = ev;
            _PointValue = pv;
            _Envelope = env;
            _IsAudioEvent = (_Track as BusTrackItem) != null;

            _Override_FadeIn = overfin;
            _Override_FadeOut = overfout;
            _Override_Gamma = overgamma;
             _Gamma_Frame = gammaframe;

            // Must stay after every assignment above, because GetPointsAtEvent reads the override
            // flags, gamma frame, slope and optimise settings, Track and PointValue from the
            // fields. PointList is null and IsValid stays false when the window is empty.
            _PointList = GetPointsAtEvent(env, ev, _Override_FadeIn);
        }

        #endregion Constructors 

        #region Properties (18) 

        public string PointValue
        {
            get { return _PointValue; }
            set { _PointValue = value; }
        }

        public TrackItem Track
        {
            get { return _Track; }
            set { _Track = value; }
        }

        public TrackEvent Event
        {
            get { return _Event; }
            set { _Event = value; }
        }

        public Envelope Envelope
        {
            get { return _Envelope; }
            set { _Envelope = value; }
        }

        public LevelPoint StartPoint
        {
            get { return _StartPoint; }
            set { _StartPoint = value; }
        }

        public LevelPoint EndPoint
        {
            get { return _EndPoint; }
            set { _EndPoint = value; }
        }
        
        public bool Optimise
        {
            get { return _Optimise; }
            set { _Optimise = value; }
        }

        public bool UseSlope
        {
            get { return _UseSlope; }
            set { _UseSlope = value; }
        }

        public bool IsValid
        {
            get { return _IsValid; }
            set { _IsValid = value; }
        }
                
        public LevelPointList PointList
        {
            get { return _PointList; }
            set { _PointList = value; }
        }

        #endregion Properties 

        #region Methods (3) 

        // Public Methods (3) 

        public LevelPointList GetPointsAtEvent(Envelope e, TrackEvent u, bool OverrideFadeInOut)
        {
            #region Get Event fade In and Out points - Regular

            // Both ends start from the event, with the end pulled in by the fade-out length;
            // _TrueEventStart keeps the unshifted start for the empty test below. Example: start
            // 100, end 400, fade-in 20, fade-out 30, gamma frame 10, all overrides on gives end
            // 370, then start 120 and 130, then end 360.
            Timecode _TrueEventStart = u.Start, _TrueEventEnd = u.End - u.FadeOut.Length;
            Timecode _EventStart = u.Start, _EventEnd = u.End - u.FadeOut.Length;

            if (_Override_FadeIn)
            {
                _EventStart = _EventStart + u.FadeIn.Length;
            }

            if (_Override_Gamma)
            {
                // The offset is applied only when it leaves the start at frame 0 or later, so a
                // negative gamma frame cannot move the start before the timeline origin.
                if (_EventStart + Timecode.FromFrames(_Gamma_Frame) >= Timecode.FromFrames(0))
                    _EventStart = _EventStart + Timecode.FromFrames(_Gamma_Frame);
            }

            if (_Override_FadeOut)
            {
                _EventEnd = _EventEnd - Timecode.FromFrames(_Gamma_Frame);
            }

            // A 20-frame event at frame 0 with 10-frame fades and a 10-frame offset gives start 20
            // and end 0, so null is returned here.
            if (_EventEnd < _TrueEventStart || _EventStart > _EventEnd)
                return null;

            #endregion 

            LevelPointList EventPoints = new LevelPointList();



            double _ST = this.get(e, _EventStart, _UseSlope);
            double _ET = this.get(e, _EventEnd, _UseSlope);
            // The value is converted before any point is removed, so text that cannot be
            // converted leaves the envelope as it was.
            double value = ConvertPointValue(Track, PointValue, e);
            // remove event points
            foreach (EnvelopePoint p in e.Points)
            {
                if (p.X >= _EventStart && p.X <= _EventEnd)
                    EventPoints.Add(new LevelPoint(p.X, p.Y));
            }

            // A point at frame 0 is not removed; instead the envelope's first point takes the
            // level at the window start. Every other collected point is removed by its X.
            foreach (LevelPoint _Point in EventPoints)
            {
                if (_Point.X.FrameCount == 0)
                    e.Points[0].Y = this.get(e, _EventStart, _UseSlope);
                else e.Points.Remove(e.Points.GetPointAtX(_Point.X));
            }
            EventPoints.Clear();

            //insert new points
            if (_EventStart.FrameCount > 0)
            {
                // Levels read from here on see only the points left outside the window. With
                // Optimise off, the start point keeps the level found there, so the plateau is
                // reached one frame later.
                if (Optimise)
                    EventPoints.Add(new LevelPoint(_EventStart, value));
                else EventPoints.Add(new LevelPoint(_EventStart, this.get(e, _EventStart, _UseSlope)));
            }

            // The plateau points sit one frame inside each edge, at 131 and 359 for a 130..360
            // window, and the end point takes the level read at 360. The list is only returned;
            // nothing here inserts it into the envelope.
            EventPoints.Add(new LevelPoint(_EventStart + Timecode.FromFrames(1), value));
            EventPoints.Add(new LevelPoint(_EventEnd - Timecode.FromFrames(1), value));
            EventPoints.Add(new LevelPoint(_EventEnd, this.get(e, _EventEnd, _UseSlope)));

            IsValid = true;

            return EventPoints;
        }

        /// <summary>
        /// With UseSlope the result comes from Envelope.ValueAt. Otherwise it walks the points in
        /// order and keeps the Y of the last point at or before time, starting from the first
        /// point's Y, so a time before every point still gets that first value. At least one point
        /// must exist.
        /// </summary>
        private double get(Envelope e, Timecode time, bool UseSlope = false)
        {

            double c = e.Points[0].Y;

            if (UseSlope)
            {
                c = e.ValueAt(time);
            }

            else foreach (EnvelopePoint p in e.Points)
            {

                if (p.X > time) break;
                c = p.Y;
            }

            return c;
        }

        /// <summary>
        /// A value that cannot be converted throws a FormatException. Any other failure inside is
        /// swallowed by the outer catch, and the result is then whatever NP held.
        /// </summary>
        public static double ConvertPointValue(TrackItem tr, string PointValue, Envelope envelope) // convert gui string point value to vegas float value.
        {
            double NP = 0; // new point y value
            string s = "", we = "";
            BusTrack bstr = null;
            Track trk = null;

            // tr only feeds the text added to error messages: a null tr leaves it empty, while a
            // plain TrackItem must carry a non-null track.
            if (tr is BusTrackItem)
            {
                bstr = ((BusTrackItem)tr).bustrack;
                we = " Bus Track " + bstr.Description;
            }
            else if (tr != null)
            {
                trk = tr.track;
                we = " Track " + trk.DisplayIndex.ToString() + " - " + trk.Name;
            }

            try
            {
                bool IsGammaFader = false;


                try
                {
                    // A null PointValue throws here with s still empty, so the catch below turns
                    // it into a FormatException.
                    s = PointValue.Trim();

                    // ZoomX text is read as a timecode and turned into seconds with no gamma
                    // check; if that read fails, the catch below raises a FormatException.
                    if (envelope.Type == EnvelopeType.ZoomX)
                    {
                        NP = new Timecode(s).ToMilliseconds() / 1000.0;
                    }
                    else
                    {
                        // Only a volume envelope treats text containing GAMMA, in any case, as the
                        // gamma fader; its number is not parsed and the value later becomes 0.
                        if (s.ToUpper().Contains("GAMMA"))
                        {
                            if (envelope.Type == EnvelopeType.Volume)
                            {
                                IsGammaFader = true;
                            }
                        }


                        // double.Parse follows the current culture's decimal separator; "75" gives
                        // 75 before the scaling below.
                        if (!IsGammaFader)
                            NP = double.Parse(PointValue.Trim());
                    }
                }
                catch
                {
                    // exception for gamma -> trying to parse float Gamma  text to double
                    if (s.ToUpper().Contains("GAMMA") && envelope.Type == EnvelopeType.Volume)
                    {
                        IsGammaFader = true;
                    }
                    else

                    throw new FormatException("Cannot Convert String '" + s +"' to Float for " + Enum.GetName(envelope.Type.GetType(), envelope.Type) + "." + we);
                }

                // An envelope type not listed here throws a plain Exception that the outer catch
                // swallows, so "0.5" for such a type returns 0.5 unscaled.
                switch (envelope.Type) // setup artificial gamma as the envelope actually only supports gain.
                {
                    case EnvelopeType.Volume:
                    case EnvelopeType.Pan:
                    case EnvelopeType.Video7TextureSelect:
                    case EnvelopeType.Video8TextureSelect:
                    case EnvelopeType.Video2TextureSelect:
                    case EnvelopeType.ZoomX:
                    case EnvelopeType.ZoomY:
                    case EnvelopeType.Video9TextureSelect:
                        {
                            switch (envelope.Type)
                            {
                                case EnvelopeType.Volume: // gain
                                    if (IsGammaFader) NP = 0;
                                    else
                                        NP = BF.A<double>(Q.B(NP), 0.0, 2.0); break;
                                case EnvelopeType.Pan: // Written as Percentage
                                    // Pan and the Video7, Video8 and Video9 texture values are
                                    // typed as percentages and divided by 100 before BF.A with
                                    // their range: pan "50" becomes 0.5 with -1 to 1, and Video9
                                    // "250" becomes 2.5 with -1 to 3.
                                    NP = BF.A<double>(NP / 100.0, -1.0, 1.0); break;
                                case EnvelopeType.Video2TextureSelect: // gamma is toggle
                                    // Convert.ToInt32 rounds halves to even, so "0.5" gives 0 and
                                    // "1.5" gives 2 before BF.A with 0 to 1.
                                    NP = Convert.ToDouble(BF.A<int>(Convert.ToInt32(NP), 0, 1)); break;
                                case EnvelopeType.Video7TextureSelect:
                                    NP = BF.A<double>(NP / 100, 0.0, 1.0); break; // Written as Percentage
                                case EnvelopeType.Video8TextureSelect:
                                    NP = BF.A<double>(NP / 100, -1.0, 1.0); break; // Written as Percentage
                                case EnvelopeType.Video9TextureSelect:
                                    NP = BF.A<double>(NP / 100, -1.0, 3.0); break; // Written as Percentage
                                case EnvelopeType.ZoomX:
                                    // ZoomX and ZoomY are not divided by 100: ZoomX passes the
                                    // seconds read above with 0 to 1, and ZoomY the plain number
                                    // with 1 to 8.
                                    NP = BF.A<double>(NP, 0, 1); break;
                                case EnvelopeType.ZoomY:
                                    NP = BF.A<double>(NP, 1, 8); break; // 8x extreme zoom in vegas. - 1-indexed
                                default: return NP;
                            }
                            break;
                        }
                    default: throw new Exception("Envelope Type for Gamma Fader: '" + Enum.GetName(envelope.Type.GetType(), envelope.Type) + "' unhandled." + we);
                }
            }
            catch (FormatException)
            {
                throw;
            }
            catch
            {
            }

            return NP;
        }
        #endregion Methods 
    }
}
