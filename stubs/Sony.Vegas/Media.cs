// Stand-in for the host's API, written from the project's callers: the media pool, media files and their streams.
// The pool is keyed by Media.KeyString (the file path for files, case-insensitive); it cannot decode files, so
// AddMedia(path) decides the streams from the file extension and gives them DefaultLength.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Sony.Vegas
{
    public class MediaPool : IEnumerable
    {
        public static readonly Timecode DefaultLength = Timecode.FromSeconds(10);
        static readonly string[] AudioFiles = { ".wav", ".mp3", ".wma", ".aac", ".m4a", ".flac", ".ogg", ".aif", ".aiff", ".w64" };
        static readonly string[] ImageFiles = { ".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff" };
        static readonly string[] VideoFiles = { ".mp4", ".mov", ".avi", ".wmv", ".mpg", ".mpeg", ".mkv", ".mts", ".m2ts", ".mxf", ".webm" };

        readonly Project project;
        readonly List<Media> media = new List<Media>();
        internal MediaPool(Project project) { this.project = project; }

        public Media this[string keyString] => Find(keyString);

        public Media Find(string keyString) =>
            media.FirstOrDefault(m => string.Equals(m.KeyString, keyString, StringComparison.OrdinalIgnoreCase));

        // Imports an existing file; null if it is missing or of an unknown kind. Media already in the pool is returned as is.
        public Media AddMedia(string path)
        {
            Media found = Find(path);
            if (found != null) return found;
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            string ext = Path.GetExtension(path).ToLowerInvariant();
            bool audio = AudioFiles.Contains(ext), image = ImageFiles.Contains(ext), video = VideoFiles.Contains(ext);
            if (!audio && !image && !video) return null;
            return AddMedia(path, video || image, audio || video, DefaultLength);
        }

        // Host helper: adds media without touching the disk (missing files, generated media with a generator effect).
        public Media AddMedia(string keyString, bool hasVideo, bool hasAudio, Timecode length, Effect generator = null)
        {
            if (string.IsNullOrEmpty(keyString)) throw new ArgumentException("A media key is required.", nameof(keyString));
            if (Find(keyString) != null) throw new InvalidOperationException("The media is already in the pool.");
            var m = new Media(keyString, hasVideo, hasAudio, length ?? DefaultLength, project.Video) { Generator = generator };
            media.Add(m);
            project.Notify(Change.MediaPool);
            return m;
        }

        public void Remove(Media item) { if (item != null && media.Remove(item)) project.Notify(Change.MediaPool); }
        public void Remove(string keyString) => Remove(Find(keyString));

        public IDictionaryEnumerator GetEnumerator() => new Enumerator(media.ToArray());
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        // Current is the Media itself; Key is its KeyString.
        sealed class Enumerator : IDictionaryEnumerator
        {
            readonly Media[] all;
            int i = -1;
            internal Enumerator(Media[] all) { this.all = all; }
            public object Current => all[i];
            public object Key => all[i].KeyString;
            public object Value => all[i];
            public DictionaryEntry Entry => new DictionaryEntry(Key, Value);
            public bool MoveNext() => ++i < all.Length;
            public void Reset() => i = -1;
        }
    }

    public class Media
    {
        internal Media(string keyString, bool hasVideo, bool hasAudio, Timecode length, ProjectVideoProperties size)
        {
            KeyString = FilePath = keyString;
            // Every video stream gets the project's frame size in this stub, whereas Vegas reads a
            // stream's width and height from the media file itself.
            if (hasVideo) Streams.Add(new VideoStream(this, length, size.Width, size.Height));
            if (hasAudio) Streams.Add(new MediaStream(this, MediaType.Audio, length));
        }

        public string FilePath { get; }
        public string KeyString { get; }
        public MediaStreams Streams { get; } = new MediaStreams();
        public MediaMarkerList Markers { get; } = new MediaMarkerList();
        public Effects Effects { get; } = new Effects();
        public Effect Generator { get; internal set; }
        public CustomDataContainer CustomData { get; } = new CustomDataContainer();
        public bool HasAudio() => Streams.Any(s => s.mediaType == MediaType.Audio);
        public bool HasVideo() => Streams.Any(s => s.mediaType == MediaType.Video);
        internal string DefaultTakeName => FilePath.Substring(FilePath.LastIndexOfAny(new[] { '\\', '/' }) + 1);
    }

    public class MediaStreams : BaseList<MediaStream> { }

    public class MediaStream
    {
        internal readonly Media media;
        internal readonly MediaType mediaType;
        internal MediaStream(Media media, MediaType mediaType, Timecode length) { this.media = media; this.mediaType = mediaType; Length = length; }
        public Timecode Length { get; set; }
    }

    public class VideoStream : MediaStream
    {
        internal VideoStream(Media media, Timecode length, int width, int height) : base(media, MediaType.Video, length) { Width = width; Height = height; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Size Size => new Size(Width, Height);
        /// <summary>
        /// Pixel aspect ratio, alpha type, field order and rotation start from fixed defaults in
        /// this stub, whereas Vegas takes them from what it detects in the file.
        /// </summary>
        public double PixelAspectRatio { get; set; } = 1.0;
        public VideoAlphaType AlphaChannel { get; set; } = VideoAlphaType.Undefined;
        public VideoFieldOrder FieldOrder { get; set; } = VideoFieldOrder.ProgressiveScan;
        public VideoOutputRotation Rotation { get; set; } = VideoOutputRotation.Rotate0;
    }

    public class MediaMarker
    {
        public MediaMarker(Timecode position, string label) { Position = position ?? new Timecode(); Label = label ?? ""; }
        public Timecode Position { get; }
        public string Label { get; }
    }

    public class MediaMarkerList : BaseList<MediaMarker>
    {
        internal override int PlaceOf(MediaMarker item) => After(m => m.Position, item);
    }
}
