// Stand-in for the host's API, written from the project's callers: time values.
// One fixed rate, FrameRate (30 fps). Text form "hh:mm:ss;ff" (ToString, ToPositionString), read back by
// new Timecode(string), FromString and FromPositionString; FromPositionString(text, RulerFormat.Seconds) reads seconds.
using System;
using System.Globalization;

namespace Sony.Vegas
{
    public class Timecode : IComparable
    {
        public const double FrameRate = 30.0;
        const long FramesPerSecond = 30;
        // Internal unit: a third of a nanosecond, so frames, milliseconds and nanoseconds are all whole units.
        internal const long UnitsPerSecond = 3000000000L;
        internal const long UnitsPerFrame = UnitsPerSecond / FramesPerSecond;
        const long Tolerance = 3000; // 1 microsecond, so times built from rounded milliseconds land on their frame

        internal long units;

        public Timecode() { }
        public Timecode(double milliseconds) { units = (long)Math.Round(milliseconds * (UnitsPerSecond / 1000.0)); }
        public Timecode(string text) { units = Parse(text); }
        protected Timecode(Timecode other) { units = other?.units ?? 0; }

        static Timecode Of(long units) => new Timecode { units = units };
        public static Timecode FromFrames(long frames) => Of(frames * UnitsPerFrame);
        public static Timecode FromSeconds(double seconds) => Of((long)Math.Round(seconds * UnitsPerSecond));
        public static Timecode FromMilliseconds(double milliseconds) => new Timecode(milliseconds);
        public static Timecode FromNanos(long nanos) => Of(nanos * 3);
        public static Timecode FromString(string text) => new Timecode(text);
        public static Timecode FromPositionString(string text) => new Timecode(text);
        /// <summary>
        /// Any format other than Seconds is read here as "hh:mm:ss;ff" or plain seconds, while the
        /// host reads the text in the ruler format given.
        /// </summary>
        public static Timecode FromPositionString(string text, RulerFormat format) =>
            format == RulerFormat.Seconds ? FromSeconds(Number(text)) : new Timecode(text);

        public long FrameCount
        {
            get
            {
                long n = units + Tolerance;
                return n >= 0 ? n / UnitsPerFrame : -((-n + UnitsPerFrame - 1) / UnitsPerFrame);
            }
        }

        public double ToMilliseconds() => units / (UnitsPerSecond / 1000.0);

        public override string ToString()
        {
            long f = FrameCount;
            string sign = f < 0 ? "-" : "";
            f = Math.Abs(f);
            long s = f / FramesPerSecond;
            return string.Format(CultureInfo.InvariantCulture, "{0}{1:00}:{2:00}:{3:00};{4:00}",
                sign, s / 3600, s / 60 % 60, s % 60, f % FramesPerSecond);
        }

        /// <summary>
        /// This stub always gives the "hh:mm:ss;ff" form of ToString, while the host writes the
        /// position in its current ruler format.
        /// </summary>
        public string ToPositionString() => ToString();

        // Accepts "hh:mm:ss;ff", "mm:ss;ff", "ss;ff", "hh:mm:ss:ff", "hh:mm:ss[.fff]", "mm:ss" or plain seconds; '-' for negatives.
        static long Parse(string text)
        {
            if (text == null) throw new ArgumentNullException(nameof(text));
            string s = text.Trim();
            bool negative = s.StartsWith("-");
            if (negative) s = s.Substring(1);
            int last = s.LastIndexOfAny(new[] { ':', ';' });
            long result;
            if (last < 0) result = FromSeconds(Number(s)).units;
            else
            {
                string[] parts = s.Split(':', ';');
                bool frames = s[last] == ';' || parts.Length == 4;
                int n = frames ? parts.Length - 1 : parts.Length;
                if (n > 3) throw new FormatException("Not a timecode: '" + text + "'");
                double seconds = 0;
                for (int i = 0; i < n; i++) seconds = seconds * 60 + Number(parts[i]);
                result = FromSeconds(seconds).units;
                if (frames) result += long.Parse(parts[n].Trim(), NumberStyles.None, CultureInfo.InvariantCulture) * UnitsPerFrame;
            }
            return negative ? -result : result;
        }

        static double Number(string text)
        {
            string s = (text ?? "").Trim();
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out double d) ||
                double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            throw new FormatException("Not a time: '" + text + "'");
        }

        static int Compare(Timecode a, Timecode b) =>
            ReferenceEquals(a, b) ? 0 : a is null ? -1 : b is null ? 1 : a.units.CompareTo(b.units);

        public int CompareTo(object obj) =>
            obj == null ? 1 : obj is Timecode t ? units.CompareTo(t.units) : throw new ArgumentException("Not a Timecode.", nameof(obj));
        public override bool Equals(object obj) => obj is Timecode t && t.units == units;
        public override int GetHashCode() => units.GetHashCode();

        public static Timecode operator +(Timecode a, Timecode b) => Of(a.units + b.units);
        public static Timecode operator -(Timecode a, Timecode b) => Of(a.units - b.units);
        public static bool operator ==(Timecode a, Timecode b) => Compare(a, b) == 0;
        public static bool operator !=(Timecode a, Timecode b) => !(a == b);
        public static bool operator <(Timecode a, Timecode b) => Compare(a, b) < 0;
        public static bool operator <=(Timecode a, Timecode b) => Compare(a, b) <= 0;
        public static bool operator >(Timecode a, Timecode b) => Compare(a, b) > 0;
        public static bool operator >=(Timecode a, Timecode b) => Compare(a, b) >= 0;
    }
}
