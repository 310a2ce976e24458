// Stand-in for the host's API, written from the project's callers: the project, its tracks and per-object data.
using System;
using System.Collections.Generic;

namespace Sony.Vegas
{
    public class Project
    {
        internal readonly Vegas vegas;

        internal Project(Vegas vegas, string filePath)
        {
            this.vegas = vegas;
            FilePath = filePath;
            Tracks = new Tracks(this);
            Markers = new Markers(this);
            Regions = new Regions(this);
            CDTracks = new CDTracks(this);
            CDIndices = new CDIndices(this);
            MediaPool = new MediaPool(this);
            // Every project has its master audio bus, as in the host.
            BusTracks.Add(new BusTrack(MediaType.Audio, "Master"));
        }

        public string FilePath { get; set; }
        public bool IsModified { get; internal set; }
        public Tracks Tracks { get; }
        public BusTracks BusTracks { get; } = new BusTracks();
        public Markers Markers { get; }
        public Regions Regions { get; }
        public CDTracks CDTracks { get; }
        public CDIndices CDIndices { get; }
        public MediaPool MediaPool { get; }
        public ProjectVideoProperties Video { get; } = new ProjectVideoProperties();
        public CustomDataContainer CustomData { get; } = new CustomDataContainer();

        // Marks the project modified and, while it is the host's current project, raises the matching host event.
        internal void Notify(Change change)
        {
            IsModified = true;
            if (vegas != null && vegas.Project == this) vegas.Raise(change);
        }
    }

    public class ProjectVideoProperties
    {
        internal const int DefaultWidth = 1920, DefaultHeight = 1080;
        public int Width { get; set; } = DefaultWidth;
        public int Height { get; set; } = DefaultHeight;
        public double PixelAspectRatio { get; set; } = 1.0;
    }

    // Data stored on the host objects by Guid; values are kept as given, an absent key gives null.
    public class CustomDataContainer
    {
        readonly Dictionary<Guid, object> data = new Dictionary<Guid, object>();
        public object GetObject(Guid id) => data.TryGetValue(id, out object value) ? value : null;
        public void SetObject(Guid id, object value) { if (value == null) data.Remove(id); else data[id] = value; }
        public byte[] GetBytes(Guid id) => GetObject(id) as byte[];
        public void SetBytes(Guid id, byte[] value) => SetObject(id, value);
        public void DeleteData(Guid id) => data.Remove(id);
    }

    public class Tracks : BaseList<Track>
    {
        internal readonly Project project;
        internal Tracks(Project project) { this.project = project; }
        internal override void Added(Track item) => project.Notify(Change.TrackCount);
        internal override void Removed(Track item) => project.Notify(Change.TrackCount);
    }

    public abstract class Track : IListItem
    {
        IOwnerList list;
        IOwnerList IListItem.List { get => list; set => list = value; }
        string name = "";
        bool selected;

        protected Track(MediaType mediaType) { MediaType = mediaType; Events = new TrackEvents(this); }

        public Project Project => (list as Tracks)?.project;
        public int Index => list is Tracks l ? l.items.IndexOf(this) : -1;
        public int DisplayIndex => Index + 1;
        public MediaType MediaType { get; }
        public TrackEvents Events { get; }
        public Effects Effects { get; } = new Effects();
        public Envelopes Envelopes { get; } = new Envelopes();
        public string Name { get => name; set { if (Util.Set(ref name, value ?? "")) Project?.Notify(Change.TrackState); } }
        public bool Selected { get => selected; set { if (Util.Set(ref selected, value)) Project?.Notify(Change.TrackState); } }
        public bool IsAudio() => MediaType == MediaType.Audio;
        public bool IsVideo() => MediaType == MediaType.Video;
    }

    public class AudioTrack : Track { public AudioTrack() : base(MediaType.Audio) { } }

    public class VideoTrack : Track
    {
        public VideoTrack() : base(MediaType.Video) { }
        public Effect CompositeModeEffect { get; set; }
    }

    public class BusTracks : BaseList<BusTrack> { }

    public class BusTrack : IListItem
    {
        IOwnerList list;
        IOwnerList IListItem.List { get => list; set => list = value; }

        public BusTrack(MediaType mediaType, string name) { MediaType = mediaType; Name = name ?? ""; }

        public int Index => list is BusTracks l ? l.items.IndexOf(this) : -1;
        public MediaType MediaType { get; }
        public string Name { get; set; }
        public string Description { get; set; } = "";
        public Effects Effects { get; } = new Effects();
        public Envelopes Envelopes { get; } = new Envelopes();
        public bool IsAudio() => MediaType == MediaType.Audio;
        public bool IsVideo() => MediaType == MediaType.Video;
    }
}
