// Stand-in for the host's API, written from the project's callers: pan/crop motion of video events.
// Keyframes[0] always exists (Clear keeps it and resets it to the full source frame); Rotation is in degrees
// and RotateBy turns the four corners about their centre.
using System;

namespace Sony.Vegas
{
    public class VideoMotion
    {
        readonly VideoEvent owner;

        internal VideoMotion(VideoEvent owner)
        {
            this.owner = owner;
            Keyframes = new VideoMotionKeyframes(this);
            Keyframes.Add(new VideoMotionKeyframe(new Timecode()));
            Reset();
        }

        public VideoMotionKeyframes Keyframes { get; }

        // Resets keyframe 0 to cover the active take's frame (or the project frame when there is none).
        internal void Reset()
        {
            var stream = owner.ActiveTake?.MediaStream as VideoStream;
            var video = owner.Track?.Project?.Video;
            float w = stream?.Width ?? video?.Width ?? ProjectVideoProperties.DefaultWidth;
            float h = stream?.Height ?? video?.Height ?? ProjectVideoProperties.DefaultHeight;
            VideoMotionKeyframe k = Keyframes[0];
            k.rotation = 0;
            k.Smoothness = 0;
            k.Type = VideoKeyframeType.Linear;
            k.Bounds = new VideoMotionBounds(0, 0, w, 0, w, h, 0, h);
        }
    }

    public class VideoMotionKeyframes : BaseList<VideoMotionKeyframe>
    {
        readonly VideoMotion motion;
        internal VideoMotionKeyframes(VideoMotion motion) { this.motion = motion; }
        internal override int PlaceOf(VideoMotionKeyframe item) => After(k => k.Position, item);
        internal override bool Removable(int index) => index > 0;
        internal override void Cleared() => motion.Reset();
    }

    public class VideoMotionKeyframe
    {
        internal double rotation;

        public VideoMotionKeyframe(Timecode position) { Position = position ?? new Timecode(); }

        public Timecode Position { get; }
        public VideoMotionVertex TopLeft { get; } = new VideoMotionVertex(0, 0);
        public VideoMotionVertex TopRight { get; } = new VideoMotionVertex(0, 0);
        public VideoMotionVertex BottomRight { get; } = new VideoMotionVertex(0, 0);
        public VideoMotionVertex BottomLeft { get; } = new VideoMotionVertex(0, 0);
        public VideoMotionVertex Center =>
            new VideoMotionVertex((TopLeft.X + TopRight.X + BottomRight.X + BottomLeft.X) / 4, (TopLeft.Y + TopRight.Y + BottomRight.Y + BottomLeft.Y) / 4);
        public float Smoothness { get; set; }
        public VideoKeyframeType Type { get; set; } = VideoKeyframeType.Linear;

        public VideoMotionBounds Bounds
        {
            get => new VideoMotionBounds(TopLeft, TopRight, BottomRight, BottomLeft);
            set
            {
                TopLeft.CopyFrom(value.TopLeft); TopRight.CopyFrom(value.TopRight);
                BottomRight.CopyFrom(value.BottomRight); BottomLeft.CopyFrom(value.BottomLeft);
            }
        }

        public double Rotation { get => rotation; set => RotateBy(value - rotation); }

        /// <summary>
        /// This stub takes the angle in degrees and Rotation reports degrees, whereas Vegas's own
        /// RotateBy and Rotation work in radians.
        /// </summary>
        public void RotateBy(double degrees)
        {
            VideoMotionVertex c = Center;
            double a = degrees * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a);
            foreach (VideoMotionVertex v in new[] { TopLeft, TopRight, BottomRight, BottomLeft })
            {
                double dx = v.X - c.X, dy = v.Y - c.Y;
                v.X = (float)(c.X + dx * cos - dy * sin);
                v.Y = (float)(c.Y + dx * sin + dy * cos);
            }
            rotation += degrees;
        }
    }

    public class VideoMotionBounds
    {
        public VideoMotionBounds(float topLeftX, float topLeftY, float topRightX, float topRightY,
            float bottomRightX, float bottomRightY, float bottomLeftX, float bottomLeftY)
        {
            TopLeft = new VideoMotionVertex(topLeftX, topLeftY);
            TopRight = new VideoMotionVertex(topRightX, topRightY);
            BottomRight = new VideoMotionVertex(bottomRightX, bottomRightY);
            BottomLeft = new VideoMotionVertex(bottomLeftX, bottomLeftY);
        }

        // Copies the corners, so editing the bounds never changes a keyframe until they are assigned to it.
        public VideoMotionBounds(VideoMotionVertex topLeft, VideoMotionVertex topRight, VideoMotionVertex bottomRight, VideoMotionVertex bottomLeft)
            : this(topLeft.X, topLeft.Y, topRight.X, topRight.Y, bottomRight.X, bottomRight.Y, bottomLeft.X, bottomLeft.Y) { }

        public VideoMotionVertex TopLeft { get; }
        public VideoMotionVertex TopRight { get; }
        public VideoMotionVertex BottomRight { get; }
        public VideoMotionVertex BottomLeft { get; }
    }

    public class VideoMotionVertex
    {
        public VideoMotionVertex(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
        internal void CopyFrom(VideoMotionVertex v) { X = v.X; Y = v.Y; }
    }
}
