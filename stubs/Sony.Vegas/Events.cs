// Stand-in for the host's API, written from the project's callers: events on tracks, their takes, groups and fades.
// Track.Events stays in Start order, TrackEvent.Index is the position there; the same objects are always handed back.
using System;

namespace Sony.Vegas
{
    public class TrackEvents : BaseList<TrackEvent>
    {
        internal readonly Track track;
        internal TrackEvents(Track track) { this.track = track; }

        internal override bool Accept(TrackEvent item) =>
            item.MediaType == track.MediaType ? true : throw new ArgumentException("The event's media type does not match the track.");
        internal override int PlaceOf(TrackEvent item) => After(e => e.Start, item);
        internal override void Added(TrackEvent item) => track.Project?.Notify(Change.EventCount);
        internal override void Removed(TrackEvent item)
        {
            item.group?.Remove(item);
            track.Project?.Notify(Change.EventCount);
        }
    }

    public abstract class TrackEvent : IListItem
    {
        IOwnerList list;
        IOwnerList IListItem.List { get => list; set => list = value; }
        internal TrackEventGroup group;
        Timecode start = new Timecode(), length = new Timecode();
        string name;
        bool selected, mute, locked, loop;

        protected TrackEvent(MediaType mediaType)
        {
            MediaType = mediaType;
            Takes = new Takes(this);
            FadeIn.owner = FadeOut.owner = this;
        }

        protected TrackEvent(MediaType mediaType, Timecode start, Timecode length, string name) : this(mediaType)
        {
            this.start = start ?? new Timecode();
            this.length = length ?? new Timecode();
            this.name = name;
        }

        public MediaType MediaType { get; }
        public Track Track => (list as TrackEvents)?.track;
        public int Index => list is TrackEvents l ? l.items.IndexOf(this) : -1;
        public Takes Takes { get; }
        public Take ActiveTake { get; internal set; }
        public Fade FadeIn { get; } = new Fade();
        public Fade FadeOut { get; } = new Fade();
        public CustomDataContainer CustomData { get; } = new CustomDataContainer();

        public Timecode Start
        {
            get => start;
            set
            {
                if (!Util.Set(ref start, value ?? new Timecode())) return;
                list?.Moved(this);
                Notify(Change.EventTime);
            }
        }

        public Timecode Length
        {
            get => length;
            set { if (Util.Set(ref length, value == null || value.units < 0 ? new Timecode() : value)) Notify(Change.EventTime); }
        }

        public Timecode End { get => start + length; set => Length = value - start; }

        public string Name { get => name ?? ActiveTake?.Name ?? ""; set { if (Util.Set(ref name, value)) Notify(Change.EventState); } }
        public bool Selected { get => selected; set { if (Util.Set(ref selected, value)) Notify(Change.EventState); } }
        public bool Mute { get => mute; set { if (Util.Set(ref mute, value)) Notify(Change.EventState); } }
        public bool Locked { get => locked; set { if (Util.Set(ref locked, value)) Notify(Change.EventState); } }
        public bool Loop { get => loop; set { if (Util.Set(ref loop, value)) Notify(Change.EventState); } }

        // An event always has a group; it counts as grouped once another event shares it.
        public TrackEventGroup Group { get { if (group == null) new TrackEventGroup().Add(this); return group; } }
        public bool IsGrouped => group != null && group.Count > 1;

        public bool IsAudio() => MediaType == MediaType.Audio;
        public bool IsVideo() => MediaType == MediaType.Video;

        public Take AddTake(MediaStream stream) => AddTake(stream, true, null);
        public Take AddTake(MediaStream stream, bool makeActive) => AddTake(stream, makeActive, null);

        public Take AddTake(MediaStream stream, bool makeActive, string name)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            if (stream.mediaType != MediaType) throw new ArgumentException("The stream's media type does not match the event.");
            var take = new Take(stream, name);
            Takes.Add(take);
            if (makeActive || ActiveTake == null) ActiveTake = take;
            Notify(Change.EventState);
            if (Takes.Count == 1)
            {
                if (length.units == 0) Length = take.Length;
                (this as VideoEvent)?.VideoMotion.Reset();
            }
            return take;
        }

        // Shortens this event to offset (relative to Start) and adds the right-hand piece to the same track.
        public TrackEvent Split(Timecode offset)
        {
            var track = Track;
            if (track == null) throw new InvalidOperationException("The event is not on a track.");
            if (offset == null || offset.units <= 0 || offset >= length) throw new ArgumentOutOfRangeException(nameof(offset));
            TrackEvent right = Twin();
            right.start = start + offset;
            right.length = length - offset;
            right.name = name;
            right.selected = selected; right.mute = mute; right.locked = locked; right.loop = loop;
            foreach (Take t in Takes)
            {
                var copy = new Take(t.MediaStream, t.Name) { Offset = t.Offset + offset };
                right.Takes.Add(copy);
                if (t == ActiveTake) right.ActiveTake = copy;
            }
            right.FadeOut.CopyFrom(FadeOut);
            FadeOut.CopyFrom(new Fade());
            Length = offset;
            track.Events.Add(right);
            return right;
        }

