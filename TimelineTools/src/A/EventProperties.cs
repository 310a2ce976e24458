/*
 * Wraps one timeline event so a PropertyGrid can show and edit its fades, position, length and
 * state flags, plus a fixed-length flag kept in the event's custom data. Getters read straight
 * from the event on every call, and times travel as position strings converted through Timecode.
 * Each setter opens an UndoBlock around its change so every edit is one undo step. The fade,
 * fixed, start and length setters discard exceptions, so a string that fails to parse produces no
 * error, while the four state-flag setters let exceptions reach the caller.
 */
using System;
using System.ComponentModel;
using Sony.Vegas;

namespace A
{
    [Browsable(true)]
    public class EventProperties
    {
        /// <summary>
        /// The event that every property reads and writes; a subclass may keep its own typed
        /// reference to the same object.
        /// </summary>
        TrackEvent ve;

        public EventProperties(TrackEvent evnt)
        {
            ve = evnt;
        }

        [Category("Event Properties")]
        [DisplayName("Fixed Event Length")]
        [Description("When true, will prevent Event Lengths from being modified when Events are Adjusted in the Track Tools && Options Tab.")]
        [DefaultValue(false)]
        public bool Fixed
        {
            get
            {
                // Starts as a one-byte zero array so that, if GetBytes throws, the check below
                // reads 0 and returns false.
                byte[] FlagBin = new byte[1];

                try
                {
                    FlagBin = ve.CustomData.GetBytes(BF.D);
                }
                catch (Exception) { }

                // True only when the first stored byte is exactly 1: stored {1} gives true, {0} or
                // {2} gives false, and a null result gives false.
                if (FlagBin != null)
                    if (FlagBin[0] == (byte)1)
                        return true;
                    else
                        return false;
                else
                    return false;
            }
            set
            {
                // Here the try encloses the UndoBlock as well, so an exception from opening the
                // block or from SetBytes is discarded.
                try
                {
                    using (new UndoBlock(IH.A(140131)))
                    {
                        byte[] FlagBin = new byte[1];

                        // Stores a single byte, 1 for true and 0 for false, which is the form the
                        // getter checks.
                        FlagBin[0] = value == true ? (byte)1 : (byte)0;

                        ve.CustomData.SetBytes(BF.D, FlagBin);
                    }
                }
                catch (Exception) { }
            }
        }

        [Category("Event Properties")]
        [DisplayName("Fade In Length")]
        [Description("Set the Event Fade In Length")]
        [DefaultValue("00:00:00.00")]
        public string FadeIn
        {
            get
            {
                return ve.FadeIn.Length.ToPositionString();
            }
            set
            {
                using (new UndoBlock(IH.A(140180)))
                {
                    try
                    {
                        // A string that FromPositionString cannot parse throws before the
                        // assignment and is discarded, so the fade length stays as it was.
                        ve.FadeIn.Length = Timecode.FromPositionString(value);
                    }
                    catch (Exception) { }
                }
            }
        }

        [Category("Event Properties")]
        [DisplayName("Fade Out Length")]
        [Description("Set the Event Fade Out Length")]
        [DefaultValue("00:00:00.00")]
        public string FadeOut
        {
            get
            {
                return ve.FadeOut.Length.ToPositionString();
            }
            set
            {
                using (new UndoBlock(IH.A(140227)))
                {
                    try
                    {
                        ve.FadeOut.Length = Timecode.FromPositionString(value);
                    }
                    catch (Exception) { }
                }
            }
        }

        [Category("Event Properties")]
        [DisplayName("Fade In Curve Type")]
        [Description("Set the Event Fade In Curve Type")]
        [DefaultValue((CurveType)4)]
        public CurveType FadeInCurve
        {
            get
            {
                return ve.FadeIn.Curve;
            }
            set
            {
                using (new UndoBlock(IH.A(140276)))
                {
                    try
                    {
                        ve.FadeIn.Curve = value;
                        // Sets the reciprocal curve to the same type so both curves of the fade
                        // match; the getter reports only Curve.
                        ve.FadeIn.ReciprocalCurve = value;
                    }
                    catch (Exception) { }
                }
            }
        }
        [Category("Event Properties")]
        [DisplayName("Fade Out Curve Type")]
        [Description("Set the Event Fade Out Curve Type")]
        [DefaultValue((CurveType)4)]
        public CurveType FadeOutCurve
        {
            get
            {
                return ve.FadeOut.Curve;
            }
            set
            {
                using (new UndoBlock(IH.A(140313)))
                {
                    try
                    {
                        ve.FadeOut.Curve = value;
                        // As with the fade-in curve, the reciprocal curve is set to match.
                        ve.FadeOut.ReciprocalCurve = value;
                    }
                    catch (Exception) { }
                }
            }
        }

        [Category("Event Properties")]
        [DisplayName("Event Start Location")]
        [Description("Set the Event Starting Location")]
        public string Start
        {
            get
            {
                return ve.Start.ToPositionString();
            }
            set
            {
                using (new UndoBlock(IH.A(140352)))
                {
                    try
                    {
                        ve.Start = Timecode.FromPositionString(value);
                    }
                    catch (Exception) { }
                }
            }
        }
        /// <summary>
        /// PropertyGrid calls this to decide whether the value differs from its default; returning
        /// false keeps Start in normal weight and leaves Reset disabled, since Start has no
        /// DefaultValue.
        /// </summary>
        public bool ShouldSerializeStart()
        {
            return false;
        }

        [Category("Event Properties")]
        [DisplayName("Event Length")]
        [Description("Set the Event Length")]
        public string Length
        {
            get
            {
                return ve.Length.ToPositionString();
            }
            set
            {
                // Uses the same UndoBlock argument as the Start setter.
                using (new UndoBlock(IH.A(140352)))
                {
                    try
                    {
                        ve.Length = Timecode.FromPositionString(value);
                    }
                    catch (Exception) { }
                }
            }
        }
        /// <summary>
        /// Same role as ShouldSerializeStart, applied to Length.
        /// </summary>
        public bool ShouldSerializeLength()
        {
            return false;
        }

        [Category("Event States")]
        [Description("Set the Event Mute Property")]
        [DefaultValue(false)]
        public bool Mute
        {
            get
            {
                return ve.Mute;
            }
            // Unlike the fade and time setters, the state setters have no try block, so an
            // exception from the event reaches the PropertyGrid.
            set
            {
                using (new UndoBlock(IH.A(140399)))
                {
                    ve.Mute = value;
                }
            }
        }
        /// <summary>
        /// The default is true, so the grid marks a non-looping event as changed.
        /// </summary>
        [Category("Event States")]
        [Description("Set the Event Loop Property")]
        [DefaultValue(true)]
        public bool Loop
        {
            get
            {
                return ve.Loop;
            }
            set
            {
                using (new UndoBlock(IH.A(140418)))
                {
                    ve.Loop = value;
                }
            }
        }
        [Category("Event States")]
        [Description("Set the Event Locked Property")]
        [DefaultValue(false)]
        public bool Locked
        {
            get
            {
                return ve.Locked;
            }
            set
            {
                using (new UndoBlock(IH.A(140437)))
                {
                    ve.Locked = value;
                }
            }
        }
        [Category("Event States")]
        [Description("Set the Event Selected Property")]
        [DefaultValue(false)]
        public bool Selected
        {
            get
            {
                return ve.Selected;
            }
            set
            {
                using (new UndoBlock(IH.A(140460)))
                {
                    ve.Selected = value;
                }
            }
        }
    }
}
