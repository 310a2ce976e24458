// Stand-in for the host's API, written from the project's callers: markers, regions and CD track/index markers.
// Each list stays in Position order; any change raises the host's MarkersChanged.
namespace Sony.Vegas
{
    public class Marker : IListItem
    {
        IOwnerList list;
        IOwnerList IListItem.List { get => list; set => list = value; }
        Timecode position;
        string label;

        public Marker(Timecode position) : this(position, "") { }
        public Marker(Timecode position, string label) { this.position = position ?? new Timecode(); this.label = label ?? ""; }

        public Timecode Position { get => position; set { if (Util.Set(ref position, value ?? new Timecode())) list?.Moved(this); } }
        public string Label { get => label; set { if (Util.Set(ref label, value ?? "")) Changed(); } }
        internal void Changed() => list?.Changed(this);
    }

    public class Region : Marker
    {
        Timecode length;
        public Region(Timecode position, Timecode length, string label) : base(position, label) { this.length = length ?? new Timecode(); }
        public Timecode Length { get => length; set { if (Util.Set(ref length, value ?? new Timecode())) Changed(); } }
        public Timecode End { get => Position + length; set => Length = value - Position; }
    }

    public class CDMarker : Marker
    {
        public CDMarker(Timecode position) : base(position) { }
        public CDMarker(Timecode position, string label) : base(position, label) { }
    }

    public class CDRegion : Region
    {
        public CDRegion(Timecode position, Timecode length, string label) : base(position, length, label) { }
    }

    public class MarkerList<T> : BaseList<T> where T : Marker
    {
        internal readonly Project project;
        internal MarkerList(Project project) { this.project = project; }
        internal override int PlaceOf(T item) => After(m => m.Position, item);
        internal override void Added(T item) => project.Notify(Change.Markers);
        internal override void Removed(T item) => project.Notify(Change.Markers);
        internal override void ItemChanged(T item) => project.Notify(Change.Markers);
    }

    public class Markers : MarkerList<Marker> { internal Markers(Project project) : base(project) { } }
    public class Regions : MarkerList<Region> { internal Regions(Project project) : base(project) { } }
    public class CDTracks : MarkerList<CDRegion> { internal CDTracks(Project project) : base(project) { } }
    public class CDIndices : MarkerList<CDMarker> { internal CDIndices(Project project) : base(project) { } }
}
