/*
 * Static helpers for a timeline tool that works on the editor project reached through ano. They
 * write two rich-text reports, one on project structure and one listing the plug-ins gathered by
 * the effect collectors. They also find and step between events on a track relative to the
 * transport cursor, parse typed times, and match names and tags with wildcards. The largest method
 * builds a DataTable of takes narrowed by name searches and event filters. Shared static fields
 * carry state between these calls: ano must be set before any project code runs, anx and ans drive
 * progress reporting, and GUID keys read notes, tags and flags from custom data. Most failures are
 * swallowed or appended to a text log through the logging overload.
 */
namespace A
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml.XPath;
    using TimelineTools;

    /// <summary>
    /// All members are static, so the fields act as process-wide state shared by every caller. Of
    /// the fields, only anx and any are assigned by code in this class; the others are only read
    /// here or not touched at all.
    /// </summary>
    public static class BF
    {
        /// <summary>
        /// Key under which an event's note is stored in its CustomData. The table builder reads it
        /// with GetObject and treats a missing entry, or one that is not a string, as an empty
        /// note.
        /// </summary>
        public static Guid anl = new Guid(IH.A(139839));
        /// <summary>
        /// Key for a media item's StoredMediaTags object in its CustomData. axu, the tag column and
        /// the tag filter all read it, and any media whose entry is absent or of another type
        /// counts as untagged.
        /// </summary>
        public static Guid anm = new Guid(IH.A(139912));
        public static Guid C = new Guid(IH.A(139985));
        /// <summary>
        /// Key for an event's byte flag in CustomData. An event counts as flagged when GetBytes
        /// returns a non-null array whose first byte is 1.
        /// </summary>
        public static Guid D = new Guid(IH.A(140058));
        public static FfmpegLogWindow ann = null;
        /// <summary>
        /// Host application object. Nearly every project, transport and report method here
        /// dereferences ano, so it must be assigned before they run; while it is null they throw,
        /// or fail silently where a catch wraps them.
        /// </summary>
        public static Sony.Vegas.Vegas ano = null;
        public static LF anp = new LF();
        public static TrackEventItemListSet anq = new TrackEventItemListSet();
        /// <summary>
        /// Tag dictionary pruned by axu, which removes a key once no media item in the pool still
        /// carries that tag in its stored tag object.
        /// </summary>
        public static Dictionary<string, string> anr = new Dictionary<string, string>();
        /// <summary>
        /// Progress target for the table builder. It gets the start, maximum and step through ans.A
        /// at the start of a scan, then ans.A(null) once per step, and ans.B in the finally block.
        /// </summary>
        public static PanelEventHub ans = new PanelEventHub();
        public static double ant = double.NaN;
        public static bool anu = false;
        public static bool anv = false;
        public static bool anw = false;
        /// <summary>
        /// Turns on progress reporting in the table builder. The builder clears it itself when a
        /// scan covers fewer than 100 events, and it then stays off for later scans until it is set
        /// again.
        /// </summary>
        public static bool anx = false;
        /// <summary>
        /// Set by the table builder to the index of the length-or-size column. With the fixed
        /// column order that index is 9.
        /// </summary>
        public static int any = -1;
        public static Sony.Vegas.Timecode anz = Sony.Vegas.Timecode.FromFrames(0L);
        /// <summary>
        /// Prefix of the default log file path. The logging overload appends IH.A(22475) to it
        /// whenever no explicit log path is given.
        /// </summary>
        public static string aoa = "";
        public static string aob = "";
        /// <summary>
        /// Chooses how filter R decides whether to drop a take. When set, the aoc snapshot is
        /// asked. When clear, the take name is compared with its media file's base name, ignoring
        /// case.
        /// </summary>
        public static bool E = false;
        /// <summary>
        /// Snapshot that filter R queries with the track index, event index and take, and only
        /// while E is set.
        /// </summary>
        public static TakeNameSnapshot aoc = new TakeNameSnapshot();
        /// <summary>
        /// When false, the table builder skips inactive takes and marks the result as filtered.
        /// When true, inactive takes are listed like active ones.
        /// </summary>
        public static bool F = false;
        public static int aod = -1;
        public static int aoe = 0;
        public static int aof = 0;
        public static int aog = 0;
        public static bool UndoGrouping = false;

        /// <summary>
        /// Convenience overload that logs to the default file and discards the returned detail
        /// text. Calls that pass four arguments bind to the string-returning overload instead.
        /// </summary>
        public static void A(Exception exception = null, string message = "", string detail = "")
        {
            A(exception, message, detail, "");
        }

        // GetFocus：取得當前焦點視窗
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern IntPtr A();

        /// <summary>
        /// Win32 SetFocus gives keyboard focus to the given window handle. It returns the handle
        /// that had focus before, or zero on failure, and pairs with the GetFocus import above.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        public static extern IntPtr A(IntPtr p0);

        /// <summary>
        /// Forwards the key event by reference to PanelHolder.avu. Any change made there to the
        /// arguments therefore reaches the caller's variable.
        /// </summary>
        public static void A(ref KeyEventArgs e)
        {
            PanelHolder.avu.A(ref e);
        }

        /// <summary>
        /// Turns the native focus handle into a WinForms control. It returns null when no window
        /// has focus, or when the handle does not belong to a Control in this process, because
        /// Control.FromHandle returns null for such handles. GetFocus only reports focus within the
        /// calling thread's message queue, so results are only meaningful on the UI thread.
        /// </summary>
        public static Control axs()
        {
            IntPtr ptr;
            Control control = null;
            ptr = BF.A();
            if (ptr != IntPtr.Zero)
            {
                control = Control.FromHandle(ptr);
            }
            return control;
        }

        /// <summary>
        /// Returns the handle of the open form that contains the focused control, or IntPtr.Zero
        /// when no form does. When more than one form qualifies, the first in Application.OpenForms
        /// order wins.
        /// </summary>
        public static IntPtr B()
        {
            Form form;
            IEnumerator enumerator = Application.OpenForms.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    form = (Form)enumerator.Current;
                    if (form.ContainsFocus)
                    {
                        return form.Handle;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator the way foreach would, including when the loop has
                // already returned from inside.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Writes a rich-text report of the project structure to path. It starts with a title and a
        /// color legend. For each track it lists the composite mode (video only), track effects,
        /// each event's effects, generator media, fade transitions, and each take with its media
        /// effects; bus tracks and their effects come last. Any exception is swallowed, so a
        /// failure anywhere leaves no file written and shows no message.
        /// </summary>
        public static void A(string path, bool open = false)
        {
            // The using block disposes the WaitCursorScope whether the report succeeds or fails.
            using (new WaitCursorScope())
            {
                try
                {
                    // Fonts are created for each report: the title uses family IH.A(35767) and
                    // every other line uses IH.A(137180), in three sizes and weights.
                    Font titleFont = new Font(IH.A(35767), 18f, FontStyle.Bold);
                    Font headingFont = new Font(IH.A(137180), 12f, FontStyle.Regular);
                    Font labelFont = new Font(IH.A(137180), 10f, FontStyle.Bold);
                    Font itemFont = new Font(IH.A(137180), 10f, FontStyle.Regular);
                    RichTextBox box = new RichTextBox();
                    // RichTextBox tab stops are given in pixels. They are set while the box is
                    // still empty, at the insertion point where all later text is appended.
                    box.SelectionTabs = new int[] { 25, 50, 75, 100 };
                    Color black = Color.Black;
                    Color red = Color.Red;
                    Color blue = Color.Blue;
                    // otherColor is used for items that are neither video nor audio and for the
                    // fade labels. It is black, the same as the plain labels.
                    Color otherColor = Color.Black;
                    Color color = blue;
                    // Path.GetFileNameWithoutExtension drops the folder and the extension. A null
                    // FilePath gives null, which concatenates as empty text.
                    string title = IH.A(137219) + Path.GetFileNameWithoutExtension(ano.Project.FilePath) + IH.A(137284);
                    A(ref box, title, black, titleFont);
                    // The four legend lines use the same colors as the entries below: black, red,
                    // blue, then the neutral color.
                    A(ref box, IH.A(137289), Color.Black, labelFont);
                    A(ref box, IH.A(137306), red, labelFont);
                    A(ref box, IH.A(137323), blue, labelFont);
                    A(ref box, IH.A(137340), otherColor, labelFont);
                    foreach (Sony.Vegas.Track track in ano.Project.Tracks)
                    {
                        // Each track picks its color once: blue for video, red for audio,
                        // otherwise the neutral color. Everything written for the track, its
                        // events and its takes reuses that color, while labels stay black.
                        color = track.IsVideo() ? blue : (track.IsAudio() ? red : otherColor);
                        // The name appears between IH.A(137359) and IH.A(13397) only when the
                        // track has a non-empty name; otherwise the heading shows just the number.
                        string trackName = ((track.Name != null) && (track.Name.Length > 0)) ? (IH.A(137359) + track.Name + IH.A(13397)) : "";
                        // Project indexes are zero-based, so the heading shows Index + 1. The
                        // first track appears as number 1.
                        string trackTitle = IH.A(15762) + (track.Index + 1).ToString() + trackName + IH.A(8327);
                        A(ref box, trackTitle, color, headingFont);
                        if (track.IsVideo())
                        {
                            A(ref box, IH.A(137366), black, labelFont);
                            Sony.Vegas.VideoTrack videoTrack = track as Sony.Vegas.VideoTrack;
                            if (videoTrack != null)
                            {
                                // The composite mode line needs a VideoTrack. The as cast yields
                                // null for any other object, and that track's composite line is
                                // then left out.
                                if (videoTrack.CompositeModeEffect != null)
                                {
                                    Sony.Vegas.Effect compositeEffect = videoTrack.CompositeModeEffect;
                                    A(ref box, IH.A(13397) + compositeEffect.PlugIn.Name + IH.A(137415), color, itemFont);
                                }
                            }
                            A(ref box, IH.A(8327), color, headingFont);
                        }
                        A(ref box, IH.A(137422), black, labelFont);
                        // The hanging indent is set at the current end of the text. It applies to
                        // the effect and generator lines appended next, until it is reset to 0
                        // after the generator scan.
                        box.SelectionStart = box.TextLength;
                        box.SelectionHangingIndent = box.SelectionIndent;
                        foreach (Sony.Vegas.Effect trackEffect in track.Effects)
                        {
                            A(ref box, IH.A(13397) + trackEffect.PlugIn.Name + IH.A(137415), color, itemFont);
                        }
                        A(ref box, IH.A(118879), color, headingFont);
                        foreach (Sony.Vegas.TrackEvent trackEvent in track.Events)
                        {
                            string eventName = ((trackEvent.Name != null) && (trackEvent.Name.Length > 0)) ? (IH.A(137359) + trackEvent.Name + IH.A(13397)) : "";
                            string eventTitle = IH.A(132766) + (trackEvent.Index + 1).ToString() + eventName + IH.A(8327);
                            A(ref box, eventTitle, color, headingFont);
                            A(ref box, IH.A(137443), black, labelFont);
                            // Only video events are read for their own effect chain, so the cast
                            // to VideoEvent follows the IsVideo check.
                            if (trackEvent.IsVideo())
                            {
                                foreach (Sony.Vegas.Effect eventEffect in ((Sony.Vegas.VideoEvent)trackEvent).Effects)
                                {
                                    A(ref box, IH.A(13397) + eventEffect.PlugIn.Name + IH.A(137415), color, itemFont);
                                }
                            }
                            foreach (Sony.Vegas.Take take in trackEvent.Takes)
                            {
                                // Media with a Generator effect are inspected by reflection. The
                                // generator's property named by IH.A(137466) must exist and read
                                // as true before the nested property path is followed.
                                if (take.Media.Generator != null)
                                {
                                    try
                                    {
                                        Sony.Vegas.Effect generator = take.Media.Generator;
                                        PropertyInfo property = generator.GetType().GetProperty(IH.A(137466));
                                        if (property != null)
                                        {
                                            object value = null;
                                            // A getter that throws leaves value null, which skips
                                            // this generator without aborting the report.
                                            try
                                            {
                                                value = property.GetValue(generator, null);
                                            }
                                            catch
                                            {
                                            }
                                            // The unboxing cast to bool throws if the property
                                            // value is not a bool. The surrounding catch then
                                            // skips just this take's generator.
                                            if ((value != null) && (bool)value)
                                            {
                                                object current = generator;
                                                string filePath = take.Media.FilePath;
                                                char[] separator = new char[] { '.' };
                                                // IH.A(137477) is split on '.' and each piece is
                                                // read as a property of the previous value, walking
                                                // a nested property chain that starts at the
                                                // generator. A piece that names no property makes
                                                // info null, GetValue then throws, and the outer
                                                // catch absorbs it.
                                                foreach (string propertyName in IH.A(137477).Split(separator))
                                                {
                                                    PropertyInfo info = current.GetType().GetProperty(propertyName);
                                                    current = info.GetValue(current, null);
                                                    if (current == null)
                                                    {
                                                        break;
                                                    }
                                                }
                                                // The generator line is written only when the chain
                                                // ends in a string that differs from IH.A(137528).
                                                // The line shows the media file path, not the
                                                // plug-in name.
                                                if (current != null)
                                                {
                                                    string generatorText = current as string;
                                                    if ((generatorText != null) && !generatorText.Equals(IH.A(137528)))
                                                    {
                                                        A(ref box, IH.A(13397) + filePath + IH.A(137415), color, itemFont);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // The hanging indent is reset before the fade section, so it covers
                            // only the effect and generator lines above.
                            box.SelectionHangingIndent = 0;
                            A(ref box, IH.A(8327), color, itemFont);
                            A(ref box, IH.A(137537), black, labelFont);
                            // A null Transition means that edge of the event has no transition
                            // plug-in, and no fade line is written for it.
                            if (trackEvent.FadeIn.Transition != null)
                            {
                                A(ref box, IH.A(137570), otherColor, itemFont);
                                A(ref box, IH.A(13397) + trackEvent.FadeIn.Transition.PlugIn.Name + IH.A(137593), color, itemFont);
                            }
                            if (trackEvent.FadeOut.Transition != null)
                            {
                                A(ref box, IH.A(137602), otherColor, itemFont);
                                A(ref box, IH.A(13397) + trackEvent.FadeOut.Transition.PlugIn.Name + IH.A(13397), color, itemFont);
                            }
                            A(ref box, IH.A(8327), color, itemFont);
                            foreach (Sony.Vegas.Take take in trackEvent.Takes)
                            {
                                // The take heading shows the media file's base name only when the
                                // take has media; otherwise the number stands alone.
                                string mediaName = (take.Media != null) ? (IH.A(137359) + Path.GetFileNameWithoutExtension(take.Media.FilePath) + IH.A(13397)) : "";
                                string takeTitle = IH.A(137627) + (take.Index + 1).ToString() + mediaName + IH.A(8327);
                                A(ref box, takeTitle, color, headingFont);
                                A(ref box, IH.A(137642), black, labelFont);
                                if (take.Media.Effects.Count > 0)
                                {
                                    foreach (Sony.Vegas.Effect mediaEffect in take.Media.Effects)
                                    {
                                        A(ref box, IH.A(13397) + mediaEffect.PlugIn.Name + IH.A(137415), color, itemFont);
                                    }
                                }
                                A(ref box, IH.A(118879), color, itemFont);
                            }
                        }
                    }
                    // Bus tracks follow all regular tracks. For each one only the bus's own
                    // effects are listed, numbered from Index + 1.
                    foreach (Sony.Vegas.BusTrack busTrack in ano.Project.BusTracks)
                    {
                        color = busTrack.IsVideo() ? blue : (busTrack.IsAudio() ? red : otherColor);
                        string busTitle = IH.A(135046) + (busTrack.Index + 1).ToString() + IH.A(137359) + busTrack.Name + IH.A(137284);
                        A(ref box, busTitle, color, headingFont);
                        A(ref box, IH.A(137422), black, labelFont);
                        foreach (Sony.Vegas.Effect busEffect in busTrack.Effects)
                        {
                            A(ref box, IH.A(13397) + busEffect.PlugIn.Name + IH.A(137415), color, itemFont);
                        }
                        A(ref box, IH.A(118879), otherColor, labelFont);
                    }
                    // RichTextBox.SaveFile with a path alone writes RTF. It runs only after every
                    // track and bus has been processed, and the box itself is never displayed.
                    box.SaveFile(path);
                    if (open)
                    {
                        // Process.Start launches IH.A(137667) with the path wrapped in IH.A(13397)
                        // on both sides as its argument string.
                        Process.Start(IH.A(137667), IH.A(13397) + path + IH.A(13397));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes an alphabetical, numbered list of the distinct plug-ins used in the project to
        /// path as rich text. The collector overloads gather one Effect per key into effects. Each
        /// entry is colored blue for video plug-ins, red for audio and black otherwise, and the
        /// list is sorted by name before numbering. Any exception is swallowed.
        /// </summary>
        public static void B(string path, bool open = false)
        {
            using (new WaitCursorScope())
            {
                try
                {
                    Dictionary<string, Sony.Vegas.Effect> effects = new Dictionary<string, Sony.Vegas.Effect>();
                    List<PluginEntry> entries = new List<PluginEntry>();
                    RichTextBox box = new RichTextBox();
                    Color black = Color.Black;
                    Color red = Color.Red;
                    Color blue = Color.Blue;
                    Color otherColor = Color.Black;
                    foreach (Sony.Vegas.Track track in ano.Project.Tracks)
                    {
                        // Tracks are collected before bus tracks. Because only the first effect
                        // seen for a key is kept, the earlier source decides which Effect object
                        // represents a plug-in.
                        A(track, ref effects);
                    }
                    foreach (Sony.Vegas.BusTrack busTrack in ano.Project.BusTracks)
                    {
                        A(busTrack, ref effects);
                    }
                    // Generator entries are keyed by media path but listed under their plug-in
                    // name. Two generated media using the same plug-in therefore give two lines
                    // with the same text.
                    foreach (KeyValuePair<string, Sony.Vegas.Effect> pair in effects)
                    {
                        string name = pair.Value.PlugIn.Name;
                        Color color = pair.Value.PlugIn.IsVideo ? blue : (pair.Value.PlugIn.IsAudio ? red : otherColor);
                        entries.Add(new PluginEntry(name, color));
                    }
                    // ComparePluginEntries orders entries by Name with string.CompareTo, which
                    // compares using the current culture.
                    entries.Sort(ComparePluginEntries);
                    box.Clear();
                    // When nothing was collected, the title, legend and SaveFile are all skipped,
                    // so any existing file at path is left as it was.
                    if (entries.Count > 0)
                    {
                        Font titleFont = new Font(IH.A(35767), 18f, FontStyle.Bold);
                        Font entryFont = new Font(IH.A(137180), 12f, FontStyle.Regular);
                        Font labelFont = new Font(IH.A(137180), 10f, FontStyle.Bold);
                        string title = IH.A(137690) + Path.GetFileNameWithoutExtension(ano.Project.FilePath) + IH.A(137284);
                        A(ref box, title, black, titleFont);
                        A(ref box, IH.A(137289), Color.Black, labelFont);
                        A(ref box, IH.A(137306), red, labelFont);
                        A(ref box, IH.A(137323), blue, labelFont);
                        A(ref box, IH.A(137340), otherColor, labelFont);
                        int number = 1;
                        foreach (PluginEntry entry in entries)
                        {
                            // Each line is the number, the culture's decimal separator,
                            // IH.A(10258), the plug-in name and IH.A(8327). Example: with a period
                            // as the decimal separator, the third entry begins with "3.".
                            string[] parts = new string[5];
                            parts[0] = (number++).ToString();
                            parts[1] = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                            parts[2] = IH.A(10258);
                            parts[3] = entry.Name;
                            parts[4] = IH.A(8327);
                            A(ref box, string.Concat(parts), entry.Color, entryFont);
                        }
                        box.SaveFile(path);
                        if (open)
                        {
                            Process.Start(IH.A(137667), IH.A(13397) + path + IH.A(13397));
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Adds each bus effect to effects under its plug-in name unless that name is already
        /// present, so the first occurrence wins. It returns false if reading any effect threw, and
        /// the remaining effects are still processed.
        /// </summary>
        public static bool A(Sony.Vegas.BusTrack busTrack, ref Dictionary<string, Sony.Vegas.Effect> effects)
        {
            bool success = true;
            foreach (Sony.Vegas.Effect effect in busTrack.Effects)
            {
                try
                {
                    if (!effects.ContainsKey(effect.PlugIn.Name))
                    {
                        effects.Add(effect.PlugIn.Name, effect);
                    }
                }
                catch
                {
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Gathers the plug-ins used by one event into effects: generator media keyed by media file
        /// path, the media effects of every take, the event's own effects when its track is video,
        /// and both fade transitions. Keys already present are left alone. The result is false when
        /// adding a media effect, event effect or transition threw; a generator failure is
        /// swallowed and does not change the result.
        /// </summary>
        public static bool A(Sony.Vegas.TrackEvent trackEvent, ref Dictionary<string, Sony.Vegas.Effect> effects)
        {
            bool success = true;
            foreach (Sony.Vegas.Take take in trackEvent.Takes)
            {
                if (take.Media.Generator != null)
                {
                    try
                    {
                        Sony.Vegas.Effect generator = take.Media.Generator;
                        // Same reflection test as in the structure report: the property named by
                        // IH.A(137466) must exist and read true before the nested path is walked.
                        PropertyInfo property = generator.GetType().GetProperty(IH.A(137466));
                        if (property != null)
                        {
                            object value = null;
                            try
                            {
                                value = property.GetValue(generator, null);
                            }
                            catch
                            {
                            }
                            if (value != null)
                            {
                                bool flag2 = (bool)value;
                                if (flag2)
                                {
                                    object current = generator;
                                    string filePath = take.Media.FilePath;
                                    string generatorText = "";
                                    char[] separator = new char[] { '.' };
                                    // Same property-chain walk as in the structure report. A piece
                                    // that names no property makes GetValue throw, and the catch
                                    // skips the generator without changing success.
                                    foreach (string propertyName in IH.A(137477).Split(separator))
                                    {
                                        PropertyInfo info = current.GetType().GetProperty(propertyName);
                                        current = info.GetValue(current, null);
                                        if (current == null)
                                        {
                                            break;
                                        }
                                    }
                                    if (current != null)
                                    {
                                        generatorText = current as string;
                                        if ((generatorText != null) && !generatorText.Equals(IH.A(137528)))
                                        {
                                            // Generator media are keyed by file path, so two
                                            // generated media that use one plug-in occupy two
                                            // entries, separate from any effect stored under that
                                            // plug-in's name.
                                            if (!effects.ContainsKey(filePath))
                                            {
                                                effects.Add(filePath, generator);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Media effects are collected for every take of the event, not only for the active
                // one.
                if (take.Media.Effects.Count > 0)
                {
                    foreach (Sony.Vegas.Effect mediaEffect in take.Media.Effects)
                    {
                        try
                        {
                            if (!effects.ContainsKey(mediaEffect.PlugIn.Name))
                            {
                                effects.Add(mediaEffect.PlugIn.Name, mediaEffect);
                            }
                        }
                        catch
                        {
                            success = false;
                        }
                    }
                }
            }
            // The event is cast to VideoEvent only when its track is video; audio events are not
            // read for event effects.
            if (trackEvent.Track.IsVideo())
            {
                foreach (Sony.Vegas.Effect eventEffect in ((Sony.Vegas.VideoEvent)trackEvent).Effects)
                {
                    try
                    {
                        if (!effects.ContainsKey(eventEffect.PlugIn.Name))
                        {
                            effects.Add(eventEffect.PlugIn.Name, eventEffect);
                        }
                    }
                    catch
                    {
                        success = false;
                    }
                }
            }
            // Fade-in and fade-out transitions are collected separately, and each one lowers
            // success only when its own add throws.
            if (trackEvent.FadeIn.Transition != null)
            {
                try
                {
                    if (!effects.ContainsKey(trackEvent.FadeIn.Transition.PlugIn.Name))
                    {
                        effects.Add(trackEvent.FadeIn.Transition.PlugIn.Name, trackEvent.FadeIn.Transition);
                    }
                }
                catch
                {
                    success = false;
                }
            }
            if (trackEvent.FadeOut.Transition != null)
            {
                try
                {
                    if (!effects.ContainsKey(trackEvent.FadeOut.Transition.PlugIn.Name))
                    {
                        effects.Add(trackEvent.FadeOut.Transition.PlugIn.Name, trackEvent.FadeOut.Transition);
                    }
                }
                catch
                {
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Appends text at the end of box with the given color and font. An empty selection is
        /// placed at the end and its formatting is set before AppendText, so the new text takes
        /// that formatting and earlier text keeps its own. The box is passed by ref but never
        /// replaced.
        /// </summary>
        public static void A(ref RichTextBox box, string text, Color color = new Color(), Font font = null)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.SelectionFont = font;
            box.AppendText(text);
        }

        /// <summary>
        /// Collects plug-ins for one regular track. Video tracks add the composite mode effect,
        /// every event through the event overload, and the track effects. Audio tracks add every
        /// event and the track effects. A track that reports neither adds nothing, and the outer
        /// catch turns any unexpected error into false.
        /// </summary>
        public static bool A(Sony.Vegas.Track track, ref Dictionary<string, Sony.Vegas.Effect> effects)
        {
            bool success = true;
            try
            {
                if (track.IsVideo())
                {
                    Sony.Vegas.VideoTrack videoTrack = track as Sony.Vegas.VideoTrack;
                    if (videoTrack != null)
                    {
                        if (videoTrack.CompositeModeEffect != null)
                        {
                            Sony.Vegas.Effect compositeModeEffect = videoTrack.CompositeModeEffect;
                            if (!effects.ContainsKey(compositeModeEffect.PlugIn.Name))
                            {
                                effects.Add(compositeModeEffect.PlugIn.Name, compositeModeEffect);
                            }
                        }
                    }
                    // Events are enumerated as VideoEvent. An event of another type on a video
                    // track makes the foreach cast throw, and the outer catch takes over.
                    foreach (Sony.Vegas.VideoEvent videoEvent in track.Events)
                    {
                        // success is overwritten by each event call, so after the loop it holds
                        // the last event's result. The track-effect loop below can still lower it
                        // to false.
                        success = A(videoEvent, ref effects);
                    }
                    foreach (Sony.Vegas.Effect videoEffect in track.Effects)
                    {
                        try
                        {
                            if (!effects.ContainsKey(videoEffect.PlugIn.Name))
                            {
                                effects.Add(videoEffect.PlugIn.Name, videoEffect);
                            }
                        }
                        catch
                        {
                            success = false;
                        }
                    }
                }
                // The audio branch is tested separately from the video branch, so a track
                // reporting both would be collected twice, with first-wins keys keeping the
                // earlier entries.
                if (track.IsAudio())
                {
                    foreach (Sony.Vegas.AudioEvent audioEvent in track.Events)
                    {
                        success = A(audioEvent, ref effects);
                    }
                    foreach (Sony.Vegas.Effect audioEffect in track.Effects)
                    {
                        try
                        {
                            if (!effects.ContainsKey(audioEffect.PlugIn.Name))
                            {
                                effects.Add(audioEffect.PlugIn.Name, audioEffect);
                            }
                        }
                        catch
                        {
                            success = false;
                        }
                    }
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Fills mediaPaths with the distinct media paths of the track's takes whose media has
        /// audio or video, mapping each path to itself, and returns true when at least one was
        /// found. The map is cleared first, so earlier content is lost. Null arguments return false
        /// and leave the map untouched. A path used by several takes is added once.
        /// </summary>
        public static bool A(Sony.Vegas.Track track, ref Dictionary<string, string> mediaPaths)
        {
            bool foundPath = false;
            if ((mediaPaths == null) || (track == null))
            {
                return false;
            }
            mediaPaths.Clear();
            foreach (Sony.Vegas.TrackEvent trackEvent in track.Events)
            {
                foreach (Sony.Vegas.Take take in trackEvent.Takes)
                {
                    if (take.Media.HasAudio() || take.Media.HasVideo())
                    {
                        string mediaPath = take.MediaPath;
                        if (!mediaPaths.ContainsKey(mediaPath))
                        {
                            mediaPaths.Add(mediaPath, mediaPath);
                        }
                    }
                }
                // The check runs after each event, and once the map holds any path the result
                // stays true.
                if (mediaPaths.Count > 0)
                {
                    foundPath = true;
                }
            }
            return foundPath;
        }

        /// <summary>
        /// Appends one timestamped entry to a text log and returns detail, or an empty string if
        /// anything fails. The entry is the trimmed message, IH.A(27116) when a message was given,
        /// and then detail. With an exception it is wrapped with the target site, the inner
        /// exception, the source and the stack trace. The file is logPath when given, else aoa plus
        /// IH.A(22475).
        /// </summary>
        public static string A(Exception exception = null, string message = "", string detail = "", string logPath = "")
        {
            string result;
            try
            {
                // Null values become empty strings, so message.Trim and message.Length below
                // cannot throw.
                detail = !string.IsNullOrEmpty(detail) ? detail : "";
                message = string.IsNullOrEmpty(message) ? "" : message;
                // The separator depends on the untrimmed length, so a message made only of spaces
                // still adds IH.A(27116) after an empty trimmed text.
                string logEntry = message.Trim() + ((message.Length > 0) ? IH.A(27116) : "") + detail;
                if (exception != null)
                {
                    // string.Concat over objects calls ToString on each part and treats null as
                    // empty, so a missing InnerException or StackTrace contributes nothing.
                    object[] parts = new object[11];
                    parts[0] = IH.A(137757);
                    parts[1] = exception.TargetSite;
                    parts[2] = IH.A(137868);
                    parts[3] = logEntry;
                    parts[4] = IH.A(137873);
                    parts[5] = exception.InnerException;
                    parts[6] = IH.A(137873);
                    parts[7] = exception.Source;
                    parts[8] = IH.A(137873);
                    parts[9] = exception.StackTrace;
                    parts[10] = IH.A(137888);
                    logEntry = string.Concat(parts);
                }
                DateTime now = DateTime.Now;
                // The timestamp is local time formatted with IH.A(137995), followed by
                // IH.A(133413), the entry and IH.A(137998).
                logEntry = now.ToString(IH.A(137995)) + IH.A(133413) + logEntry + IH.A(137998);
                // File.AppendAllText creates the file when needed and appends to it.
                // Encoding.ASCII replaces every non-ASCII character, such as an accented letter in
                // a name, with '?'.
                File.AppendAllText((string.IsNullOrEmpty(logPath) ? (aoa + IH.A(22475)) : logPath), logEntry, Encoding.ASCII);
                // Returning detail lets a caller embed it in its own message, as the serialization
                // check does.
                result = detail;
            }
            catch
            {
                return "";
            }
            return result;
        }

        /// <summary>
        /// Tests whether value can be serialized with BinaryFormatter by writing it into a
        /// throwaway memory stream. It returns true on success. On failure it logs the exception,
        /// shows a message box and returns false.
        /// </summary>
        public static bool A(object value)
        {
            MemoryStream serializationStream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                formatter.Serialize(serializationStream, value);
                return true;
            }
            catch (Exception exception)
            {
                // The message is IH.A(138003) plus the logger's return value. That value is
                // exception.ToString() when the log write succeeded, and empty text when it
                // failed.
                MessageBox.Show(IH.A(138003) + A(exception, IH.A(7286), exception.ToString(), ""));
            }
            return false;
        }

        /// <summary>
        /// Returns the larger of the two values by Comparer&lt;T&gt;.Default; on a tie, second is
        /// returned. Example: A(3, 7) gives 7.
        /// </summary>
        public static T A<T>(T first, T second)
        {
            return ((Comparer<T>.Default.Compare(first, second) <= 0) ? second : first);
        }

        /// <summary>
        /// Returns the smaller of the two values; on a tie, second is returned. Example: B(3, 7)
        /// gives 3.
        /// </summary>
        public static T B<T>(T first, T second)
        {
            return ((Comparer<T>.Default.Compare(second, first) <= 0) ? second : first);
        }

        /// <summary>
        /// Clamps value into the range by first raising it to minimum and then lowering it to
        /// maximum. Example: value 7 with range 0 to 4 gives A = 7, then B = 4. When minimum
        /// exceeds maximum the result is always maximum, for instance value 1 with range 5 to 3
        /// gives 3.
        /// </summary>
        public static T A<T>(T value, T minimum, T maximum)
        {
            T atLeastMinimum = A<T>(value, minimum);
            return B<T>(atLeastMinimum, maximum);
        }

        /// <summary>
        /// Evaluates expression with the .NET XPath engine. The text is rewritten by the regex
        /// IH.A(138132) and two string replacements, inserted into the format IH.A(138109), and
        /// evaluated against a small document read from IH.A(138100). The result is unboxed to
        /// double, so an expression whose XPath result is not a number throws InvalidCastException,
        /// and bad syntax throws from Evaluate.
        /// </summary>
        public static double A(string expression)
        {
            // XPath
            return (double)new XPathDocument(new StringReader(IH.A(138100))).CreateNavigator().Evaluate(string.Format(IH.A(138109), new Regex(IH.A(138132)).Replace(expression, IH.A(138153)).Replace(IH.A(18925), IH.A(138166)).Replace(IH.A(22099), IH.A(138177))));
        }

        /// <summary>
        /// Removes tag from anr when no media item in the project's media pool carries it. The pool
        /// test looks for the trimmed tag in each media item's stored tag object. The whole pool is
        /// scanned even after a match, because the loop only records the outcome.
        /// </summary>
        public static void axu(string tag)
        {
            bool tagUnused = true;
            System.Collections.IDictionaryEnumerator enumerator = ano.Project.MediaPool.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    StoredMediaTags tags;
                    Sony.Vegas.Media media = (Sony.Vegas.Media)enumerator.Current;
                    // The as cast gives null for media with no tag object or with an object of
                    // another type. Such media never keep the tag in anr.
                    tags = media.CustomData.GetObject(anm) as StoredMediaTags;
                    if (tags != null)
                    {
                        if (tags.Tags.Contains(tag.Trim()))
                        {
                            tagUnused = false;
                        }
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            if (tagUnused && anr.ContainsKey(tag))
            {
                anr.Remove(tag);
            }
        }

        /// <summary>
        /// Fills comboBox with KeyValuePair&lt;string, int&gt; items for every member of enumType,
        /// plus an entry IH.A(104719) with value -1, ordered by name through the SortedDictionary.
        /// Unboxing each value to int requires an int-based enum. Members that share a value return
        /// one name from Enum.GetName, so the second Add of that name throws ArgumentException; so
        /// does a member whose name equals IH.A(104719).
        /// </summary>
        public static void A(Type enumType, ComboBox comboBox)
        {
            Array values = Enum.GetValues(enumType);
            SortedDictionary<string, int> sortedEntries = new SortedDictionary<string, int>();
            // DisplayMember is cleared here and set to IH.A(138188) before the items are added.
            comboBox.DisplayMember = "";
            sortedEntries.Add(IH.A(104719), -1);
            foreach (object value in values)
            {
                int enumValue = (int)value;
                string name = Enum.GetName(enumType, enumValue);
                sortedEntries.Add(name, enumValue);
            }
            comboBox.DisplayMember = IH.A(138188);
            foreach (KeyValuePair<string, int> entry in sortedEntries)
            {
                // Items are appended after any already in the list, since the list is not cleared
                // here.
                comboBox.Items.Add(entry);
            }
        }

        /// <summary>
        /// This parses a time entered as text and returns which form it used: TimeTextFormat.D or TimeTextFormat.C for a
        /// time-separated value, TimeTextFormat.E for a decimal number of seconds, and TimeTextFormat.B for a whole number
        /// of frames. The time and decimal separators come from the current culture. The out
        /// remainder is always set to an empty string.
        /// </summary>
        public static TimeTextFormat A(string text, out Sony.Vegas.Timecode timecode, out string remainder)
        {
            // Every parse failure throws an Exception carrying this message, or IH.A(138290) when
            // there are too few parts, instead of returning a status, so callers must catch.
            string invalidMessage = IH.A(138195);
            TimeTextFormat format = TimeTextFormat.A;
            Sony.Vegas.Timecode result = Sony.Vegas.Timecode.FromFrames(0L);
            string rest = "";
            remainder = "";
            timecode = null;
            string numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string[] timeSeparators = new string[] { CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator };
            // The time separator is tested first, so text containing both separators is read as a
            // timecode, not as decimal seconds.
            if (text.Contains(timeSeparators[0]))
            {
                // Empty pieces are dropped, so doubled separators add no parts. At least three
                // parts are required, and any parts after the third are ignored.
                List<string> timeParts = new List<string>(text.Split(timeSeparators, StringSplitOptions.RemoveEmptyEntries));
                if (timeParts.Count <= 2)
                {
                    throw new Exception(IH.A(138290));
                }
                format = TimeTextFormat.D;
                int hours = 0;
                if (!int.TryParse(timeParts[0], out hours))
                {
                    throw new Exception(invalidMessage);
                }
                int minutes = 0;
                if (!int.TryParse(timeParts[1], out minutes))
                {
                    throw new Exception(invalidMessage);
                }
                int seconds = 0;
                // The third part must hold two digits of seconds, one separator character and the
                // fraction. Substring(0, 2) throws for a part shorter than two characters, and a
                // part of exactly three characters leaves an empty fraction that fails to parse.
                if (!int.TryParse(timeParts[2].Substring(0, 2), out seconds))
                {
                    throw new Exception(invalidMessage);
                }
                int fraction = 0;
                if (!int.TryParse(timeParts[2].Substring(3), out fraction))
                {
                    throw new Exception(invalidMessage);
                }
                // When the decimal separator sits at index 2 of the TG.A text, the fraction is a
                // frame count added to the whole seconds (TimeTextFormat.C). Otherwise it becomes the
                // milliseconds argument of the TimeSpan. Example: for "00:00:01.15", the first
                // case means 1 second plus 15 frames, and the second means 1.015 seconds.
                if (TG.reverse(text).IndexOf(numberDecimalSeparator) == 2)
                {
                    format = TimeTextFormat.C;
                    // TimeSpan takes days first, so hours, minutes and seconds fill the last three
                    // arguments. The timecode is then built from the span's total seconds.
                    TimeSpan span = new TimeSpan(0, hours, minutes, seconds);
                    result = Sony.Vegas.Timecode.FromSeconds(span.TotalSeconds);
                    result += Sony.Vegas.Timecode.FromFrames(fraction);
                }
                else
                {
                    // The five-argument TimeSpan takes milliseconds last. A fraction of 1000 or
                    // more rolls over into further seconds instead of failing.
                    TimeSpan span2 = new TimeSpan(0, hours, minutes, seconds, fraction);
                    result = Sony.Vegas.Timecode.FromSeconds(span2.TotalSeconds);
                }
            }
            else if (text.Contains(numberDecimalSeparator))
            {
                format = TimeTextFormat.E;
                double totalSeconds = 0.0;
                // double.TryParse uses the current culture, which matches the separator test
                // above.
                if (!double.TryParse(text, out totalSeconds))
                {
                    throw new Exception(invalidMessage);
                }
                result = Sony.Vegas.Timecode.FromSeconds(totalSeconds);
            }
            else
            {
                format = TimeTextFormat.B;
                int frames = 0;
                // Without either separator the text must be a whole number of frames. int.TryParse
                // also accepts a leading sign.
                if (!int.TryParse(text, out frames))
                {
                    throw new Exception(invalidMessage);
                }
                result = Sony.Vegas.Timecode.FromFrames(frames);
            }
            // The out timecode was set to null at entry, so a caller that catches a parse failure
            // sees null rather than a stale value.
            timecode = result;
            remainder = rest;
            return format;
        }

        /// <summary>
        /// Returns the index of the first item whose pair key equals key exactly, case-sensitively,
        /// or -1. Every item must be a KeyValuePair&lt;string, int&gt;, as the enum filler adds;
        /// any other item type makes the unboxing cast throw.
        /// </summary>
        public static int A(ComboBox comboBox, string key)
        {
            int foundIndex = -1;
            int itemIndex = 0;
            while (itemIndex < comboBox.Items.Count)
            {
                if (((KeyValuePair<string, int>)comboBox.Items[itemIndex]).Key.Equals(key))
                {
                    foundIndex = itemIndex;
                    break;
                }
                itemIndex++;
            }
            return foundIndex;
        }

        /// <summary>
        /// True when some project marker sits exactly at position. Millisecond values are compared
        /// with exact double equality, so positions that differ by a fraction of a millisecond do
        /// not match.
        /// </summary>
        public static bool A(Sony.Vegas.Timecode position)
        {
            foreach (Sony.Vegas.Marker marker in ano.Project.Markers)
            {
                double markerMs = marker.Position.ToMilliseconds();
                double positionMs = position.ToMilliseconds();
                if (markerMs.Equals(positionMs))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports whether the span from start to end collides with a project region. That is the
        /// case when a region starts exactly at start, or when start or end falls strictly inside a
        /// region. Example: for a region from 10 s to 20 s, start 5 s with end 15 s gives true,
        /// while end exactly 10 s gives false, because the bounds are exclusive.
        /// </summary>
        public static bool A(Sony.Vegas.Timecode start, Sony.Vegas.Timecode end)
        {
            double startMs = start.ToMilliseconds();
            double endMs = end.ToMilliseconds();
            foreach (Sony.Vegas.Region region in ano.Project.Regions)
            {
                double regionStartMs = region.Position.ToMilliseconds();
                double regionEndMs = region.End.ToMilliseconds();
                if (regionStartMs.Equals(startMs))
                {
                    return true;
                }
                if ((startMs > regionStartMs) && (startMs < regionEndMs))
                {
                    return true;
                }
                if ((endMs > regionStartMs) && (endMs < regionEndMs))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same exact millisecond test as the marker check, applied to the project's CD indices.
        /// </summary>
        public static bool B(Sony.Vegas.Timecode position)
        {
            foreach (Sony.Vegas.CDMarker marker in ano.Project.CDIndices)
            {
                double markerMs = marker.Position.ToMilliseconds();
                double positionMs = position.ToMilliseconds();
                if (markerMs.Equals(positionMs))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves from a starting event to the next event in direction that meets the gap rule, and
        /// returns it or null. The start is the track's first event when fromFirst is set;
        /// otherwise it is the event at the transport cursor found by B. The step itself and any
        /// cursor move happen in the stepping overload. Errors are logged and give null.
        /// </summary>
        public static Sony.Vegas.TrackEvent A(int direction, Sony.Vegas.Track track, Sony.Vegas.Timecode gap, bool moveCursor, bool selectedOnly, bool fromFirst, bool viewCursor)
        {
            Sony.Vegas.TrackEvent trackEvent = null;
            try
            {
                if (track.Events.Count > 0)
                {
                    // B can move the cursor itself and return null when the cursor lies in a gap.
                    // In that case no step is taken.
                    trackEvent = fromFirst ? track.Events[0] : B(track, direction, null);
                    if (trackEvent != null)
                    {
                        trackEvent = A(trackEvent, direction, track, gap, moveCursor, selectedOnly, viewCursor);
                    }
                }
            }
            catch (Exception exception)
            {
                A(exception, IH.A(138357), exception.Message, "");
            }
            return trackEvent;
        }

        /// <summary>
        /// Finds the event at or before position, which is the transport cursor when position is
        /// null. That is the event whose start is not after the position and whose next event
        /// starts after it, or else the last event. Past the last event's end, a negative direction
        /// returns the last event and a positive one returns null. With a positive direction and
        /// the position in a gap before an event, the cursor moves to that event's start and null
        /// is returned.
        /// </summary>
        public static Sony.Vegas.TrackEvent B(Sony.Vegas.Track track, int direction, Sony.Vegas.Timecode position = null)
        {
            bool isFirst = true;
            if (track.Events.Count == 0)
            {
                return null;
            }
            try
            {
                Sony.Vegas.Timecode searchPosition = (position == null) ? ano.Transport.CursorPosition : position;
                // end holds the end of the event before the one being examined. It starts at zero
                // going forward, and at the last event's end going backward with previous set to
                // match.
                Sony.Vegas.Timecode end = (direction < 0) ? track.Events[track.Events.Count - 1].End : Sony.Vegas.Timecode.FromSeconds(0.0);
                Sony.Vegas.TrackEvent previous = (direction < 0) ? track.Events[track.Events.Count - 1] : null;
                if ((end == null) || (searchPosition == null))
                {
                    return null;
                }
                int lastIndex = track.Events[track.Events.Count - 1].Index;
                // Going backward from beyond the last event's end returns that last event at once.
                if ((direction < 0) && (searchPosition > end))
                {
                    return previous;
                }
                if ((direction > 0) && (searchPosition > track.Events[track.Events.Count - 1].End))
                {
                    return null;
                }
                try
                {
                    foreach (Sony.Vegas.TrackEvent trackEvent in track.Events)
                    {
                        // Going forward, a position after the previous event's end and before this
                        // event's start lies in a gap, so the cursor jumps to this event's start.
                        // Example: with events at 5 s and 10 s and the cursor at 2 s, the cursor
                        // moves to 5 s and null is returned.
                        if ((direction > 0) && (searchPosition > end))
                        {
                            if (searchPosition < trackEvent.Start)
                            {
                                ano.Transport.CursorPosition = trackEvent.Start;
                                return null;
                            }
                        }
                        if (isFirst && (direction < 0))
                        {
                            if ((previous != null) && (searchPosition > previous.End))
                            {
                                ano.Transport.CursorPosition = previous.Start;
                                return null;
                            }
                        }
                        // Example: events start at 5 s and 10 s and the search position is 7 s.
                        // The first event starts at or before 7 s and the next starts after it, so
                        // the first event is returned for either direction.
                        if ((((direction > 0) && (searchPosition >= trackEvent.Start)) && ((trackEvent.Index < lastIndex) && (track.Events[trackEvent.Index + 1].Start > searchPosition))) || (((direction < 0) && (searchPosition >= trackEvent.Start)) && ((trackEvent.Index < lastIndex) && (searchPosition < track.Events[trackEvent.Index + 1].Start))))
                        {
                            return trackEvent;
                        }
                        if (((direction == 0) && (searchPosition >= trackEvent.Start)) && ((trackEvent.Index < lastIndex) && (searchPosition < track.Events[trackEvent.Index + 1].Start)))
                        {
                            return trackEvent;
                        }
                        // The last event is returned once it is reached, so the loop falls back to
                        // it when no earlier event matched.
                        if (trackEvent.Index == lastIndex)
                        {
                            return trackEvent;
                        }
                        isFirst = false;
                        previous = trackEvent;
                        end = trackEvent.End;
                    }
                }
                catch
                {
                }
            }
            catch (Exception exception)
            {
                A(exception, IH.A(138412), exception.Message, "");
            }
            return null;
        }

        /// <summary>
        /// Steps from current one event at a time in direction until an event meets the gap rule,
        /// optionally moves and shows the cursor, and returns that event; null means nothing
        /// matched before an end of the track. Gap zero takes the neighbouring event, a positive
        /// gap needs at least that much empty space, and a negative gap needs at least that much
        /// overlap. With selectedOnly, unselected events are passed over.
        /// </summary>
        public static Sony.Vegas.TrackEvent A(Sony.Vegas.TrackEvent current, int direction, Sony.Vegas.Track track, Sony.Vegas.Timecode gap, bool moveCursor, bool selectedOnly, bool viewCursor)
        {
            Sony.Vegas.TrackEvent previous = current;
            Sony.Vegas.TrackEvent candidate = current;
            int index = current.Index;
            bool found = false;
            try
            {
                Sony.Vegas.Timecode target = Sony.Vegas.Timecode.FromFrames(0L);
                // Because index is clamped on every pass, this test always holds. The loop ends
                // through a return, an exception, or the break at either end of the track.
                while ((index >= 0) && (index <= (track.Events.Count - 1)))
                {
                    index += direction;
                    // Clamping keeps the step inside the track: stepping back from event 0 stays
                    // at 0, and stepping forward from the last event stays on it.
                    index = A<int>(index, 0, track.Events.Count - 1);
                    candidate = track.Events[index];
                    if (!selectedOnly || candidate.Selected)
                    {
                        if (direction == -1)
                        {
                            // There is nothing before the first event, so the result is event 0
                            // itself, with its start as the target.
                            if (current.Index == 0)
                            {
                                target = candidate.Start;
                                found = true;
                            }
                            else if (gap.FrameCount == 0L)
                            {
                                // With no gap rule, the target is the start of the event just
                                // before current.
                                target = track.Events[current.Index - 1].Start;
                                candidate = track.Events[current.Index - 1];
                                found = true;
                            }
                            else
                            {
                                // With a negative gap going back, the candidate must end at least
                                // the gap's size after previous starts, that is, overlap it by
                                // that much; previous then becomes the result. Example: previous
                                // starts at 10 s with a gap of -1 s, so the candidate must end at
                                // 11 s or later.
                                if ((gap.FrameCount < 0L) && (candidate.End.FrameCount >= (previous.Start - gap).FrameCount))
                                {
                                    if ((current.Index != previous.Index) || ((current.Index == 1) && (previous.Index == 1)))
                                    {
                                        target = previous.Start;
                                        candidate = previous;
                                        found = true;
                                    }
                                }
                                else if ((gap.FrameCount > 0L) && (candidate.End.FrameCount <= (previous.Start - gap).FrameCount))
                                {
                                    // With a positive gap going back, the candidate must end at
                                    // least gap before previous starts, and the target is the
                                    // candidate's end. Example: previous starts at 10 s with a gap
                                    // of 2 s, so a candidate ending at 8 s or earlier qualifies.
                                    target = candidate.End;
                                    found = true;
                                }
                            }
                        }
                        else
                        {
                            if ((gap.FrameCount == 0L) && (candidate.Index > current.Index))
                            {
                                // Going forward with no gap rule, the first event past current is
                                // taken, or the next selected one when selectedOnly is set.
                                target = candidate.Start;
                                found = true;
                            }
                            else if ((gap.FrameCount < 0L) && ((previous.End - candidate.Start + gap).FrameCount >= 0L))
                            {
                                // Going forward with a negative gap, previous must overlap the
                                // candidate by at least the gap's size. Example: previous ends at
                                // 10 s, the candidate starts at 9 s and the gap is -0.5 s; 10 - 9
                                // - 0.5 = 0.5 is not negative, so the candidate is taken.
                                target = candidate.Start;
                                found = true;
                            }
                            else if ((gap.FrameCount > 0L) && ((previous.Start + previous.Length + gap).FrameCount <= candidate.Start.FrameCount))
                            {
                                // Going forward with a positive gap, previous.Start +
                                // previous.Length is previous's end, and the candidate must start
                                // at least gap after it. Example: previous ends at 10 s with a gap
                                // of 1 s, so a candidate starting at 12 s qualifies because 11 s
                                // is not after 12 s.
                                target = candidate.Start;
                                found = true;
                            }
                        }
                        if (found)
                        {
                            if (moveCursor)
                            {
                                ano.Transport.CursorPosition = target;
                                if (viewCursor)
                                {
                                    ano.Transport.ViewCursor(true);
                                }
                            }
                            return candidate;
                        }
                    }
                    // previous advances on every pass that does not return, including over
                    // unselected events, so the gap is measured from the last event stepped over,
                    // not from current.
                    previous = candidate;
                    if ((index == 0) || (index == (track.Events.Count - 1)))
                    {
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                A(exception, IH.A(138357), exception.Message, "");
            }
            return null;
        }

        /// <summary>
        /// Copies the rows in reverse index order, so the last entry of the collection becomes the
        /// first item of the list.
        /// </summary>
        public static List<DataGridViewRow> A(DataGridViewSelectedRowCollection rows)
        {
            List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                selectedRows.Add(rows[i]);
            }
            return selectedRows;
        }

        /// <summary>
        /// Returns the pixel size of the video stream of the active take (takeIndex -1) or of the
        /// take at takeIndex. Any failure gives an empty 0 by 0 size instead of throwing, such as a
        /// null event, an index out of range, or a stream that is not a VideoStream.
        /// </summary>
        public static Size A(Sony.Vegas.VideoEvent videoEvent, int takeIndex = -1)
        {
            Size size = new Size();
            try
            {
                Sony.Vegas.VideoStream stream;
                stream = ((takeIndex == -1) ? videoEvent.ActiveTake.MediaStream : videoEvent.Takes[takeIndex].MediaStream) as Sony.Vegas.VideoStream;
                size = stream.Size;
            }
            catch
            {
            }
            return size;
        }

        /// <summary>
        /// Returns the project's frame size in pixels, read from the project video settings.
        /// </summary>
        public static Size axt()
        {
            Size size = new Size();
            size.Width = ano.Project.Video.Width;
            size.Height = ano.Project.Video.Height;
            return size;
        }

        /// <summary>
        /// True only when the project is larger than the active take's video in both width and
        /// height. An unreadable size counts as 0 by 0, which makes this true.
        /// </summary>
        public static bool A(Sony.Vegas.VideoEvent videoEvent)
        {
            Size projectSize = axt();
            Size mediaSize = A(videoEvent, -1);
            return ((projectSize.Width > mediaSize.Width) && (projectSize.Height > mediaSize.Height));
        }

        /// <summary>
        /// True only when the media exceeds the project in both dimensions. Example: media of 1920
        /// by 720 in a 1280 by 720 project gives false here and in the overload above.
        /// </summary>
        public static bool B(Sony.Vegas.VideoEvent videoEvent)
        {
            Size projectSize = axt();
            Size mediaSize = A(videoEvent, -1);
            return ((mediaSize.Width > projectSize.Width) && (mediaSize.Height > projectSize.Height));
        }

        /// <summary>
        /// This classifies one tag filter. TagFilterKind.A means the filter lacks one of the two marker
        /// strings and is treated as plain. A marked filter returns TagFilterKind.D when, with one marker text
        /// removed, it equals a fixed value. Otherwise it returns TagFilterKind.C when its trimmed inner text
        /// matches a stored tag (case-insensitive), and TagFilterKind.B when it matches none.
        /// </summary>
        public static TagFilterKind A(string tagFilter, StoredMediaTags storedTags)
        {
            TagFilterKind kind = TagFilterKind.A;
            // A filter with only one of the two marker strings stays TagFilterKind.A, and the
            // stored tags are not consulted.
            if (tagFilter.Contains(IH.A(13706)))
            {
                if (tagFilter.Contains(IH.A(13709)))
                {
                    kind = TagFilterKind.B;
                    // IH.A(10258) is stripped before the TagFilterKind.D comparison, so that text
                    // can appear anywhere in the filter without affecting the check.
                    tagFilter = tagFilter.Replace(IH.A(10258), "");
                    if (tagFilter.Equals(IH.A(138479)))
                    {
                        return TagFilterKind.D;
                    }
                    // Both marker strings are removed only after the TagFilterKind.D check. That check
                    // compares against the text that still contains them.
                    tagFilter = tagFilter.Replace(IH.A(13706), "");
                    tagFilter = tagFilter.Replace(IH.A(13709), "");
                    tagFilter = tagFilter.Trim();
                    // An empty tag list leaves the result at TagFilterKind.B.
                    foreach (string tag in storedTags.Tags)
                    {
                        if (B(tag.Trim(), tagFilter, true))
                        {
                            kind = TagFilterKind.C;
                            break;
                        }
                    }
                }
            }
            return kind;
        }

        /// <summary>
        /// Matches text against pattern. Without either wildcard token IH.A(138486) or IH.A(3919),
        /// this is a whole-string equality test with string.Compare, optionally ignoring case. With
        /// a token, the pattern is wrapped in IH.A(22096) and IH.A(138494), the tokens and
        /// IH.A(4540) are rewritten, and the resulting regex is tested. Null or empty text or
        /// pattern returns false.
        /// </summary>
        public static bool B(string text, string pattern, bool ignoreCase = false)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(pattern))
            {
                return false;
            }
            int result;
            if (!pattern.Contains(IH.A(138486)) && (!pattern.Contains(IH.A(3919)) && !pattern.Equals(IH.A(138486))))
            {
                // string.Compare with ignoreCase compares by the current culture, so the same pair
                // of names can compare differently under other culture settings.
                result = string.Compare(text, pattern, ignoreCase);
                return (result == 0);
            }
            RegexOptions options = RegexOptions.Compiled;
            if (ignoreCase)
            {
                options |= RegexOptions.IgnoreCase;
            }
            // A pattern made only of the first token is replaced by IH.A(138489) and matched
            // without the options built above, so ignoreCase has no effect on it.
            if (pattern.Equals(IH.A(138486)))
            {
                pattern = IH.A(138489);
                pattern = IH.A(22096) + pattern + IH.A(138494);
                return new Regex(pattern).IsMatch(text);
            }
            pattern = IH.A(22096) + pattern + IH.A(138494);
            return new Regex(pattern.Replace(IH.A(4540), IH.A(138497)).Replace(IH.A(138486), IH.A(138502)).Replace(IH.A(3919), IH.A(138507)), options).IsMatch(text);
        }

        /// <summary>
        /// Unlike the three-argument overload, this falls back to a case-insensitive substring test
        /// when there are no wildcard tokens. NameSearchMode.C searches use this overload, so "ab" finds
        /// "Cabin". A null text or pattern throws.
        /// </summary>
        public static bool B(string text, string pattern)
        {
            if (pattern.Contains(IH.A(138486)) || (pattern.Contains(IH.A(3919)) || pattern.Equals(IH.A(138486))))
            {
                RegexOptions options = RegexOptions.Compiled;
                options |= RegexOptions.IgnoreCase;
                if (pattern.Equals(IH.A(138486)))
                {
                    pattern = IH.A(138489);
                    pattern = IH.A(22096) + pattern + IH.A(138494);
                    return new Regex(pattern).IsMatch(text);
                }
                pattern = IH.A(22096) + pattern + IH.A(138494);
                return new Regex(pattern.Replace(IH.A(4540), IH.A(138497)).Replace(IH.A(138486), IH.A(138502)).Replace(IH.A(3919), IH.A(138507)), options).IsMatch(text);
            }
            // ToLower uses the current culture on both sides before the substring test.
            return text.ToLower().Contains(pattern.ToLower());
        }

        /// <summary>
        /// Builds a DataTable with one row per take for the source track, or for every track when
        /// source asks for all audio or all video tracks. Only takes that pass the name search and
        /// the event filter are kept. filteredOut is set to true whenever the search or most
        /// filters leave a take out, and it is never reset here. Returns null when source is null,
        /// when the needed tracks have no events, or when a regex search fails to compile. After
        /// other errors the partly filled table is returned and the error is logged.
        /// </summary>
        public static DataTable A(TrackItem source, string searchText, NameSearchMode searchMode, EventFilterItem.EventFilterKind filter, ToolStripStatusLabel statusLabel, string filterText, ref bool filteredOut, MediaTagList tagStore, ref CheckedOptionList columns)
        {
            DuplicateTakeLookup originals = new DuplicateTakeLookup();
            List<DuplicateTakeEntry> duplicates = new List<DuplicateTakeEntry>();
            DataTable table = null;
            // track starts as the source track but is reassigned to each scanned track below.
            Sony.Vegas.Track track = (source == null) ? null : source.track;
            MediaTag mediaTag = null;
            string note = "";
            int audioTrackCount = 0;
            int videoTrackCount = 0;
            bool videoMode = false;
            bool hasFilterText = filterText.Length > 0;
            // The column options only decide whether tags, effects, media paths and notes are
            // filled in. The columns themselves always exist and hold empty text when hidden.
            bool showTags = columns[IH.A(85640)].Default;
            bool showEffects = columns[IH.A(85571)].Default;
            bool showMediaPath = columns[IH.A(85594)].Default;
            bool showNotes = columns[IH.A(85667)].Default;
            int eventTotal = 0;
            int progressStart = 0;
            int progressMaximum = 100;
            int progressStep = 1;
            int progressCounter = 0;
            if (source == null)
            {
                return null;
            }
            // videoMode decides which events qualify. A video source track or the all-video option
            // turns it on.
            if ((source.track != null) && source.track.IsVideo())
            {
                videoMode = true;
            }
            else if (source.AllVideoTracks)
            {
                videoMode = true;
            }
            // Only tracks that have events are counted, so a project whose tracks are all empty
            // returns null.
            foreach (Sony.Vegas.Track countedTrack in ano.Project.Tracks)
            {
                if (countedTrack.IsAudio() && (countedTrack.Events.Count > 0))
                {
                    audioTrackCount++;
                }
                if (countedTrack.IsVideo() && (countedTrack.Events.Count > 0))
                {
                    videoTrackCount++;
                }
            }
            if (source.AllVideoTracks && videoTrackCount.Equals(0))
            {
                return null;
            }
            if (source.AllAudioTracks && audioTrackCount.Equals(0))
            {
                return null;
            }
            // The trimmed pattern is used by every search mode, so leading or trailing spaces
            // never take part in a match.
            string searchPattern = searchText.Trim();
            if ((audioTrackCount == 0) && (videoTrackCount == 0))
            {
                return null;
            }
            try
            {
                try
                {
                    int column = 0;
                    Size size = new Size();
                    // The table has fourteen columns in a fixed order, and every fill below writes
                    // them by position with column++. Adding or moving a column therefore means
                    // changing each fill the same way.
                    table = new DataTable(IH.A(138524));
                    table.Columns.Add(IH.A(5965), typeof(int));
                    table.Columns.Add(IH.A(5976), typeof(int));
                    table.Columns.Add(IH.A(5987), typeof(EventTakePair));
                    table.Columns.Add(IH.A(14173), typeof(string));
                    table.Columns.Add(IH.A(14184), typeof(string));
                    table.Columns.Add(IH.A(14197), typeof(string));
                    table.Columns.Add(IH.A(14210), typeof(string));
                    table.Columns.Add(IH.A(14223), typeof(string));
                    table.Columns.Add(IH.A(14234), typeof(string));
                    table.Columns.Add(IH.A(14164), typeof(string));
                    table.Columns.Add(IH.A(14251), typeof(string));
                    table.Columns.Add(IH.A(14266), typeof(string));
                    table.Columns.Add(IH.A(85621), typeof(string));
                    table.Columns.Add(IH.A(14285), typeof(string));
                    // values is reused for every row. DataRowCollection.Add copies the array into
                    // a new row, so overwriting values for the next take leaves rows already added
                    // unchanged.
                    object[] values = new object[table.Columns.Count];
                    int firstTrack = 0;
                    int lastTrack = ano.Project.Tracks.Count - 1;
                    byte[] buffer = new byte[0];
                    // Without an all-tracks option only the source track is scanned. This reads
                    // source.track.Index, so source.track must be set in that case.
                    if (!source.AllAudioTracks && !source.AllVideoTracks)
                    {
                        firstTrack = source.track.Index;
                        lastTrack = firstTrack;
                    }
                    // The events are counted first so that the progress maximum is known before
                    // the scan starts.
                    if (anx)
                    {
                        for (int i = firstTrack; i <= lastTrack; i++)
                        {
                            if ((i <= ano.Project.Tracks.Count) && (i != -1))
                            {
                                track = ano.Project.Tracks[i];
                                foreach (Sony.Vegas.TrackEvent countedEvent in track.Events)
                                {
                                    eventTotal++;
                                }
                            }
                        }
                        // Progress is shown only for 100 events or more, with a step of a
                        // twentieth of the total. Example: 250 events give a maximum of 250 and a
                        // step of 12, so about twenty updates.
                        if (eventTotal >= 100)
                        {
                            progressMaximum = eventTotal;
                            progressStep = eventTotal / 20;
                            ans.A(progressStart, progressMaximum, progressStep);
                        }
                        else
                        {
                            // Clearing the shared flag also skips the per-event counting and the
                            // ans.B call in finally for this scan.
                            anx = false;
                        }
                    }
                    for (int j = firstTrack; j <= lastTrack; j++)
                    {
                        if ((j <= ano.Project.Tracks.Count) && (j != -1))
                        {
                            track = ano.Project.Tracks[j];
                            foreach (Sony.Vegas.TrackEvent trackEvent in track.Events)
                            {
                                // The flag column reads the event's bytes under D; the event
                                // counts as flagged when the first byte is 1.
                                buffer = trackEvent.CustomData.GetBytes(D);
                                bool flagged = (buffer != null) && (buffer[0] == 1);
                                // In video mode only events on tracks that are not audio qualify;
                                // otherwise only events that are not video. Example: scanning all
                                // tracks in audio mode skips every video event.
                                if ((!trackEvent.IsVideo() || videoMode) && (!track.IsAudio() || !videoMode))
                                {
                                    // Each take of a qualifying event is a candidate row, so an
                                    // event with three takes can give three rows.
                                    foreach (Sony.Vegas.Take take in trackEvent.Takes)
                                    {
                                        try
                                        {
                                            // continue moves on to the event's next take, leaving
                                            // this one out of the table.
                                            if (!F && !take.IsActive)
                                            {
                                                filteredOut = true;
                                                continue;
                                            }
                                            // NameSearchMode.B requires a whole-name match ignoring case, NameSearchMode.C
                                            // a substring or wildcard match, and NameSearchMode.D a user
                                            // regex. A take that fails is skipped and marks the
                                            // result as partly filtered.
                                            if ((searchMode == NameSearchMode.B) && !B(take.Name, searchPattern, true))
                                            {
                                                filteredOut = true;
                                                continue;
                                            }
                                            if ((searchMode == NameSearchMode.C) && !B(take.Name, searchPattern))
                                            {
                                                filteredOut = true;
                                                continue;
                                            }
                                            if (searchMode == NameSearchMode.D)
                                            {
                                                try
                                                {
                                                    // The pattern is compiled again for every take. An
                                                    // invalid pattern shows an error box and returns
                                                    // null, discarding the rows built so far.
                                                    Regex regex = new Regex(searchPattern, RegexOptions.IgnoreCase);
                                                    if (!regex.IsMatch(take.Name))
                                                    {
                                                        filteredOut = true;
                                                        continue;
                                                    }
                                                }
                                                catch
                                                {
                                                    MessageBox.Show(IH.A(138537) + searchPattern + IH.A(138600), IH.A(138671), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                    return null;
                                                }
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            // Each catch that breaks here and below reports on the
                                            // status label where it has one, logs, and abandons
                                            // the rest of this event's takes. The scan then goes
                                            // on with the next event.
                                            statusLabel.Text = IH.A(138744) + trackEvent.Name + IH.A(27116) + take.Name + IH.A(133413) + exception.Message;
                                            A(exception, IH.A(138744) + trackEvent.Name + IH.A(27116) + take.Name, exception.Message, "");
                                            break;
                                        }
                                        string effectNames = "";
                                        try
                                        {
                                            if (showEffects)
                                            {
                                                // For video events, the take's media effects are
                                                // listed when there are any, and the event's own
                                                // effects only when the media has none. Fades
                                                // follow, with the suffixes IH.A(138845) and
                                                // IH.A(138856).
                                                if (trackEvent.IsVideo())
                                                {
                                                    Sony.Vegas.VideoEvent videoEvent = (Sony.Vegas.VideoEvent)trackEvent;
                                                    bool hasEffect = false;
                                                    if (take.Media.Effects.Count > 0)
                                                    {
                                                        foreach (Sony.Vegas.Effect mediaEffect in take.Media.Effects)
                                                        {
                                                            try
                                                            {
                                                                if (hasEffect)
                                                                {
                                                                    effectNames = effectNames + IH.A(27116);
                                                                }
                                                                effectNames = effectNames + mediaEffect.PlugIn.Name;
                                                                hasEffect = true;
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        foreach (Sony.Vegas.Effect eventEffect in videoEvent.Effects)
                                                        {
                                                            try
                                                            {
                                                                if (hasEffect)
                                                                {
                                                                    effectNames = effectNames + IH.A(27116);
                                                                }
                                                                effectNames = effectNames + eventEffect.PlugIn.Name;
                                                                hasEffect = true;
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }
                                                    if (trackEvent.FadeIn.Transition != null)
                                                    {
                                                        try
                                                        {
                                                            if (hasEffect)
                                                            {
                                                                effectNames = effectNames + IH.A(27116);
                                                            }
                                                            effectNames = effectNames + trackEvent.FadeIn.Transition.PlugIn.Name + IH.A(138845);
                                                            hasEffect = true;
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                    if (trackEvent.FadeOut.Transition != null)
                                                    {
                                                        try
                                                        {
                                                            if (hasEffect)
                                                            {
                                                                effectNames = effectNames + IH.A(27116);
                                                            }
                                                            effectNames = effectNames + trackEvent.FadeOut.Transition.PlugIn.Name + IH.A(138856);
                                                            hasEffect = true;
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                    // The size of this take's video stream feeds the
                                                    // size column and the size filters. For audio
                                                    // events, size keeps the value from an earlier take.
                                                    size = A(videoEvent, take.Index);
                                                }
                                                // Audio rows list the audio track's effects, not the
                                                // event's, so every take on that track shows the
                                                // same list.
                                                if (track.IsAudio())
                                                {
                                                    Sony.Vegas.AudioTrack audioTrack = track as Sony.Vegas.AudioTrack;
                                                    if (audioTrack != null)
                                                    {
                                                        bool hasTrackEffect = false;
                                                        foreach (Sony.Vegas.Effect trackEffect in audioTrack.Effects)
                                                        {
                                                            if (hasTrackEffect)
                                                            {
                                                                effectNames = effectNames + IH.A(27116);
                                                            }
                                                            effectNames = effectNames + trackEffect.PlugIn.Name;
                                                            hasTrackEffect = true;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (trackEvent.IsVideo())
                                            {
                                                // With effects hidden, the size is still needed for
                                                // video rows, so it is read here.
                                                Sony.Vegas.VideoEvent sizedEvent = (Sony.Vegas.VideoEvent)trackEvent;
                                                size = A(sizedEvent, take.Index);
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            statusLabel.Text = IH.A(138867) + trackEvent.Name + IH.A(27116) + take.Name + IH.A(133413) + exception.Message;
                                            A(exception, IH.A(138867) + trackEvent.Name + IH.A(27116) + take.Name, exception.Message, "");
                                            break;
                                        }
                                        try
                                        {
                                            column = 0;
                                            // Track numbers are shown one-based, while event
                                            // indexes are shown as they are.
                                            values[column++] = track.Index + 1;
                                            values[column++] = trackEvent.Index;
                                            // The third column holds the take and its event as
                                            // objects, typed as EventTakePair, rather than as
                                            // text.
                                            values[column++] = new EventTakePair(take, trackEvent);
                                            values[column++] = trackEvent.Start.ToPositionString();
                                            values[column++] = trackEvent.Length.ToPositionString();
                                            // The selected, locked and flagged columns hold
                                            // IH.A(106502) when true and empty text otherwise.
                                            values[column++] = trackEvent.Selected ? IH.A(106502) : "";
                                            values[column++] = trackEvent.Locked ? IH.A(106502) : "";
                                            values[column++] = flagged ? IH.A(106502) : "";
                                            values[column++] = take.Name.Trim();
                                            // Nine values have been written at this point, so any
                                            // becomes 9, the index of the next column.
                                            any = column;
                                            // Audio rows show the event length here. Video rows
                                            // show width and height, each formatted with
                                            // IH.A(138970) and joined by IH.A(138987).
                                            values[column++] = track.IsAudio() ? trackEvent.Length.ToPositionString() : (string.Format(IH.A(138970), size.Width) + IH.A(138987) + string.Format(IH.A(138970), size.Height));
                                            values[column++] = effectNames;
                                            values[column++] = showMediaPath ? take.MediaPath.Trim() : "";
                                        }
                                        catch (Exception exception)
                                        {
                                            statusLabel.Text = IH.A(138994) + trackEvent.Name + IH.A(27116) + take.Name + IH.A(133413) + exception.Message;
                                            A(exception, IH.A(138994) + trackEvent.Name + IH.A(27116) + take.Name, exception.Message, "");
                                            break;
                                        }
                                        try
                                        {
                                            if (showTags)
                                            {
                                                if (MediaTagList.ail)
                                                {
                                                    try
                                                    {
                                                        Sony.Vegas.Media media = take.Media;
                                                        if (media != null)
                                                        {
                                                            StoredMediaTags storedTags = media.CustomData.GetObject(anm) as StoredMediaTags;
                                                            if ((storedTags != null) && (storedTags.Tags.Count > 0))
                                                            {
                                                                // Tags come from the media's stored tag object when
                                                                // MediaTagList.ail is set, and otherwise from the tag store
                                                                // keyed by event and take.
                                                                values[column++] = string.Join(IH.A(27116), storedTags.Tags.ToArray());
                                                            }
                                                            else
                                                            {
                                                                values[column++] = "";
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    // tagStore.A is called with false as its third
                                                    // argument. The result stays in mediaTag, which the
                                                    // tag filter reuses instead of asking again.
                                                    mediaTag = tagStore.A(trackEvent, take, false);
                                                    if ((mediaTag != null) && (mediaTag.Tags.Count > 0))
                                                    {
                                                        values[column++] = string.Join(IH.A(27116), mediaTag.Tags.ToArray());
                                                    }
                                                    else
                                                    {
                                                        values[column++] = "";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // mediaTag is cleared when tags are hidden, so the
                                                // tag filter fetches it from the store itself.
                                                values[column++] = "";
                                                mediaTag = null;
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            A(exception, IH.A(139097) + trackEvent.Name + IH.A(27116) + take.Name, exception.Message, "");
                                            break;
                                        }
                                        if (showNotes)
                                        {
                                            try
                                            {
                                                // Notes belong to the event, so only the take with
                                                // index 0 shows one and later takes get empty text.
                                                // note is refreshed only for index 0, so for other
                                                // takes it keeps the value last read.
                                                if (take.Index > 0)
                                                {
                                                    values[column++] = "";
                                                }
                                                else
                                                {
                                                    // The note is stored under anl. A missing entry, or
                                                    // one that is not a string, reads as empty text.
                                                    note = trackEvent.CustomData.GetObject(anl) as string;
                                                    if (string.IsNullOrEmpty(note))
                                                    {
                                                        note = "";
                                                    }
                                                    values[column++] = note;
                                                }
                                            }
                                            catch (Exception exception)
                                            {
                                                A(exception, IH.A(139206) + trackEvent.Name + IH.A(133413) + exception.Message, "", "");
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            values[column++] = "";
                                            note = "";
                                        }
                                        try
                                        {
                                            // Most cases either add the row or set filteredOut.
                                            // Cases C and D add nothing during the scan, and cases
                                            // G to P add nothing for events that are not video.
                                            switch (filter)
                                            {
                                                // Only events with more than one take are listed,
                                                // and each of their takes becomes a row.
                                                case EventFilterItem.EventFilterKind.S:
                                                    if (trackEvent.Takes.Count == 1)
                                                    {
                                                        filteredOut = true;
                                                    }
                                                    else
                                                    {
                                                        table.Rows.Add(values);
                                                    }
                                                    break;

                                                // Video events with an unreadable 0 by 0 size are
                                                // always listed. A take whose media key contains
                                                // IH.A(13257) and whose name equals its media path
                                                // is dropped. Otherwise the take is dropped when
                                                // aoc.A returns true (with E set) or when its name
                                                // equals the media file's base name ignoring case
                                                // (with E clear), and listed in all other cases.
                                                case EventFilterItem.EventFilterKind.R:
                                                    if (trackEvent.IsVideo() && ((size.Width == 0) && (size.Height == 0)))
                                                    {
                                                        table.Rows.Add(values);
                                                        break;
                                                    }
                                                    if (take.Media.KeyString.Contains(IH.A(13257)) && (take.Name == take.MediaPath))
                                                    {
                                                        filteredOut = true;
                                                        break;
                                                    }
                                                    if (E)
                                                    {
                                                        if (aoc.A(track.Index, trackEvent.Index, take))
                                                        {
                                                            filteredOut = true;
                                                            break;
                                                        }
                                                    }
                                                    else if (take.Name.Equals(Path.GetFileNameWithoutExtension(take.MediaPath), StringComparison.CurrentCultureIgnoreCase))
                                                    {
                                                        filteredOut = true;
                                                        break;
                                                    }
                                                    table.Rows.Add(values);
                                                    break;

                                                // Lists takes whose media path does not exist on
                                                // disk. Media whose key contains IH.A(13257) are
                                                // left out before the file test.
                                                case EventFilterItem.EventFilterKind.E:
                                                    if (take.Media.KeyString.Contains(IH.A(13257)))
                                                    {
                                                        filteredOut = true;
                                                    }
                                                    else if (!File.Exists(take.MediaPath))
                                                    {
                                                        table.Rows.Add(values);
                                                    }
                                                    else
                                                    {
                                                        filteredOut = true;
                                                    }
                                                    break;

                                                // Lists only takes whose media key contains
                                                // IH.A(13257).
                                                case EventFilterItem.EventFilterKind.F:
                                                    if (take.Media.KeyString.Contains(IH.A(13257)))
                                                    {
                                                        table.Rows.Add(values);
                                                    }
                                                    else
                                                    {
                                                        filteredOut = true;
                                                    }
                                                    break;

                                                case EventFilterItem.EventFilterKind.C:
                                                    // Filter C adds no rows here. The first take of each
                                                    // name is remembered in originals, and later ones are
                                                    // collected as duplicates and added in the pass
                                                    // after the scan.
                                                    if (originals.A(take.Name))
                                                    {
                                                        filteredOut = true;
                                                        duplicates.Add(new DuplicateTakeEntry(track.Index, trackEvent.Index, take.Index, take.Name, take.MediaPath));
                                                    }
                                                    else
                                                    {
                                                        originals.Add(new DuplicateTakeEntry(track.Index, trackEvent.Index, take.Index, take.Name, take.MediaPath));
                                                    }
                                                    break;

                                                // Mirrors filter C, but passes the lower-cased media
                                                // path to originals.B instead of the take name, so
                                                // paths differing only in letter case share a key.
                                                case EventFilterItem.EventFilterKind.D:
                                                    if (originals.B(take.MediaPath.ToLower()))
                                                    {
                                                        filteredOut = true;
                                                        duplicates.Add(new DuplicateTakeEntry(track.Index, trackEvent.Index, take.Index, take.Name, take.MediaPath));
                                                    }
                                                    else
                                                    {
                                                        originals.Add(new DuplicateTakeEntry(track.Index, trackEvent.Index, take.Index, take.Name, take.MediaPath));
                                                    }
                                                    break;

                                                // These cases only consider video events. For G to L
                                                // the size flags from EventFilterItem.GetSizeFlags
                                                // must include the chosen flag, and P needs filter
                                                // text. A failing check uses continue, which moves
                                                // on to the next take rather than leaving the
                                                // switch. Events that are not video are neither
                                                // added nor marked as filtered.
                                                case EventFilterItem.EventFilterKind.G:
                                                case EventFilterItem.EventFilterKind.H:
                                                case EventFilterItem.EventFilterKind.I:
                                                case EventFilterItem.EventFilterKind.J:
                                                case EventFilterItem.EventFilterKind.K:
                                                case EventFilterItem.EventFilterKind.L:
                                                case EventFilterItem.EventFilterKind.P:
                                                    if (trackEvent.IsVideo())
                                                    {
                                                        switch (filter)
                                                        {
                                                            case EventFilterItem.EventFilterKind.G:
                                                                // Each case tests one flag bit. The cast to
                                                                // VideoEvent follows the IsVideo check above.
                                                                if ((EventFilterItem.GetSizeFlags((Sony.Vegas.VideoEvent)trackEvent) & EventFilterItem.SizeFlags.Wide) == 0)
                                                                {
                                                                    filteredOut = true;
                                                                    continue;
                                                                }
                                                                break;

                                                            case EventFilterItem.EventFilterKind.H:
                                                                if ((EventFilterItem.GetSizeFlags((Sony.Vegas.VideoEvent)trackEvent) & EventFilterItem.SizeFlags.Tall) == 0)
                                                                {
                                                                    filteredOut = true;
                                                                    continue;
                                                                }
                                                                break;

                                                            case EventFilterItem.EventFilterKind.I:
                                                                if ((EventFilterItem.GetSizeFlags((Sony.Vegas.VideoEvent)trackEvent) & EventFilterItem.SizeFlags.Square) == 0)
                                                                {
                                                                    filteredOut = true;
                                                                    continue;
                                                                }
                                                                break;

                                                            case EventFilterItem.EventFilterKind.J:
                                                                if ((EventFilterItem.GetSizeFlags((Sony.Vegas.VideoEvent)trackEvent) & EventFilterItem.SizeFlags.Smaller) == 0)
                                                                {
                                                                    filteredOut = true;
                                                                    continue;
                                                                }
                                                                break;

                                                            case EventFilterItem.EventFilterKind.K:
                                                                if ((EventFilterItem.GetSizeFlags((Sony.Vegas.VideoEvent)trackEvent) & EventFilterItem.SizeFlags.Mixed) == 0)
                                                                {
                                                                    filteredOut = true;
                                                                    continue;
                                                                }
                                                                break;

                                                            case EventFilterItem.EventFilterKind.L:
                                                                if ((EventFilterItem.GetSizeFlags((Sony.Vegas.VideoEvent)trackEvent) & EventFilterItem.SizeFlags.Larger) == 0)
                                                                {
                                                                    filteredOut = true;
                                                                    continue;
                                                                }
                                                                break;

                                                            case EventFilterItem.EventFilterKind.P:
                                                                if (!hasFilterText)
                                                                {
                                                                    filteredOut = true;
                                                                    continue;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    // After the flag check, filter text narrows the rows
                                                    // further. Without filter text, every video event
                                                    // that passed the check is listed.
                                                    if (trackEvent.IsVideo())
                                                    {
                                                        if (hasFilterText)
                                                        {
                                                            try
                                                            {
                                                                // Each placeholder name is replaced by a number: the
                                                                // EventFilterItem constants, then this take's width and height.
                                                                // The resulting text is handed to the XPath
                                                                // evaluator. Example: a filter comparing width to
                                                                // 1920, for a 1280-wide take, becomes a comparison
                                                                // of 1280 with 1920.
                                                                string expression = filterText;
                                                                expression = expression.Replace(IH.A(139325), EventFilterItem.ProjectWidth.ToString());
                                                                expression = expression.Replace(IH.A(139344), EventFilterItem.ProjectHeight.ToString());
                                                                expression = expression.Replace(IH.A(139365), EventFilterItem.ProjectPixelAspectRatio.ToString());
                                                                expression = expression.Replace(IH.A(139388), EventFilterItem.ProjectAspectRatio.ToString());
                                                                expression = expression.Replace(IH.A(139409), size.Width.ToString());
                                                                expression = expression.Replace(IH.A(139420), size.Height.ToString());
                                                                // The evaluator's double is converted with
                                                                // Convert.ToBoolean, so any non-zero result keeps
                                                                // the row. An expression that throws is swallowed,
                                                                // and the row is left out without setting
                                                                // filteredOut.
                                                                if (Convert.ToBoolean(A(expression)))
                                                                {
                                                                    table.Rows.Add(values);
                                                                }
                                                                else
                                                                {
                                                                    filteredOut = true;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                        else
                                                        {
                                                            table.Rows.Add(values);
                                                        }
                                                    }
                                                    break;

                                                // Matches the note against filterText with the
                                                // wildcard matcher, ignoring case. With notes
                                                // hidden, note is empty and every take is filtered
                                                // out.
                                                case EventFilterItem.EventFilterKind.T:
                                                    try
                                                    {
                                                        string noteFilter = filterText;
                                                        if (!string.IsNullOrEmpty(note) && B(note, noteFilter, true))
                                                        {
                                                            table.Rows.Add(values);
                                                        }
                                                        else
                                                        {
                                                            filteredOut = true;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    break;

                                                case EventFilterItem.EventFilterKind.Q:
                                                    try
                                                    {
                                                        // The filter text is split on commas with empty
                                                        // pieces dropped. Pieces keep their spaces until the
                                                        // comparisons trim them. This case never sets
                                                        // filteredOut.
                                                        string tagText = filterText;
                                                        char[] separator = new char[] { ',' };
                                                        List<string> tagFilters = new List<string>(tagText.Split(separator, StringSplitOptions.RemoveEmptyEntries));
                                                        if (MediaTagList.ail)
                                                        {
                                                            try
                                                            {
                                                                Sony.Vegas.Media media = take.Media;
                                                                if (media != null)
                                                                {
                                                                    StoredMediaTags storedTags = media.CustomData.GetObject(anm) as StoredMediaTags;
                                                                    if (storedTags != null)
                                                                    {
                                                                        // A media item whose tag list is empty is listed
                                                                        // only when the filter text is empty.
                                                                        if ((storedTags.Tags.Count == 0) && (tagText.Length == 0))
                                                                        {
                                                                            table.Rows.Add(values);
                                                                            continue;
                                                                        }
                                                                        // When filters are present but there are no stored
                                                                        // tags, or tags are present but there are no
                                                                        // filters, nothing is added.
                                                                        if ((tagFilters != null) && (storedTags.Tags.Count > 0) && (tagFilters.Count > 0))
                                                                        {
                                                                            int matched = 0;
                                                                            int remaining = tagFilters.Count;
                                                                            int tagCount = storedTags.Tags.Count;
                                                                            foreach (string tagFilter in tagFilters)
                                                                            {
                                                                                TagFilterKind mode = A(tagFilter, storedTags);
                                                                                // TagFilterKind.B means a marked filter hit none of the stored
                                                                                // tags. It drops out of both the filter count and
                                                                                // the tag count, so it neither blocks nor satisfies
                                                                                // the match.
                                                                                if (mode == TagFilterKind.B)
                                                                                {
                                                                                    remaining--;
                                                                                    tagCount--;
                                                                                }
                                                                                else if (mode != TagFilterKind.C)
                                                                                {
                                                                                    // TagFilterKind.D ends the filter loop at once. The row
                                                                                    // survives only if every earlier counted filter
                                                                                    // matched and that count equals the tag count left
                                                                                    // after TagFilterKind.B removals. Otherwise matched is reset to
                                                                                    // 0, which rejects the row.
                                                                                    if (mode == TagFilterKind.D)
                                                                                    {
                                                                                        remaining--;
                                                                                        // Example: filters x and y plus a TagFilterKind.D
                                                                                        // filter, on a take tagged x and y. The filters x
                                                                                        // and y raise matched to 2, the D filter lowers
                                                                                        // remaining from 3 to 2, and tagCount is 2, so all
                                                                                        // three agree and the row is kept. A third tag z
                                                                                        // would make tagCount 3 and reject the row.
                                                                                        if ((remaining == matched) && (matched == tagCount))
                                                                                        {
                                                                                            remaining = 1;
                                                                                            matched = 1;
                                                                                            break;
                                                                                        }
                                                                                        matched = 0;
                                                                                        break;
                                                                                    }
                                                                                    // Only a plain filter (TagFilterKind.A) counts here. It counts
                                                                                    // once, on the first stored tag it matches, so
                                                                                    // matched can never exceed the number of plain
                                                                                    // filters.
                                                                                    foreach (string tag in storedTags.Tags)
                                                                                    {
                                                                                        if ((mode == TagFilterKind.A) && B(tag.Trim(), tagFilter.Trim(), true))
                                                                                        {
                                                                                            matched++;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            // A row is kept only when at least one filter still
                                                                            // counts, at least one plain filter matched, and
                                                                            // every counted filter matched. Example: three
                                                                            // filters, one returns TagFilterKind.B, so two still count; if
                                                                            // both of those match a tag, remaining = 2 and
                                                                            // matched = 2, and the row is added. A filter that
                                                                            // returns TagFilterKind.C never lowers remaining, so a marked
                                                                            // filter that hits a stored tag always rejects the
                                                                            // row.
                                                                            if ((remaining == 0) || (matched == 0) || (remaining != matched))
                                                                            {
                                                                                continue;
                                                                            }
                                                                            table.Rows.Add(values);
                                                                        }
                                                                    }
                                                                    // Media with no tag object at all are listed only
                                                                    // when the filter text is empty.
                                                                    if ((storedTags == null) && (tagText.Length == 0))
                                                                    {
                                                                        table.Rows.Add(values);
                                                                        continue;
                                                                    }
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // mediaTag may already hold the value read for the
                                                            // tag column, and it is fetched here only when that
                                                            // step left it null.
                                                            if (mediaTag == null)
                                                            {
                                                                mediaTag = tagStore.A(trackEvent, take, false);
                                                            }
                                                            // An empty filter text lists only takes that have no
                                                            // tags in the store.
                                                            if (tagText.Length == 0)
                                                            {
                                                                if ((mediaTag == null) || (mediaTag.Tags.Count == 0))
                                                                {
                                                                    table.Rows.Add(values);
                                                                }
                                                                continue;
                                                            }
                                                            if (mediaTag != null)
                                                            {
                                                                // The store's tag list is wrapped in a
                                                                // StoredMediaTags and run through the same
                                                                // classification and counting as the media branch
                                                                // above.
                                                                StoredMediaTags eventTags = new StoredMediaTags(mediaTag.Tags);
                                                                if ((tagFilters != null) && (eventTags != null) && (eventTags.Count > 0) && (tagFilters.Count > 0))
                                                                {
                                                                    int matched = 0;
                                                                    int remaining = tagFilters.Count;
                                                                    int tagCount = eventTags.Count;
                                                                    foreach (string tagFilter in tagFilters)
                                                                    {
                                                                        TagFilterKind mode = A(tagFilter, eventTags);
                                                                        if (mode == TagFilterKind.B)
                                                                        {
                                                                            remaining--;
                                                                            tagCount--;
                                                                        }
                                                                        else if (mode != TagFilterKind.C)
                                                                        {
                                                                            if (mode == TagFilterKind.D)
                                                                            {
                                                                                remaining--;
                                                                                if ((remaining == matched) && (matched == tagCount))
                                                                                {
                                                                                    remaining = 1;
                                                                                    matched = 1;
                                                                                    break;
                                                                                }
                                                                                matched = 0;
                                                                                break;
                                                                            }
                                                                            foreach (string tag in eventTags.Tags)
                                                                            {
                                                                                if ((mode == TagFilterKind.A) && B(tag.Trim(), tagFilter.Trim(), true))
                                                                                {
                                                                                    matched++;
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    if ((remaining == 0) || (matched == 0) || (remaining != matched))
                                                                    {
                                                                        continue;
                                                                    }
                                                                    table.Rows.Add(values);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    break;

                                                // Compares the whole effect-list text with
                                                // filterText through the wildcard matcher, ignoring
                                                // case. With effects hidden the list is empty, and
                                                // no take passes.
                                                case EventFilterItem.EventFilterKind.O:
                                                    if (B(effectNames.Trim(), filterText.Trim(), true))
                                                    {
                                                        table.Rows.Add(values);
                                                    }
                                                    else
                                                    {
                                                        filteredOut = true;
                                                    }
                                                    break;

                                                // Filter M lists takes of locked events, and filter
                                                // N below lists takes of selected events.
                                                case EventFilterItem.EventFilterKind.M:
                                                    if (!trackEvent.Locked)
                                                    {
                                                        filteredOut = true;
                                                    }
                                                    else
                                                    {
                                                        table.Rows.Add(values);
                                                    }
                                                    break;

                                                case EventFilterItem.EventFilterKind.N:
                                                    if (!trackEvent.Selected)
                                                    {
                                                        filteredOut = true;
                                                    }
                                                    else
                                                    {
                                                        table.Rows.Add(values);
                                                    }
                                                    break;

                                                // Any other filter value lists every take that
                                                // passed the search.
                                                default:
                                                    table.Rows.Add(values);
                                                    break;
                                            }
                                        }
                                        catch (Exception exception)
                                        {
                                            statusLabel.Text = IH.A(139433) + trackEvent.Name + IH.A(27116) + take.Name + IH.A(133413) + exception.Message;
                                            A(exception, IH.A(139433) + trackEvent.Name + IH.A(27116) + take.Name, exception.Message, "");
                                            break;
                                        }
                                    }
                                    // Progress advances once per event, not per take. After
                                    // progressStep events, ans.A(null) is called and the counter
                                    // restarts.
                                    if (anx)
                                    {
                                        progressCounter++;
                                        if (progressCounter >= progressStep)
                                        {
                                            ans.A((int?)null);
                                            progressCounter = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    string trackName = "";
                    string eventName = "";
                    string takeName = "";
                    try
                    {
                        // The duplicate filters add their rows only now. Each first occurrence is
                        // written once, just before its first duplicate, and then the duplicate
                        // itself is written.
                        if ((filter == EventFilterItem.EventFilterKind.C) || (filter == EventFilterItem.EventFilterKind.D))
                        {
                            foreach (DuplicateTakeEntry duplicate in duplicates)
                            {
                                // Entries hold track, event and take indexes, so the objects are
                                // looked up again in the project by index.
                                Sony.Vegas.Track duplicateTrack = ano.Project.Tracks[duplicate.TrackNum];
                                Sony.Vegas.TrackEvent duplicateEvent = duplicateTrack.Events[duplicate.EventNum];
                                Sony.Vegas.Take duplicateTake = duplicateEvent.Takes[duplicate.TakeNum];
                                trackName = duplicateTrack.Name;
                                eventName = duplicateEvent.Name;
                                takeName = duplicateTake.Name;
                                buffer = duplicateEvent.CustomData.GetBytes(D);
                                bool duplicateFlagged = (buffer != null) && (buffer[0] == 1);
                                // The search mode is applied again here with the scan's own tests:
                                // NameSearchMode.B compares whole names ignoring case, NameSearchMode.C a
                                // substring or wildcard match, so a duplicate the scan kept stays.
                                if ((searchMode == NameSearchMode.B) && !B(duplicateTake.Name, searchPattern, true))
                                {
                                    filteredOut = true;
                                    continue;
                                }
                                if ((searchMode == NameSearchMode.C) && !B(duplicateTake.Name, searchPattern))
                                {
                                    filteredOut = true;
                                    continue;
                                }
                                string duplicateEffects = "";
                                // Effects here come only from the event's own chain and its fades,
                                // not from the media effects that the scan would list.
                                if (showEffects && duplicateEvent.IsVideo())
                                {
                                    Sony.Vegas.VideoEvent duplicateVideoEvent = (Sony.Vegas.VideoEvent)duplicateEvent;
                                    bool hasEffect = false;
                                    foreach (Sony.Vegas.Effect eventEffect in duplicateVideoEvent.Effects)
                                    {
                                        if (hasEffect)
                                        {
                                            duplicateEffects = duplicateEffects + IH.A(27116);
                                        }
                                        duplicateEffects = duplicateEffects + eventEffect.PlugIn.Name;
                                        hasEffect = true;
                                    }
                                    if (duplicateEvent.FadeIn.Transition != null)
                                    {
                                        if (hasEffect)
                                        {
                                            duplicateEffects = duplicateEffects + IH.A(27116);
                                        }
                                        duplicateEffects = duplicateEffects + duplicateEvent.FadeIn.Transition.PlugIn.Name + IH.A(138845);
                                        hasEffect = true;
                                    }
                                    if (duplicateEvent.FadeOut.Transition != null)
                                    {
                                        if (hasEffect)
                                        {
                                            duplicateEffects = duplicateEffects + IH.A(27116);
                                        }
                                        duplicateEffects = duplicateEffects + duplicateEvent.FadeOut.Transition.PlugIn.Name + IH.A(138856);
                                        hasEffect = true;
                                    }
                                }
                                // The original is looked up by name for C and by lower-cased path for D.
                                string originalKey = (filter == EventFilterItem.EventFilterKind.C) ? duplicateTake.Name : duplicateTake.MediaPath.ToLower();
                                // Used marks a first occurrence as written, so later duplicates of
                                // it add only their own row.
                                if (!originals[originalKey].Used)
                                {
                                    Sony.Vegas.Track originalTrack = ano.Project.Tracks[originals[originalKey].TrackNum];
                                    Sony.Vegas.TrackEvent originalEvent = originalTrack.Events[originals[originalKey].EventNum];
                                    Sony.Vegas.Take originalTake = originalEvent.Takes[originals[originalKey].TakeNum];
                                    originals[originalKey].Used = true;
                                    buffer = originalEvent.CustomData.GetBytes(D);
                                    // For audio events the as cast yields null. The size helper
                                    // then returns 0 by 0, which the audio branch of the size
                                    // column does not use.
                                    size = A(originalEvent as Sony.Vegas.VideoEvent, originalTake.Index);
                                    column = 0;
                                    values[column++] = originalTrack.Index + 1;
                                    values[column++] = originalEvent.Index;
                                    values[column++] = new EventTakePair(originalTake, originalEvent);
                                    values[column++] = originalEvent.Start.ToPositionString();
                                    values[column++] = originalEvent.Length.ToPositionString();
                                    values[column++] = originalEvent.Selected ? IH.A(106502) : "";
                                    values[column++] = originalEvent.Locked ? IH.A(106502) : "";
                                    values[column++] = ((buffer != null) && (buffer[0] == 1)) ? IH.A(106502) : "";
                                    values[column++] = originalTake.Name;
                                    values[column++] = originalTrack.IsAudio() ? originalEvent.Length.ToPositionString() : (string.Format(IH.A(138970), size.Width) + IH.A(138987) + string.Format(IH.A(138970), size.Height));
                                    values[column++] = duplicateEffects;
                                    values[column++] = showMediaPath ? originalTake.MediaPath : "";
                                    mediaTag = showTags ? tagStore.A(originalEvent, originalTake, false) : null;
                                    // In this pass, tags always come from tagStore and are joined
                                    // with IH.A(15494).
                                    values[column++] = (mediaTag != null) ? string.Join(IH.A(15494), mediaTag.Tags.ToArray()) : "";
                                    // Notes again appear only on the take with index 0, and a
                                    // missing note becomes empty text through ??.
                                    values[column++] = (showNotes && (originalTake.Index == 0)) ? ((originalEvent.CustomData.GetObject(anl) as string) ?? "") : "";
                                    table.Rows.Add(values);
                                }
                                size = A(duplicateEvent as Sony.Vegas.VideoEvent, duplicateTake.Index);
                                column = 0;
                                values[column++] = duplicateTrack.Index + 1;
                                values[column++] = duplicateEvent.Index;
                                values[column++] = new EventTakePair(duplicateTake, duplicateEvent);
                                values[column++] = duplicateEvent.Start.ToPositionString();
                                values[column++] = duplicateEvent.Length.ToPositionString();
                                values[column++] = duplicateEvent.Selected ? IH.A(106502) : "";
                                values[column++] = duplicateEvent.Locked ? IH.A(106502) : "";
                                values[column++] = duplicateFlagged ? IH.A(106502) : "";
                                values[column++] = duplicateTake.Name;
                                values[column++] = duplicateTrack.IsAudio() ? duplicateEvent.Length.ToPositionString() : (string.Format(IH.A(138970), size.Width) + IH.A(138987) + string.Format(IH.A(138970), size.Height));
                                values[column++] = duplicateEffects;
                                values[column++] = showMediaPath ? duplicateTake.MediaPath : "";
                                mediaTag = showTags ? tagStore.A(duplicateEvent, duplicateTake, false) : null;
                                values[column++] = (mediaTag != null) ? string.Join(IH.A(15494), mediaTag.Tags.ToArray()) : "";
                                values[column++] = (showNotes && (duplicateTake.Index == 0)) ? ((duplicateEvent.CustomData.GetObject(anl) as string) ?? "") : "";
                                table.Rows.Add(values);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // An error in the duplicate pass keeps the rows added so far. The log
                        // entry names the track, event and take that were being written.
                        statusLabel.Text = IH.A(139548) + exception.Message;
                        A(exception, IH.A(139641) + trackName + IH.A(139744) + eventName + IH.A(139759) + takeName, exception.Message, "");
                    }
                }
                catch (Exception exception)
                {
                    statusLabel.Text = IH.A(7810) + exception.Message;
                    A(exception, IH.A(139774), exception.Message, "");
                }
            }
            finally
            {
                // Progress is closed in finally, so ans.B runs even after an exception. It is
                // skipped when anx was cleared for a small scan.
                if (anx)
                {
                    ans.B();
                }
            }
            // The table is returned even when an error stopped the scan early, so it may be
            // partial.
            return table;
        }

        /// <summary>
        /// Comparison for List.Sort over plug-in entries. List.Sort is unstable, so entries with
        /// equal names keep no guaranteed order.
        /// </summary>
        private static int ComparePluginEntries(PluginEntry first, PluginEntry second)
        {
            return first.Name.CompareTo(second.Name);
        }

        /// <summary>
        /// One line of the plug-in report: the display name and the color it is written in. Text
        /// returns the same value as Name.
        /// </summary>
        private sealed class PluginEntry
        {
            public string Name = "";
            public Color Color = Color.Black;

            public PluginEntry(string name, Color color)
            {
                this.Name = name;
                this.Color = color;
            }

            public string Text
            {
                get
                {
                    return this.Name;
                }
            }
        }

        /// <summary>
        /// Feeds address and attachment lists into a MapiMailSender and then passes it the first
        /// two arguments. Dispose does nothing, and the third argument of A is not read.
        /// </summary>
        public sealed class ReportMailer : IDisposable
        {
            public ReportMailer()
            {
            }

            /// <summary>
            /// Each non-blank argument is split on ';' (attachments also on IH.A(22575)) and every
            /// piece is passed to MapiMailSender, including empty pieces between doubled separators. first and
            /// second are handed over last.
            /// </summary>
            public void A(string first, string second, string third, string includes, string excludes, string extras = "")
            {
                MapiMailSender sender = new MapiMailSender();
                // Trim is used only to test for blank input, and the untrimmed text is split.
                // Pieces therefore keep their surrounding spaces, so "a; b" passes "a" and " b".
                if (includes.Trim().Length > 0)
                {
                    string includeText = includes;
                    char[] separator = new char[] { ';' };
                    foreach (string includeItem in includeText.Split(separator))
                    {
                        sender.A(includeItem);
                    }
                }
                if (excludes.Trim().Length > 0)
                {
                    string excludeText = excludes;
                    char[] excludeSeparator = new char[] { ';' };
                    foreach (string excludeItem in excludeText.Split(excludeSeparator))
                    {
                        sender.B(excludeItem);
                    }
                }
                if (extras.Trim().Length > 0)
                {
                    string extraText = extras;
                    // Callers join attachments with IH.A(22575), so that splits them too.
                    string[] extraSeparators = new string[] { ";", IH.A(22575) };
                    foreach (string attachment in extraText.Split(extraSeparators, StringSplitOptions.None))
                    {
                        sender.axf(attachment);
                    }
                }
                sender.A(first, second);
            }

            public void Dispose()
            {
            }
        }

        /// <summary>
        /// Results of the tag filter classifier. In filter Q's counting, only A can count as a
        /// match, B drops out of both counts, D ends the filter loop, and C stays in remaining
        /// without ever raising matched.
        /// </summary>
        public enum TagFilterKind
        {
            A = 0,
            B = 1,
            C = 2,
            D = 3
        }
    }
}