        internal abstract TrackEvent Twin();
        internal void Notify(Change change) => Track?.Project?.Notify(change);
    }

    public class AudioEvent : TrackEvent
    {
        public AudioEvent() : base(MediaType.Audio) { }
        public AudioEvent(Timecode start, Timecode length, string name) : base(MediaType.Audio, start, length, name) { }

        public ChannelRemapping Channels { get; set; } = ChannelRemapping.None;
        public bool InvertPhase { get; set; }
        public bool Normalize { get; set; }

        internal override TrackEvent Twin() => new AudioEvent { Channels = Channels, InvertPhase = InvertPhase, Normalize = Normalize };
    }

    public class VideoEvent : TrackEvent
    {
        double playbackRate = 1.0, underSampleRate = 1.0;

        public VideoEvent() : base(MediaType.Video) { VideoMotion = new VideoMotion(this); }
        public VideoEvent(Timecode start, Timecode length, string name) : base(MediaType.Video, start, length, name) { VideoMotion = new VideoMotion(this); }

        public Effects Effects { get; } = new Effects();
        public VideoMotion VideoMotion { get; }
        public bool MaintainAspectRatio { get; set; } = true;
        public bool ReduceInterlace { get; set; }
        public VideoResampleMode ResampleMode { get; set; } = VideoResampleMode.Smart;

        public double PlaybackRate
        {
            get => playbackRate;
            set => playbackRate = value > 0 && value <= 4 ? value : throw new ArgumentOutOfRangeException(nameof(value), "Playback rate must be above 0 and at most 4.");
        }

        public double UnderSampleRate
        {
            get => underSampleRate;
            set => underSampleRate = value > 0 && value <= 1 ? value : throw new ArgumentOutOfRangeException(nameof(value), "Undersample rate must be above 0 and at most 1.");
        }

        internal override TrackEvent Twin()
        {
            var e = new VideoEvent { playbackRate = playbackRate, underSampleRate = underSampleRate, MaintainAspectRatio = MaintainAspectRatio, ReduceInterlace = ReduceInterlace, ResampleMode = ResampleMode };
            foreach (Effect fx in Effects) e.Effects.Add(new Effect(fx.PlugIn) { Preset = fx.Preset });
            return e;
        }
    }

    public class TrackEventGroup : BaseList<TrackEvent>
    {
        internal override bool Owns => false;
        internal override bool Accept(TrackEvent item) => !items.Contains(item);
        internal override void Added(TrackEvent item)
        {
            if (item.group != null && item.group != this) item.group.Remove(item);
            item.group = this;
        }
        internal override void Removed(TrackEvent item) { if (item.group == this) item.group = null; }
    }

    public class Takes : BaseList<Take>
    {
        internal readonly TrackEvent owner;
        internal Takes(TrackEvent owner) { this.owner = owner; }
        internal override void Removed(Take item)
        {
            if (owner.ActiveTake == item) owner.ActiveTake = items.Count > 0 ? items[0] : null;
            owner.Notify(Change.EventState);
        }
    }

    public class Take : IListItem
    {
        IOwnerList list;
        IOwnerList IListItem.List { get => list; set => list = value; }

        internal Take(MediaStream stream, string name)
        {
            MediaStream = stream;
            Name = name ?? stream.media.DefaultTakeName;
        }

        public MediaStream MediaStream { get; }
        public Media Media => MediaStream.media;
        public string MediaPath => Media.FilePath;
        public string Name { get; }
        public Timecode Offset { get; set; } = new Timecode();
        public Timecode Length => MediaStream.Length - Offset;
        public int Index => list is Takes l ? l.items.IndexOf(this) : -1;
        public bool IsActive => list is Takes l && l.owner.ActiveTake == this;
    }

    // A change to an event's fade raises the host's TrackEventStateChanged.
    public class Fade
    {
        internal TrackEvent owner;
        Timecode length = new Timecode();
        CurveType curve = CurveType.Sharp, reciprocalCurve = CurveType.Sharp;
        float gain = 1f;
        Effect transition;

        public Timecode Length { get => length; set { if (Util.Set(ref length, value ?? new Timecode())) Changed(); } }
        public CurveType Curve { get => curve; set { if (Util.Set(ref curve, value)) Changed(); } }
        public CurveType ReciprocalCurve { get => reciprocalCurve; set { if (Util.Set(ref reciprocalCurve, value)) Changed(); } }
        public float Gain { get => gain; set { if (Util.Set(ref gain, value)) Changed(); } }
        public Effect Transition { get => transition; set { if (Util.Set(ref transition, value)) Changed(); } }

        public bool RemoveTransition()
        {
            bool had = Transition != null;
            Transition = null;
            return had;
        }

        void Changed() => owner?.Notify(Change.EventState);

        internal void CopyFrom(Fade f)
        {
            length = f.length; curve = f.curve; reciprocalCurve = f.reciprocalCurve; gain = f.gain; transition = f.transition;
        }
    }
}
