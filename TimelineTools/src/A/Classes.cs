/*
 * Wraps one Vegas video event as an object whose attributed properties a Windows Forms property
 * grid can show and edit, alongside small helper types for walking a track's events, showing a
 * wait cursor and holding a checked option. Each property of VideoEventProperties reads from the
 * event itself, from the first media stream of the take that was active at construction, or from
 * the event's first pan/crop keyframe. Every setter makes its change inside an UndoBlock named for
 * the action, so one grid edit becomes one named undo step. Two nested converters turn the
 * pixel-aspect preset and the pan/crop centre into the strings the grid edits and back. The preset
 * converter and the PAR setter share BF.ant to label a custom ratio.
 */
using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Timers;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Sony.Vegas;
using System.Runtime.CompilerServices;
using System.DirectoryServices;
namespace A
{
    /// <summary>
    /// Property-grid adapter for one video event; the grid reads the Category, DisplayName,
    /// Description and DefaultValue attributes on each property below.
    /// </summary>
    [Browsable(true)]
    public sealed class VideoEventProperties : EventProperties
    {
        /// <summary>
        /// The wrapped event; every event-level and keyframe property reads and writes through it.
        /// </summary>
        private VideoEvent ve;
        /// <summary>
        /// Active take captured once in the constructor, so if the event's active take changes
        /// later, the take properties still refer to this one.
        /// </summary>
        private Take take;
        /// <summary>
        /// Owner window for the custom PAR input dialog; only the two-argument constructor sets it,
        /// otherwise it stays null.
        /// </summary>
        public Form parent;
        public VideoEventProperties(VideoEvent evnt)
            : base(evnt)
        {
            ve = evnt;
            take = ve.ActiveTake;
        }
        public VideoEventProperties(Form par, VideoEvent evnt)
            : base(evnt)
        {
            ve = evnt;
            take = ve.ActiveTake;
            parent = par;
        }

        /// <summary>
        /// Passes the event's playback rate through; a rate the event rejects is dropped by the
        /// empty catch, and the previous rate stays.
        /// </summary>
        [Description("Set the event Playback Rate.")]
        [DefaultValue(1.0), Category("Event Properties"), DisplayName("Playback Rate")]
        #region PlaybackRate
        public double PlaybackRate { get { return ve.PlaybackRate; } set { using (new UndoBlock("Set Event Playback Rate")) { try { ve.PlaybackRate = value; } catch { } } } }
        #endregion
        [DisplayName("Opacity")]
        [Category("Event Properties")]
        [Description("Set the Event Opacity level from 0 to 100%")]
        [DefaultValue(100f)]
        #region Opacity
        public float Opacity
        {
            get
            {
                // Opacity is stored as the fade-in gain fraction, so a gain of 0.75 shows as 75.
                return ve.FadeIn.Gain * 100.0f;
            }
            set
            {
                using (new UndoBlock("Set Event Opacity"))
                {
                    // BF.A receives the entered percentage together with the bounds 0 and 100, and
                    // its result is divided by 100 to turn it back into a gain fraction.
                    ve.FadeIn.Gain = BF.A<float>(value, 0F, 100F) / 100F;
                }
            }
        }
        #endregion
        /// <summary>
        /// As with PlaybackRate, a value the event refuses is swallowed and the previous rate
        /// stays.
        /// </summary>
        [Description("Set the Video event Under sample Rate in FPS.")]
        [DefaultValue(1.0), Category("Event Properties"), DisplayName("Under Sample Rate")]
        #region UnderSampleRate
        public double UnderSampleRate { get { return ve.UnderSampleRate; } set { using (new UndoBlock("Set Event Under Sample")) { try { ve.UnderSampleRate = value; } catch { } } } }
        #endregion
        [Category("Event Properties"), DisplayName("Maintain Aspect Ratio")]
        [Description("Set the Maintain Aspect Ratio Property.")]
        [DefaultValue(true)]
        #region MaintainAspectRatio
        public bool MaintainAspectRatio { get { return ve.MaintainAspectRatio; } set { using (new UndoBlock("Set Event Maintain AR")) { ve.MaintainAspectRatio = value; } } }
        #endregion
        [DisplayName("Reduce Interlace Flicker")]
        [DefaultValue(false)]
        [Description("Set the Reduce Interlace Flicker Property.")]
        [Category("Event Properties")]
        #region ReduceInterlace
        public bool ReduceInterlace { get { return ve.ReduceInterlace; } set { using (new UndoBlock("Set Event Reduce Interlace")) { ve.ReduceInterlace = value; } } }
        #endregion
        [DisplayName("Resample Mode"), Description("Set the Resample Mode."), Category("Event Properties")]
        [DefaultValue(VideoResampleMode.Smart)]
        #region ResampleMode
        public VideoResampleMode ResampleMode { get { return ve.ResampleMode; } set { using (new UndoBlock("Set Event Resample Mode")) { ve.ResampleMode = value; } } }
        #endregion
        /// <summary>
        /// Read-only, so the grid shows the take name but cannot edit it.
        /// </summary>
        [Category("Active Take")]
        [DefaultValue(VideoAlphaType.Undefined)]
        [DisplayName("Name")]
        [Description("The Active Takes Name (Blank if multiple Events selected).")]
        [ReadOnly(true)]
        #region Name

