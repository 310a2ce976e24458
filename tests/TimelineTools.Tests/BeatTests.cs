/*
 * Checks the beat-detection page end to end on a generated project. A 16-bit mono WAV with short
 * clicks at known file seconds is written beside the project and played by audio events on one
 * track. The page is then opened through the shared Pages helpers and reset to its default
 * thresholds before detection runs. The resulting project markers are compared as sorted seconds.
 * Each test builds its own project and closes the page when done, and the preset test reopens the
 * page to show that presets are kept in the stored settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;
using static TimelineTools.Tests.Pages;

namespace TimelineTools.Tests
{
    /// <summary>The beat-detection page (ua): markers at the beats of an audio track's events.</summary>
    public class BeatTests
    {
        // A project with an audio event at 10 s playing a 4 s WAV, silent but for 10 ms clicks at 1, 2 and 3 s.
        static Vegas Project()
        {
            var vegas = TestHost.NewProject();
            // The WAV goes beside the project file, where AddEvent looks for it under the same
            // name.
            string wav = Path.Combine(Path.GetDirectoryName(vegas.Project.FilePath), "clicks.wav");
            // At 8000 samples a second, n = 32000 samples makes the file 4 s long.
            int rate = 8000, n = rate * 4;
            using (var w = new BinaryWriter(File.Create(wav)))
            {
                // RIFF header: the size field is 36 header bytes plus the data bytes, at 2 bytes
                // per 16-bit sample, so 36 + 64000.
                w.Write("RIFF".ToCharArray()); w.Write(36 + n * 2); w.Write("WAVEfmt ".ToCharArray());
                // fmt chunk of 16 bytes: format 1 (PCM), 1 channel, the sample rate, a byte rate
                // of rate * 2 = 16000, a block align of 2 and 16 bits per sample.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(n * 2);
                // A sample is loud only in the first 80 samples (10 ms) of each second, and only
                // from sample 8000 on, so clicks start at 1, 2 and 3 s and there is none at 0.
                // Within a click the sign alternates each sample, e.g. i = 16000 gives +20000 and
                // i = 16001 gives -20000.
                for (int i = 0; i < n; i++) w.Write((short)(i % rate < 80 && i >= rate ? (i % 2 == 0 ? 20000 : -20000) : 0));
            }
            vegas.Project.Tracks.Add(new AudioTrack());
            // With the event at 10 s, the clicks land at 11, 12 and 13 s on the timeline.
            AddEvent(vegas, 10);
            return vegas;
        }

        // An event at start (s) playing the file from offset (s) for length (s).
        static AudioEvent AddEvent(Vegas vegas, double start, double offset = 0, double length = 4)
        {
            var ev = new AudioEvent(Timecode.FromSeconds(start), Timecode.FromSeconds(length), "clicks");
            vegas.Project.Tracks[0].Events.Add(ev);
            // The take's Offset is where playback starts in the file, so a click at file second f
            // plays at start + f - offset, and only if that lies within the event's length.
            ev.AddTake(vegas.Project.MediaPool.AddMedia(Path.Combine(Path.GetDirectoryName(vegas.Project.FilePath), "clicks.wav")).Streams[0]).Offset = Timecode.FromSeconds(offset);
            return ev;
        }

        /// <summary>
        /// Marker positions in seconds, sorted, so the assertions don't depend on the order in
        /// which markers were added.
        /// </summary>
        static double[] Markers(Vegas vegas) => vegas.Project.Markers.Select(m => m.Position.ToMilliseconds() / 1000).OrderBy(s => s).ToArray();

        // The page, thresholds at their defaults (button54) and the options off: the settings may hold others.
        static A.Q Page(Vegas vegas)
        {
            var q = Open(vegas, "ua");
            N<Button>(q, "button54").PerformClick();
            F<RadioButton>(q, "uk").Checked = true;
            F<CheckBox>(q, "vg").Checked = F<CheckBox>(q, "uc").Checked = false;
            return q;
        }

        /// <summary>
        /// The click runs inside a TestHost.AnswerDialogs scope, which is disposed once
        /// PerformClick returns.
        /// </summary>
        static void Detect(A.Q q) { using (TestHost.AnswerDialogs()) N<Button>(q, "button55").PerformClick(); }

        // The second event plays the file from 1 s for 1.5 s: its beats go where they play.
        [Fact]
        public void DetectPlacesAMarkerAtEachBeatOnce_InOneUndo()
        {
            var vegas = Project();
            // Playing file seconds 1 to 2.5 from 20 s on the timeline, this event holds the clicks
            // at file 1 s and 2 s, which play at 20 s and 21 s; the click at 3 s lies past its
            // end.
            AddEvent(vegas, 20, 1, 1.5);
            var q = Page(vegas);
            // The log count is taken just before detection, so the +1 check below covers only this
            // run.
            int undos = UndoBlock.Log.Count;
            Detect(q);
            Assert.Equal(new[] { 11.0, 12, 13, 20, 21 }, Markers(vegas));
            Assert.Equal(undos + 1, UndoBlock.Log.Count);
            // A second run over the same events must not add markers at beats that already carry
            // one, so the count stays at 5.
            Detect(q);
            Assert.Equal(5, vegas.Project.Markers.Count);
            Close(q);
        }

        [Fact]
        public void DetectMarksEventStarts_AndOnlySelectedEvents_WhenAsked()
        {
            var vegas = Project();
            // Only the first event, at 10 s, is selected; the one added at 20 s is not.
            vegas.Project.Tracks[0].Events[0].Selected = true;
            AddEvent(vegas, 20);
            var q = Page(vegas);
            F<CheckBox>(q, "vg").Checked = F<CheckBox>(q, "uc").Checked = true;
            Detect(q);
            // 10.0 is the selected event's start. The unselected event at 20 s adds neither its
            // start nor its beats at 21, 22 and 23 s.
            Assert.Equal(new[] { 10.0, 11, 12, 13 }, Markers(vegas));
            Close(q);
        }

        // Relative mode scans the whole file whatever the boxes hold; absolute mode from the
        // first box to the second (file seconds).
        [Theory]
        [InlineData(false, new[] { 11.0, 12, 13 })]
        [InlineData(true, new[] { 12.0 })]
        public void DetectScansTheRangeOfTheMode(bool absolute, double[] expected)
        {
            var vegas = Project();
            var q = Page(vegas);
            F<RadioButton>(q, absolute ? "uj" : "uk").Checked = true;
            // File seconds 1.5 to 2.5 hold only the click at 2 s, which plays at 12 s. Relative
            // mode ignores these values and finds all three clicks.
            F<TextBox>(q, "ug").Text = "1.5";
            F<TextBox>(q, "uf").Text = "2.5";
            Detect(q);
            Assert.Equal(expected, Markers(vegas));
            Close(q);
        }

        [Fact]
        public void SlidersShowTheirValues_ModesEnableTheRange_BoxesTakeOnlyDigits()
        {
            var q = Page(Project());
            // un shows its slider's default with no change made. After uv is set, uo tracks the
            // new value and the field fr holds the same number as a float.
            Assert.Equal("90 %", F<Label>(q, "un").Text);
            F<TrackBar>(q, "uv").Value = 30;
            Assert.Equal("30 %", F<Label>(q, "uo").Text);
            Assert.Equal(30f, F<float>(q, "fr"));
            var start = F<TextBox>(q, "ug");
            // The start box is disabled because Page leaves uk checked; checking uj enables it.
            Assert.False(start.Enabled);
            F<RadioButton>(q, "uj").Checked = true;
            Assert.True(start.Enabled);
            // A letter key and a digit key are sent straight to the box's OnKeyDown, and only the
            // letter is expected to be suppressed.
            KeyEventArgs letter = new KeyEventArgs(Keys.A), digit = new KeyEventArgs(Keys.D5);
            TestHost.Call(start, "OnKeyDown", letter);
            TestHost.Call(start, "OnKeyDown", digit);
            Assert.True(letter.SuppressKeyPress);
            Assert.False(digit.SuppressKeyPress);
            Close(q);
        }

        // Add (button53) saves the settings; a new panel loads the preset; delete (button52).
        [Fact]
        public void PresetsAreAddedLoadedDeletedAndKeptInTheSettings()
        {
            var vegas = Project();
            var q = Page(vegas);
            // A fresh name on each run keeps this preset apart from any that earlier runs left in
            // the settings.
            string name = "preset " + Guid.NewGuid().ToString("N");
            F<ComboBox>(q, "uy").Text = name;
            // 500 differs from the default of 90 that button54 restores below, so the later load
            // can be seen.
            F<TrackBar>(q, "uu").Value = 500;
            var start = F<TextBox>(q, "ug");
            string given = start.Text;
            start.Text = "";                                     // an emptied start box saves nothing
            N<Button>(q, "button53").PerformClick();
            // The combo holds A.BeatDetectionPreset items, matched here by _Name.
            Assert.DoesNotContain(F<ComboBox>(q, "uy").Items.Cast<A.BeatDetectionPreset>(), p => p._Name == name);
            start.Text = given;
            N<Button>(q, "button53").PerformClick();
            // Resetting after the save leaves the slider at 90 while the saved preset still holds
            // 500.
            N<Button>(q, "button54").PerformClick();
            Assert.Equal(90, F<TrackBar>(q, "uu").Value);
            Close(q);

            // A newly opened page reads the presets back from the settings.
            q = Open(vegas, "ua");
            var presets = F<ComboBox>(q, "uy");
            presets.SelectedItem = presets.Items.Cast<A.BeatDetectionPreset>().Single(p => p._Name == name);
            Assert.Equal(500, F<TrackBar>(q, "uu").Value);
            // The name is put into the combo text before the delete click, whose confirmation is
            // answered Yes.
            presets.Text = name;
            using (TestHost.AnswerDialogs(DialogResult.Yes)) N<Button>(q, "button52").PerformClick();
            Close(q);
            // Reopening once more shows that the deletion reached the stored settings, not just
            // the open list.
            q = Open(vegas, "ua");
            Assert.DoesNotContain(F<ComboBox>(q, "uy").Items.Cast<A.BeatDetectionPreset>(), p => p._Name == name);
            Close(q);
        }
    }
}
