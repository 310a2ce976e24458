using System;
using System.Globalization;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// One marker of the marker list: a project marker, a CD index or a media marker placed on the
    /// timeline, with its position written in the list's time format.
    /// </summary>
    public sealed class VD
    {
        #region Fields (5)

        private Marker _marker;
        private TimeTextFormat _format;
        private bool _labelFirst;
        private bool _temp;
        private bool _isMediaMarker;

        #endregion Fields

        #region Constructors (3)

        public VD(Marker marker, TimeTextFormat format, bool labelFirst, bool isMatch, Timecode eventStart, bool isMediaMarker)
        {
            _marker = marker;
            _format = format;
            _labelFirst = labelFirst;
            _temp = isMatch;
            _isMediaMarker = isMediaMarker;
        }

        /// <summary>
        /// A media marker sits relative to its media, so it is listed at the event start plus its
        /// own position.
        /// </summary>
        public VD(MediaMarker marker, TimeTextFormat format, bool labelFirst, bool isMatch, Timecode eventStart, bool isMediaMarker)
            : this(new Marker((eventStart ?? Timecode.FromFrames(0)) + marker.Position, marker.Label), format, labelFirst, isMatch, eventStart, isMediaMarker)
        {
        }

        public VD(CDMarker marker, TimeTextFormat format, bool labelFirst, bool isMatch, Timecode eventStart, bool isMediaMarker)
            : this((Marker)marker, format, labelFirst, isMatch, eventStart, isMediaMarker)
        {
        }

        #endregion Constructors

        #region Properties (6)

        public Marker Marker { get { return _marker; } }

        public Timecode Position { get { return _marker.Position; } }

        public bool IsMediaMarker { get { return _isMediaMarker; } }

        /// <summary>
        /// Set for an item that matched the list filter; such items are selected after a reload.
        /// </summary>
        public bool Temp { get { return _temp; } set { _temp = value; } }

        public string ExportName { get { return A(Position, _format); } }

        public string DisplayText { get { return ListLine(_marker.Label, ExportName, _labelFirst); } }

        #endregion Properties

        #region Methods (5)

        public override string ToString()
        {
            return DisplayText;
        }

        /// <summary>
        /// Writes a time in one of the list's formats, in the forms BF.A(string, out Timecode, out
        /// string) reads back: B frames, C h:m:s plus a two-digit frame count, D h:m:s plus
        /// milliseconds, E seconds with decimals, A the host's own position text.
        /// </summary>
        public static string A(Timecode position, TimeTextFormat format)
        {
            string time = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            string dec = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            double ms = position.ToMilliseconds();
            TimeSpan span = TimeSpan.FromMilliseconds(Math.Floor(ms / 1000.0) * 1000.0);
            string hms = ((int)span.TotalHours).ToString("00") + time + span.Minutes.ToString("00") + time + span.Seconds.ToString("00");
            switch (format)
            {
                case TimeTextFormat.B:
                    return position.FrameCount.ToString();
                case TimeTextFormat.C:
                    long frames = position.FrameCount - Timecode.FromSeconds(span.TotalSeconds).FrameCount;
                    return hms + dec + frames.ToString("00");
                case TimeTextFormat.D:
                    return hms + dec + ((int)(ms - span.TotalMilliseconds)).ToString("000");
                case TimeTextFormat.E:
                    return (ms / 1000.0).ToString("F3");
                default:
                    return position.ToPositionString();
            }
        }

        /// <summary>
        /// A list line: the label before or after the time text.
        /// </summary>
        public static string ListLine(string label, string time, bool labelFirst)
        {
            label = label ?? "";
            return (labelFirst ? label + "  " + time : time + "  " + label).Trim();
        }

        /// <summary>
        /// Splits an exported line into its time and label at the list separator (or a tab).
        /// </summary>
        public static string A(string line, out Timecode position)
        {
            string text = line.Trim();
            string label = "";
            int index = text.IndexOf(CultureInfo.CurrentCulture.TextInfo.ListSeparator, StringComparison.Ordinal);
            if (index < 0)
            {
                index = text.IndexOf('\t');
            }
            if (index >= 0)
            {
                label = text.Substring(index + 1).Trim();
                text = text.Substring(0, index).Trim();
            }
            string rest;
            TimeTextFormat td = BF.A(text.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, ""), out position, out rest);
            return label;
        }

        /// <summary>
        /// Reads one line of an exported marker list; a line that holds no time gives null.
        /// </summary>
        public static Marker ParseMarker(string line)
        {
            try
            {
                Timecode position;
                string label = A(line, out position);
                return new Marker(position, label);
            }
            catch
            {
                return null;
            }
        }

        #endregion Methods
    }
}