        public string Name { get { return take.Name; } }
        #endregion
        [Description("Set the Alpha Channel Type.")]
        [DefaultValue(VideoAlphaType.Undefined)]
        [DisplayName("Alpha Channel Type")]
        [Category("Active Take")]
        #region AlphaChannelType

        public VideoAlphaType AlphaChannelType
        {
            get
            {
                // All take properties assume stream 0 of the active take's media is a VideoStream;
                // the cast fails otherwise.
                return ((VideoStream)take.Media.Streams[0]).AlphaChannel;
            }
            set
            {
                using (new UndoBlock("Set Event Active Take Alpha"))
                {
                    ((VideoStream)take.Media.Streams[0]).AlphaChannel = value;
                }
            }
        }
        #endregion
        [Description("Set the Video Field Order.")]
        [DisplayName("Video Field Order")]
        [DefaultValue(VideoFieldOrder.ProgressiveScan)]
        [Category("Active Take")]
        #region FieldOrder
        public VideoFieldOrder VideoFieldOrder
        {
            get
            {
                return ((VideoStream)take.Media.Streams[0]).FieldOrder;
            }
            set
            {
                // A value of -1 returns before any undo block opens, so the stream keeps its field
                // order.
                if ((int)value == -1) { return; }
                using (new UndoBlock("Set Event Video Field Order"))
                {
                    ((VideoStream)take.Media.Streams[0]).FieldOrder = value;
                }
            }
        }
        #endregion
        #region PAR Enumerated Type

