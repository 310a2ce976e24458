// Stand-in for the host's API, written from the project's callers: track and bus envelopes.
// Points stay in X order; point [0] (at time 0) always exists and cannot be removed; ValueAt interpolates linearly.
namespace Sony.Vegas
{
    public class Envelopes : BaseList<Envelope> { }

    public class Envelope : IListItem
    {
        IOwnerList list;
        IOwnerList IListItem.List { get => list; set => list = value; }

        public Envelope(EnvelopeType type)
        {
            Type = type;
            Points = new EnvelopePoints(this);
            Points.Add(new EnvelopePoint(new Timecode(), type == EnvelopeType.Pan || type == EnvelopeType.FadeToColor ? 0.0 : 1.0));
        }

        public EnvelopeType Type { get; }
        public string Name => Type.ToString();
        public int Index => list is Envelopes l ? l.items.IndexOf(this) : -1;
        public EnvelopePoints Points { get; }

        public double ValueAt(Timecode time)
        {
            var p = Points.items;
            int i = 0;
            while (i + 1 < p.Count && p[i + 1].X <= time) i++;
            if (i + 1 >= p.Count || time <= p[i].X) return p[i].Y;
            EnvelopePoint a = p[i], b = p[i + 1];
            // Every segment is straight here because these points have no Curve. In Vegas, each
            // envelope point carries a CurveType that shapes the segment after it.
            return a.Y + (b.Y - a.Y) * (time - a.X).ToMilliseconds() / (b.X - a.X).ToMilliseconds();
        }
    }

    public class EnvelopePoints : BaseList<EnvelopePoint>
    {
        internal readonly Envelope envelope;
        internal EnvelopePoints(Envelope envelope) { this.envelope = envelope; }
        internal override int PlaceOf(EnvelopePoint item) => After(p => p.X, item);
        internal override bool Removable(int index) => index > 0;
        public EnvelopePoint GetPointAtX(Timecode x) => items.Find(p => p.X == x);
    }

    public class EnvelopePoint : IListItem
    {
        IOwnerList list;
        IOwnerList IListItem.List { get => list; set => list = value; }

        public EnvelopePoint(Timecode x, double y) { X = x ?? new Timecode(); Y = y; }

        public Timecode X { get; }
        public double Y { get; set; }
        public int Index => list is EnvelopePoints l ? l.items.IndexOf(this) : -1;
        public EnvelopeType EnvelopeType => (list as EnvelopePoints)?.envelope.Type ?? default;
    }
}
