/*
 * Holds either a sizing mode or a filter kind, gives the label for a sizing mode, and classifies a
 * video event's size against the project frame. The project values are read from BF.ano.Project on
 * each access, and none are cached. GetSizeFlags compares the size that BF.A gives for the event
 * with the project width and height and combines the matching SizeFlags.
 */
using System;
using System.Linq;
using Sony.Vegas;
using System.Drawing;

namespace A
{
    /// <summary>
    /// Represents values perceived from one instance of <see cref="Sony.Vegas.VideoEvent"/> relative to a project's video dimensions.
    /// </summary>
    public sealed class EventFilterItem
    {
        public enum EventFilterKind
        {
            A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T
        }

        public enum SizingMode
        {
            None = 0,
            FitProject = 1,
            FitXAxis = 2,
            FitYAxis = 3,
            ZoomXToProjectY = 4,
            ZoomYToProjectY = 5,
            ZoomXStretch = 6,
            ZoomYStretch = 7,
            EventDimension = 8,
            Percent100 = 9,
            Project2x = 10,
            Project3x = 11,
            Project4x = 12,
            Project5x = 13,
            MapPanEnvelope = 14,
            CustomPercentage = 15,
            MapPanEnvelopeZero = 16,
            ZoomXToProjectX = 17,
            ZoomYToProjectX = 18,
            MapPanEnvelopePlus50 = 19
        }

        /// <summary>
        /// Each value is a separate bit, so GetSizeFlags can return combinations such as Smaller |
        /// Wide.
        /// </summary>
        [Flags]
        public enum SizeFlags
        {
            None = 0,
            Wide = 1,
            Tall = 2,
            Square = 4,
            Smaller = 8,
            Larger = 16,
            Mixed = 32
        }

        #region Fields (1)

        private SizingMode _Type;

        #endregion Fields

        #region Constructors (3)

        public EventFilterItem() { Type = SizingMode.FitProject; }

        public EventFilterItem(SizingMode ut) { Type = ut; }

        /// <summary>
        /// This constructor leaves Type at None, which DisplayText shows with the fallback text,
        /// while the parameterless one sets FitProject.
        /// </summary>
        public EventFilterItem(EventFilterKind filter) { Filter = filter; }
        #endregion Constructors

        #region Properties (7)

        /// <summary>
        /// The kind of event search this item stands for in the filter list.
        /// </summary>
        public EventFilterKind Filter { get; private set; }

        public SizingMode Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public static double ProjectWidth
        {
            get { return BF.ano.Project.Video.Width; }
        }

        public static double ProjectHeight
        {
            get { return BF.ano.Project.Video.Height; }
        }

        public static double ProjectPixelAspectRatio
        {
            get { return BF.ano.Project.Video.PixelAspectRatio; }
        }

        /// <summary>
        /// Display aspect ratio is pixel aspect times width over height: 1920x1080 with 1.0 gives
        /// about 1.778, and 720x480 with 0.9091 about 1.364.
        /// </summary>
        public static double ProjectAspectRatio
        {
            get
            {
                double wid = BF.ano.Project.Video.Width;
                double hei = BF.ano.Project.Video.Height;
                double par = BF.ano.Project.Video.PixelAspectRatio;
                return par * wid / hei;
            }
        }

        public string DisplayText
        {
            get
            {
                string x = "";
                switch (Type)
                {
                    case SizingMode.FitProject: x = "Fit Project"; break;
                    case SizingMode.FitXAxis: x = "Fit, X Axis Align"; break;
                    case SizingMode.FitYAxis: x = "Fit, Y Axis Align"; break;
                    case SizingMode.ZoomXToProjectX: x = "Zoom, X Axis to Project, X Axis"; break;
                    case SizingMode.ZoomYToProjectX: x = "Zoom, Y Axis to Project, X Axis"; break;
                    case SizingMode.ZoomXToProjectY: x = "Zoom, X Axis to Project, Y Axis"; break;
                    case SizingMode.ZoomYToProjectY: x = "Zoom, Y AXis to Project, Y Axis"; break;
                    case SizingMode.ZoomXStretch: x = "Zoom, X Axis to Project, Stretch"; break;
                    case SizingMode.ZoomYStretch: x = "Zoom, Y Axis to Project, Stretch"; break;
                    case SizingMode.EventDimension: x = "Event Dimension"; break;
                    case SizingMode.Percent100: x = "100 Percent"; break;
                    case SizingMode.Project2x: x = "2x Project"; break;
                    case SizingMode.Project3x: x = "3x Project"; break;
                    case SizingMode.Project4x: x = "4x Project"; break;
                    case SizingMode.Project5x: x = "5x Project"; break;
                    case SizingMode.CustomPercentage: x = "Custom Percentage"; break;
                    case SizingMode.MapPanEnvelope: x = "Map Pan Envelope"; break;
                    case SizingMode.MapPanEnvelopeZero: x = "Map Pan Envelope - [0%] "; break;
                    case SizingMode.MapPanEnvelopePlus50: x = "Map Pan Envelope - [+50%]"; break;
                    // The fallback covers None and any number outside the listed cases.
                    default: x = "Map Pan Envelope - [-50%]"; break;
                }

                return x;
            }
        }
        #endregion Properties

        /// <summary>
        /// Smaller and Larger need both sides below or above the project, while Mixed uses
        /// inclusive tests, so an event exactly the project size is Mixed but neither Smaller nor
        /// Larger. With a 1920x1080 project, 1280x720 gives Smaller | Wide and 1000x2000 gives
        /// Mixed | Tall.
        /// </summary>
        public static SizeFlags GetSizeFlags(VideoEvent ev)
        {
            SizeFlags f = SizeFlags.None;

            float wid = BF.ano.Project.Video.Width;
            float hei = BF.ano.Project.Video.Height;

            SizeF t = (SizeF)BF.A(ev, -1);
            if (t.Width < wid)
                if (t.Height < hei)
                    f |= SizeFlags.Smaller;

            if ((t.Width <= wid && t.Height >= hei) || (t.Width >= wid && t.Height <= hei))
                f |= SizeFlags.Mixed;

            if (wid < t.Width)
                if (hei < t.Height)
                    f |= SizeFlags.Larger;

            // This is float division, so a zero height gives infinity, which is Wide, for a
            // positive width; 0x0 gives NaN, which sets neither Wide nor Tall, though Square is
            // still set.
            if ((t.Width / t.Height) > 1)
                f |= SizeFlags.Wide;

            if ((t.Width / t.Height) < 1)
                f |= SizeFlags.Tall;

            if (t.Width == t.Height)
                f |= SizeFlags.Square;

            return f;
        }
    }
}