        /// <summary>
        /// Presets the PAR property maps to; the Description strings are what the grid shows and
        /// what the converter's ConvertFrom matches typed text against.
        /// </summary>
        public enum PixelAspectRatioPreset
        {
            [Description("Custom")]
            parUnknown = 0,
            [Description("1.0000 (Square)")]
            parSquare = 1,
            [Description("0.9091 (NTSC DV)")]
            parNTSCDV = 2,
            [Description("1.2121 (NTSC DV Widescreen)")]
            parNTSCDVWS = 3,
            [Description("1.0926 (PAL DV)")]
            parPALDV = 4,
            [Description("1.4568 (PAL DV Widescreen)")]
            parPALDVWS = 5,
            [Description("1.3333 (HDV 1080)")]
            parHDV1080 = 6,
        }
        #endregion
        #region p3
        /// <summary>
        /// Converts presets to and from their Description text. ConvertTo shows parUnknown as
        /// "Custom", or as "Custom _ " followed by BF.ant when that value is not NaN; any other
        /// member shows its description, and a member without one shows its name. ConvertFrom
        /// returns the member whose description equals the text, treats any text containing
        /// "Custom" as parUnknown, and otherwise falls back to Enum.Parse on the raw text, which
        /// throws for a name it does not know.
        /// </summary>
        sealed class PixelAspectRatioConverter : System.ComponentModel.EnumConverter
        { private Type enumType; public PixelAspectRatioConverter(Type type) : base(type) { enumType = type; } public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return destinationType == typeof(string); } public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType) { return srcType == typeof(string); } public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) { int intValue = (int)value; string name = Enum.GetName(enumType, intValue); FieldInfo fi = enumType.GetField(name); var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false); if (attributes != null && attributes.Length > 0) { if (name == "parUnknown") { return double.IsNaN(BF.ant) ? "Custom" : "Custom _ " + BF.ant.ToString(); } else { return attributes[0].Description; } } return value.ToString(); } public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) { foreach (var field in enumType.GetFields()) { var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false); if (attributes != null && attributes.Length > 0) { if ((string)value == attributes[0].Description || ((string)value).Contains("Custom") && attributes[0].Description.Contains("Custom")) { return Enum.Parse(enumType, field.Name); } } } return Enum.Parse(enumType, (string)value); } }
        #endregion

        /// <summary>
        /// Maps the stream's stored ratio to a preset; choosing Custom in the grid opens a dialog
        /// that asks for a free value.
        /// </summary>
        [Description("Set the Pixel Aspect Ratio (PAR).")]
        [DisplayName("Pixel Aspect Ratio")]
        [TypeConverter(typeof(PixelAspectRatioConverter))]
        [Category("Active Take")]
        [DefaultValue(PixelAspectRatioPreset.parSquare)]
        #region PAR
        public PixelAspectRatioPreset PixelAspecRatio
        {
            get
            {
                // Rounding to four places lets computed ratios match the preset constants; for
                // example 0.90909 rounds to 0.9091 and reads back as parNTSCDV, while 1.5 matches
                // nothing and reads as parUnknown.
                double par = Math.Round(((VideoStream)take.Media.Streams[0]).PixelAspectRatio, 4);
                PixelAspectRatioPreset PAR = PixelAspectRatioPreset.parSquare;
                if (par == 1.3333) { PAR = PixelAspectRatioPreset.parHDV1080; } else if (par == 0.9091) { PAR = PixelAspectRatioPreset.parNTSCDV; } else if (par == 1.2121) { PAR = PixelAspectRatioPreset.parNTSCDVWS; } else if (par == 1.0926) { PAR = PixelAspectRatioPreset.parPALDV; } else if (par == 1.4568) { PAR = PixelAspectRatioPreset.parPALDVWS; } else if (par == 1) { PAR = PixelAspectRatioPreset.parSquare; } else { PAR = PixelAspectRatioPreset.parUnknown; }
                return PAR;
            }
            set
            {
                using (new UndoBlock("Set Event Active Take PAR"))
                {
                    PixelAspectRatioPreset par = value;
                    // parv starts at 1, so a value outside the enum matches no case and writes a
                    // square ratio.
                    double parv = 1;
                    // Clearing BF.ant first means the converter labels Custom without a number
                    // unless this call stores a custom value further down.
                    BF.ant = double.NaN;
                    switch (par)
                    {
                        case PixelAspectRatioPreset.parHDV1080:
                            parv = 1.3333;
                            break;
                        case PixelAspectRatioPreset.parNTSCDV:
                            parv = 0.9091;
                            break;
                        case PixelAspectRatioPreset.parNTSCDVWS:
                            parv = 1.2121;
                            break;
                        case PixelAspectRatioPreset.parPALDV:
                            parv = 1.0926;
                            break;
                        case PixelAspectRatioPreset.parPALDVWS:
                            parv = 1.4568;
                            break;
                        case PixelAspectRatioPreset.parSquare:
                            parv = 1;
                            break;
                        case PixelAspectRatioPreset.parUnknown:
                            try
                            {
                                // The current ratio, rounded as the getter rounds it, prefills the
                                // dialog.
                                double pr = Math.Round(((VideoStream)take.Media.Streams[0]).PixelAspectRatio, 4);
                                string IPAR = "";

                                var Dialog_IPAR = new InputDialog();
                                Dialog_IPAR.CallerForm = parent;
                                Dialog_IPAR.Title = "Custom PAR";
                                Dialog_IPAR.LabelText = "Enter custom PAR value:";
                                Dialog_IPAR.Message = string.Format("{0}", pr);

                                // Cancel returns before the write; leaving the using block still
                                // disposes the UndoBlock, and the stream keeps its ratio.
                                if (Dialog_IPAR.ShowDialog() == DialogResult.Cancel) { Dialog_IPAR.Close(); return; }
                                IPAR = Dialog_IPAR.Message;
                                Dialog_IPAR.Close();
                                // The style allows only a decimal point in the current culture, so
                                // signs, group separators or exponents make Parse throw, and the
                                // catch turns that into a silent return; an accepted entry such as
                                // "1.25" is rounded to four places, kept in BF.ant for the
                                // converter's label, and written to the stream.
                                if (!string.IsNullOrEmpty(IPAR)) { BF.ant = Math.Round(double.Parse(IPAR, System.Globalization.NumberStyles.AllowDecimalPoint), 4); parv = BF.ant; } else { return; }
                            }
                            catch { return; }
                            break;
                    }
                    ((VideoStream)take.Media.Streams[0]).PixelAspectRatio = parv;
                }
            }
        }
        #endregion
        [Category("Active Take")]
        [DefaultValue(VideoOutputRotation.Rotate0)]
        [Description("Set the Output Rotation.")]
        [DisplayName("Rotation")]
        #region Rotation
        public VideoOutputRotation Rotation
        {
            // This is the stream's output rotation, separate from the pan/crop keyframe angle
            // exposed by RotationAangle.
            get { return ((VideoStream)take.Media.Streams[0]).Rotation; }
            set
            {
                using (new UndoBlock("Set Event Active Take Rotation"))
                {
                    ((VideoStream)take.Media.Streams[0]).Rotation = value;
                }
            }
        }
        #endregion
        #region Size

        /// <summary>
        /// Returning false reports that the value never needs persisting, which the property grid
        /// also uses to decide whether to show the value as modified.
        /// </summary>
        public bool ShouldSerializeSize()
        {
            return false;
        }
        /// <summary>
        /// Width and height of keyframe 0's bounds; an edit resizes the bounds around their current
        /// centre.
        /// </summary>
        [Category("Default Keyframe"), Description("Set the Displayed Size of the Active Takes Default Keyframe Height && Width values at Keyframe 0."), DisplayName("Pan/Crop Size")]
        public System.Drawing.SizeF Size
        {
            get
            {
                VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                // Width is measured along the top edge and height along the left edge of the
                // stored bounds.
                System.Drawing.SizeF size = new System.Drawing.SizeF(kf.TopRight.X - kf.TopLeft.X, kf.BottomLeft.Y - kf.TopLeft.Y);
                return size;
            }
            set
            {
                using (new UndoBlock("Set Event Motion Keyframe Size"))
                {
                    VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                    System.Drawing.SizeF size = value;

                    double offsetAngle = kf.Rotation;
                    // The keyframe is first turned back to zero rotation so the rectangle can be
                    // rebuilt with upright corners; the original angle is reapplied after the new
                    // bounds are set.
                    kf.RotateBy(-offsetAngle);

                    double OriginalCenterX = kf.Center.X;
                    double OriginalCenterY = kf.Center.Y;

                    // Half extents around the unchanged centre; a centre of (360, 240) with a size
                    // of 200 x 100 gives corners from (260, 190) to (460, 290).
                    float newWidth = (float)size.Width / 2;
                    float newHeight = (float)size.Height / 2;

                    // Built from the existing corners only to get a bounds object; every corner is
                    // overwritten below.
                    VideoMotionBounds newBounds = new VideoMotionBounds(kf.TopLeft, kf.TopRight, kf.BottomRight, kf.BottomLeft);
                    newBounds.TopLeft.X = Convert.ToSingle(OriginalCenterX - newWidth);
                    newBounds.TopLeft.Y = Convert.ToSingle(OriginalCenterY - newHeight);
                    newBounds.TopRight.X = Convert.ToSingle(OriginalCenterX + newWidth);
                    newBounds.TopRight.Y = Convert.ToSingle(OriginalCenterY - newHeight);
                    newBounds.BottomLeft.X = Convert.ToSingle(OriginalCenterX - newWidth);
                    newBounds.BottomLeft.Y = Convert.ToSingle(OriginalCenterY + newHeight);
                    newBounds.BottomRight.X = Convert.ToSingle(OriginalCenterX + newWidth);
                    newBounds.BottomRight.Y = Convert.ToSingle(OriginalCenterY + newHeight);
                    kf.Bounds = newBounds;
                    kf.RotateBy(offsetAngle);
                }
            }
        }
        #endregion
        #region Position

        /// <summary>
        /// Same as ShouldSerializeSize, for the position.
        /// </summary>
        public bool ShouldSerializePosition()
        {
            return false;
        }
        /// <summary>
        /// Centre of keyframe 0's bounds, edited through PanCropPositionConverter either as a
        /// single "X, Y" string or as expanded X and Y fields.
        /// </summary>
        [Description("Set the Displayed Position of the Active Takes Default Keyframe Center X && Y values at Keyframe 0."), DisplayName("Pan/Crop Position"), TypeConverter(typeof(PanCropPositionConverter)), Category("Default Keyframe")]
        public System.Drawing.PointF Position
        {
            get
            {
                VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                System.Drawing.PointF center = new System.Drawing.PointF(kf.Center.X, kf.Center.Y);
                return center;
            }
            set
            {
                using (new UndoBlock("Set Event Motion Keyframe Position"))
                {
                    VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                    System.Drawing.PointF center = value;

                    double offsetAngle = kf.Rotation;
                    // The rotation is removed so the shift moves an upright rectangle, then
                    // restored at the same angle afterwards.
                    kf.RotateBy(-offsetAngle); 

                    // The move is the difference between the new and the current centre; going
                    // from (360, 240) to (400, 200) shifts all four corners by (40, -40).
                    float offsetX = center.X - kf.Center.X;
                    float offsetY = center.Y - kf.Center.Y;

                    VideoMotionBounds newBounds = new VideoMotionBounds(kf.TopLeft, kf.TopRight, kf.BottomRight, kf.BottomLeft);
                    newBounds.TopLeft.X += offsetX;
                    newBounds.TopLeft.Y += offsetY;
                    newBounds.TopRight.X += offsetX;
                    newBounds.TopRight.Y += offsetY;
                    newBounds.BottomLeft.X += offsetX;
                    newBounds.BottomLeft.Y += offsetY;
                    newBounds.BottomRight.X += offsetX;
                    newBounds.BottomRight.Y += offsetY;
                    kf.Bounds = newBounds;
                    kf.RotateBy(offsetAngle);
                }
            }
        }
        #endregion
        [DisplayName("Keyframe Type")]
        [Category("Default Keyframe")]
        [Description("Set the Default Keyframe Type at Keyframe 0.")]
        [DefaultValue(VideoKeyframeType.Linear)]
        #region Type

        public VideoKeyframeType Type
        {
            get
            {
                // Keyframe 0 is assumed to exist; every Default Keyframe property indexes it
                // directly.
                VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                return kf.Type;
            }
            set
            {
                using (new UndoBlock("Set Event Motion Keyframe Type"))
                {
                    VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                    kf.Type = value;
                }
            }
        }
        #endregion
        #region Smoothness

        /// <summary>
        /// Same as ShouldSerializeSize, for the smoothness.
        /// </summary>
        public bool ShouldSerializeSmoothness()
        {
            return false;
        }
        [DisplayName("Keyframe Smoothness")]
        [Category("Default Keyframe")]
        [Description("Set the Default Keyframe Smoothness at Keyframe 0.")]
        public float Smoothness
        {
            get
            {
                VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                return kf.Smoothness;
            }
            set
            {
                using (new UndoBlock("Set Event Motion Keyframe Smoothness"))
                {
                    VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                    kf.Smoothness = value;
                }
            }
        }
        #endregion
        #region RotationAangle

        /// <summary>
        /// The grid finds this method by the property's name, so it must keep the same spelling as
        /// RotationAangle.
        /// </summary>
        public bool ShouldSerializeRotationAangle()
        {
            return false;
        }
        [Description("Set the Default Keyframe Rotation Angle degrees at Keyframe 0."), DisplayName("Keyframe Rotation Angle")]
        [Category("Default Keyframe")]
        public double RotationAangle
        {
            get
            {
                VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                return kf.Rotation;
            }
            set
            {
                using (new UndoBlock("Set Event Motion Keyframe Rotation"))
                {
                    VideoMotionKeyframe kf = ve.VideoMotion.Keyframes[0];
                    // Sets the angle directly, unlike Size and Position, which remove and then
                    // reapply the rotation around their edit.
                    kf.Rotation = value;
                }
            }
        }
        #endregion
        #region t4
        /// <summary>
        /// ConvertFrom trims the text, returns null for an empty string, splits on the first
        /// character of the culture's list separator, converts each token with the float converter,
        /// and throws ArgumentException unless exactly two values result; with a comma separator
        /// "12.5,30" gives (12.5, 30). ConvertTo joins X and Y with the separator plus a space, and
        /// for InstanceDescriptor it uses the PointF(float, float) constructor. CreateInstance
        /// needs float X and Y entries, and GetProperties lists the sub-properties X before Y.
        /// </summary>
        public sealed class PanCropPositionConverter : System.ComponentModel.TypeConverter
        { public PanCropPositionConverter() { } public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType) { if (sourceType == typeof(string)) return true; return base.CanConvertFrom(context, sourceType); } public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType) { if (destinationType == typeof(InstanceDescriptor)) return true; return base.CanConvertTo(context, destinationType); } public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) { string s = value as string; if (value == null) return base.ConvertFrom(context, culture, value); s = s.Trim(); if (s.Length == 0) return null; if (culture == null) { culture = System.Globalization.CultureInfo.CurrentCulture; } char sep = culture.TextInfo.ListSeparator[0]; string[] tokens = s.Split(new char[] { sep }); float[] values = new float[tokens.Length]; System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(float)); for (int i = 0; i < values.Length; i++) { values[i] = (float)converter.ConvertFromString(context, culture, tokens[i]); } if (values.Length != 2) { throw new ArgumentException("Failed to Convert String to PointF"); } return new PointF(values[0], values[1]); } public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) { if (destinationType == null) { throw new ArgumentNullException(); } if (value is PointF) { if (destinationType == typeof(string)) { PointF pt = (PointF)value; if (culture == null) { culture = System.Globalization.CultureInfo.CurrentCulture; } string sep = culture.TextInfo.ListSeparator + " "; System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(float)); string[] strings = new string[2]; int num = 0; strings[num++] = converter.ConvertToString(context, culture, pt.X); strings[num++] = converter.ConvertToString(context, culture, pt.Y); return string.Join(sep, strings); } if (destinationType == typeof(InstanceDescriptor)) { PointF pt = (PointF)value; ConstructorInfo ctor = typeof(PointF).GetConstructor(new Type[] { typeof(float), typeof(float) }); if (ctor != null) { return new InstanceDescriptor(ctor, new object[] { pt.X, pt.Y }); } } } return base.ConvertTo(context, culture, value, destinationType); } public override object CreateInstance(System.ComponentModel.ITypeDescriptorContext context, System.Collections.IDictionary propertyValues) { if (propertyValues == null) { throw new ArgumentNullException(); } object x = propertyValues["X"], y = propertyValues["Y"]; if (x == null || y == null || !(x is float) || !(y is float)) { throw new ArgumentException("Failed to create PointF"); } return new PointF((float)x, (float)y); } public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context) { return true; } public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, System.Attribute[] attributes) { return TypeDescriptor.GetProperties(typeof(PointF), attributes).Sort(new string[] { "X", "Y" }); } public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context) { return true; } }
        #endregion
    }

    /// <summary>
    /// Video event subtype with only a parameterless constructor; LF casts and filters a track's
    /// events to this type.
    /// </summary>
    public sealed class KF : VideoEvent
    {
        public KF()
            : base()
        {
        }
    }
    /// <summary>
    /// Read-only view over one video track's events, typed as KF.
    /// </summary>
    public sealed class LF : IEnumerable<KF>
    {
        private VideoTrack videoTrack;

        public LF()
        {
        }

        public LF(VideoTrack e)
        {
            // The track setter repeats the video check, so a track that is not video leaves track
            // null.
            if (e.IsVideo()) { track = e; }
        }

        /// <summary>
        /// Assigning a track that is not video is ignored, and the previous track is kept.
        /// </summary>
        public VideoTrack track { set { if (value.IsVideo()) { videoTrack = value; } } get { return videoTrack; } }

        /// <summary>
        /// Indexes the track's events directly and casts them, so an index out of range or an event
        /// that is not a KF throws.
        /// </summary>
        public KF this[int e] { get { return (KF)track.Events[e]; } }

        /// <summary>
        /// Counts every event on the track, including any that the typed enumerator would skip.
        /// </summary>
        public int Count { get { return track.Events.Count; } }

        /// <summary>
        /// The typed enumerator yields only those events that are KF instances; other events are
        /// skipped.
        /// </summary>
        IEnumerator<KF> IEnumerable<KF>.GetEnumerator() { foreach (TrackEvent ev in track.Events) { KF kf = ev as KF; if (kf != null) { yield return kf; } } }
        /// <summary>
        /// Returns the track's own enumerator, so untyped enumeration yields every event, not only
        /// the KF ones.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() { return track.Events.GetEnumerator(); }
    }

    /// <summary>
    /// Shows the wait cursor for the life of a using block and restores the earlier cursor on
    /// Dispose.
    /// </summary>
    public sealed class WaitCursorScope : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the cursor in use
        /// before it is replaced by the wait cursor.
        /// </summary>
        Cursor defCursor = Cursor.Current;

        public WaitCursorScope() { Cursor.Current = Cursors.WaitCursor; }
        public WaitCursorScope(Control ctr) { Cursor.Current = Cursors.WaitCursor; }

        public void Dispose() { Cursor.Current = defCursor; }
    }

    /// <summary>
    /// One selectable option: the text shown, the parameter value it stands for, a description, its
    /// position, and enabled and default flags.
    /// </summary>
    public sealed class CheckedOption
    {
        public string ParameterValue = "";
        public string Description = "";
        public string DisplayText = "";
        public int Index = -1;
        public bool Enabled = true;
        public bool Default = false;

        /// <summary>
        /// When not given, Index defaults to -1 and Enabled to true.
        /// </summary>
        public CheckedOption(string dispString, string paramVal, bool def, string desc = "", int ind = -1, bool enb = true)
        {
            DisplayText = dispString;
            ParameterValue = paramVal;
            Default = def;
            Description = desc;
            Index = ind;
            Enabled = enb;
        }

        /// <summary>
        /// Read-only access to the display text; A() returns the same string.
        /// </summary>
        public string DisplayString
        {
            get { return DisplayText; }
        }

        public string A()
        {
            return DisplayText;
        }
    }
}
