using System;
using System.Collections.Generic;
using System.Globalization;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// One region of the marker list (a project region or a CD track), with its start, and on
    /// request its end or length, written in the list's time format.
    /// </summary>
    public sealed class XD
    {
        #region Fields (5)

        private Region _region;
        private TimeTextFormat _format;
        private bool _labelFirst;
        private bool _temp;
        private bool _atEnd;

        /// <summary>
        /// ExportName adds the region's end (_end) or its length (_length) after the start.
        /// </summary>
        public bool _end;
        public bool _length;

        #endregion Fields

        #region Constructors (1)

        public XD(Region region, TimeTextFormat format, bool end, bool length, bool labelFirst, bool isMatch)
        {
            _region = region;
            _format = format;
            _end = end;
            _length = length;
            _labelFirst = labelFirst;
            _temp = isMatch;
        }

        #endregion Constructors

        #region Properties (5)

        public Region Region { get { return _region; } }

        public bool Temp { get { return _temp; } set { _temp = value; } }

        /// <summary>
        /// Gives the start and the end in turn, one per read, starting with the start.
        /// </summary>
        public Timecode TogglePosition
        {
            get
            {
                Timecode position = _atEnd ? _region.End : _region.Position;
                _atEnd = !_atEnd;
                return position;
            }
        }

        public string ExportName
        {
            get
            {
                string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator + IH.A(10258);
                string text = VD.A(_region.Position, _format);
                if (_end)
                {
                    text += separator + VD.A(_region.End, _format);
                }
                if (_length)
                {
                    text += separator + VD.A(_region.Length, _format);
                }
                return text;
            }
        }

        public string DisplayText { get { return VD.ListLine(_region.Label, ExportName, _labelFirst); } }

        #endregion Properties

        #region Methods (2)

        public override string ToString()
        {
            return DisplayText;
        }

        /// <summary>
        /// Reads one line of an exported region list: the start, then an end (or, if it lies
        /// before the start, a length), then the label. A line without a start gives null.
        /// </summary>
        public static Region ParseRegion(string line)
        {
            try
            {
                Timecode start;
                string rest = VD.A(line, out start);
                Timecode length = Timecode.FromFrames(0);
                Timecode second = null;
                try
                {
                    string label = VD.A(rest, out second);
                    rest = label;
                    length = second > start ? second - start : second;
                }
                catch
                {
                }
                return new Region(start, length, rest);
            }
            catch
            {
                return null;
            }
        }

        #endregion Methods
    }
}
