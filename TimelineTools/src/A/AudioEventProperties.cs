/*
 * Exposes an audio event's invert-phase, normalize, channel-remapping and active-take-name values
 * as PropertyGrid properties, adding them to the fade, timing and state properties inherited from
 * EventProperties. Each setter wraps its single assignment in an UndoBlock so the change is one
 * undo step, and discards any exception the assignment throws. The audio event is stored in its
 * own field and also passed to the base constructor, so both classes act on the same event object.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Sony.Vegas;

namespace A
{
    [Browsable(true)]
    public sealed class AudioEventProperties : EventProperties
    {
        AudioEvent ve;
        /// <summary>
        /// Set only by the two-argument constructor; it stays null when the one-argument
        /// constructor is used.
        /// </summary>
        public Form parent;
        public AudioEventProperties(AudioEvent evnt) : base(evnt) { ve = evnt; }
        public AudioEventProperties(Form par, AudioEvent evnt) : base(evnt) { ve = evnt; parent = par; }

        [Category("Event Properties")]
        [DisplayName("Invert Phase")]
        [Description("Set the Invert Phase Property")]
        [DefaultValue(false)]
        public bool InvertPhase
        {
            get
            {
                return ve.InvertPhase;
            }
            set
            {
                using (new UndoBlock(IH.A(140487)))
                {
                    try
                    {
                        ve.InvertPhase = value;
                    }
                    catch (Exception) { }
                }
            }
        }
        [Category("Event Properties")]
        [DisplayName("Normalize")]
        [Description("Set the Normalize Property")]
        [DefaultValue(false)]
        public bool Normalize
        {
            get
            {
                return ve.Normalize;
            }
            set
            {
                using (new UndoBlock(IH.A(140522)))
                {
                    try
                    {
                        ve.Normalize = value;
                    }
                    catch (Exception) { }
                }
            }
        }
        [Category("Event Properties")]
        [DisplayName("Channel Remap")]
        [Description("Set the Channel Remapping Mode")]
        [DefaultValue((ChannelRemapping)1000)]
        public ChannelRemapping Remapping
        {
            get
            {
                return ve.Channels;
            }
            set
            {
                using (new UndoBlock(IH.A(140551)))
                {
                    try
                    {
                        ve.Channels = value;
                    }
                    catch (Exception) { }
                }
            }
        }

        [Category("Active Take")]
        [DisplayName("Name")]
        [Description("The Name of the Active Take (Blank if multiple Events selected)")]
        [ReadOnly(true)]
        [DefaultValue((VideoAlphaType)0)]
        public string Name
        {
            // Read-only in the grid and has no setter; the active take of the wrapped event is
            // read again on every access, so the value is never cached.
            get
            {
                return ve.ActiveTake.Name;
            }
        }
    }
}
