// Stand-in for the host's API, written from the project's callers: enums, event args and delegates.
// Only the members the callers name exist, plus the numeric values they rely on.
using System;

namespace Sony.Vegas
{
    public enum MediaType { Audio = 1, Video = 2 }
    public enum RulerFormat { Timecode = 0, Seconds = 1 }
    public enum CommandCategory { View }
    public enum DockWindowStyle { FloatingOnly }
    // -10 is removed from the project's curve picker; 4 is its property-grid default.
    public enum CurveType { Undefined = -10, None = 0, Sharp = 4 }
    public enum ChannelRemapping { None = 1000 }
    public enum VideoAlphaType { Undefined = 0 }
    public enum VideoFieldOrder { Undefined = -1, ProgressiveScan = 0 }
    public enum VideoKeyframeType { Linear }
    public enum VideoOutputRotation { Rotate0 }
    public enum VideoResampleMode { Smart }
    public enum EnvelopeType
    {
        Volume, Pan, Mute, Fader, Composite, FadeToColor, Velocity, MotionBlurAmount, VideoSupersampling,
        ZoomX, ZoomY, Video2TextureSelect, Video7TextureSelect, Video8TextureSelect, Video9TextureSelect
    }

    public class RenderStatusEventArgs : EventArgs { }
    public class StatusLogEventArgs : EventArgs { }
    public class ProjectOpeningEventArgs : EventArgs { }
    public class MissingMediaEventArgs : EventArgs { }
    public delegate void RenderStatusEventHandler(object sender, RenderStatusEventArgs e);
    public delegate void StatusLogEventHandler(object sender, StatusLogEventArgs e);
    public delegate void ProjectOpeningEventHandler(object sender, ProjectOpeningEventArgs e);
    public delegate void MissingMediaEventHandler(object sender, MissingMediaEventArgs e);
}
