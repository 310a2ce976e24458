/*
 * Drives a docked panel's spacing page against a project with one video track and checks the event
 * layout as start+length in rounded milliseconds. Each test builds a DockedPanel with its own
 * project, shows page oj, then sets frame values and mode buttons. It clicks po or sends a key,
 * compares the layout and often checks that exactly one undo entry was added. Other tests cover
 * gap jumps of the cursor, external tools and option boxes. In those, a second panel on the same
 * settings folder proves what the first one saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
    public class SpacingTests
    {
        // One video track: 1.01-3.01, 5-6, 8-9 (stand-in: 30 frames a second); the spacing page shown.
        static DockedPanel Open(string settings = null)
        {
            var p = new DockedPanel(pr => DockedPanel.AddTrack(pr, true, 1.01, 2, 5, 1, 8, 1), settings);
            p.Page("oj");
            return p;
        }

        static string Layout(DockedPanel p)
        {
            // Rounding hides sub-millisecond rests. For example, the first event prints 1010+2000
            // before a snap.
            return string.Join(" ", p.Track(0).Events.Select(e => Math.Round(e.Start.ToMilliseconds()) + "+" + Math.Round(e.Length.ToMilliseconds())));
        }

        // Spacing values in frames: gap (oy), overlap and fade (pq), length (pj); fade curve (pl).
        static void Values(DockedPanel p, int gap, int fade, int length, CurveType curve = CurveType.Sharp)
        {
            p.Get<TextBox>("oy").Text = gap.ToString();
            p.Get<TextBox>("pq").Text = fade.ToString();
            p.Get<TextBox>("pj").Text = length.ToString();
            // curve defaults to Sharp, so only the None row of the theory changes it.
            p.Get<ComboBox>("pl").SelectedIndex = A.BF.A(p.Get<ComboBox>("pl"), curve.ToString());
        }

        [Fact]
        public void SnapToFramesMovesEdgesOntoWholeFramesInOneUndo()
        {
            using (var p = Open())
            {
                // The count is taken just before the click, so only entries added by this
                // arrangement are counted.
                int undo = UndoBlock.Log.Count;
                p.Click("po");
                // At 30 frames a second, 1.01 s is 30.3 frames and snaps to frame 30 (1000 ms),
                // and 3.01 s snaps to frame 90, which keeps the length at 2000 ms.
                Assert.Equal("1000+2000 5000+1000 8000+1000", Layout(p));
                Assert.Equal(undo + 1, UndoBlock.Log.Count);
            }
        }

        [Fact]
        public void FitBetweenMarkersPutsEachClipInItsSlot()
        {
            using (var p = new DockedPanel(pr =>
            {
                DockedPanel.AddTrack(pr, true, 1, 2, 5, 1, 8, 1);
                foreach (double s in new[] { 0.0, 4.0, 10.0 }) pr.Markers.Add(new Marker(Timecode.FromSeconds(s)));
            }))
            {
                p.Page("oj");
                Values(p, 0, 6, 0);
                // tz is clicked before the undo count is taken, so the count covers po alone.
                p.Click("tz");
                int undo = UndoBlock.Log.Count;
                p.Click("po");
                Assert.Equal(undo + 1, UndoBlock.Log.Count);
                // The 6-frame fade is 200 ms, and each clip fills its slot plus 100 ms on each
                // side of an inner marker: 0-4100 and 3900-10100 overlap around 4 s. The last clip
                // starts at the 10 s marker and keeps its 1 s length.
                Assert.Equal("0+4100 3900+6200 10000+1000", Layout(p));
            }
        }

        // End to end, fades kept (ps); end to end without fades (pm); overlap by the fade with Sharp fades (pr);
        // overlap by the value oy instead (pd); the length changed by the value (pc); the gaps kept (sl); the None curve clears the fades.
        [Theory]
        [InlineData("ps", "", "0+2000 2000+1000 3000+1000", 100)]
        [InlineData("pm", "", "0+2000 2000+1000 3000+1000", 0)]
        [InlineData("pr", "", "0+2000 1800+1000 2600+1000", 200)]
        [InlineData("pr", "pd", "0+2000 1900+1000 2800+1000", 200)]
        [InlineData("pr", "pc", "0+2500 2300+1500 3600+1500", 200)]
        [InlineData("pr", "sl", "0+2000 3990+1000 6990+1000", 200)]
        [InlineData("pr", "None", "0+2000 1800+1000 2600+1000", 0)]
        public void ChainModesPutTheEventsEndToEnd(string mode, string option, string layout, int fade)
        {
            using (var p = Open())
            {
                // Each event starts with a 100 ms fade-in, so the last assert shows whether a mode
                // keeps it (ps), clears it (pm, None) or sets it to the fade value.
                foreach (TrackEvent e in p.Track(0).Events) e.FadeIn.Length = Timecode.FromSeconds(0.1);
                p.Click(mode);
                if (option.Length == 2) p.Click(option);
                // A gap of 3 frames is 100 ms and a fade of 6 frames is 200 ms; the 15-frame
                // length (500 ms) applies only with pc. With pr, the second event starts at
                // 2000-200=1800 and the third at 2800-200=2600. With pd the overlap is 100 ms,
                // giving 1900 and 2800. With pc each length grows by 500 ms: the first event ends
                // at 2500, so the next starts at 2300. With sl the original gaps of 1.99 s and 2 s
                // stay, giving 3990 and 6990.
                Values(p, 3, 6, option == "pc" ? 15 : 0, option == "None" ? CurveType.None : CurveType.Sharp);
                int undo = UndoBlock.Log.Count;
                p.Click("po");
                Assert.Equal(undo + 1, UndoBlock.Log.Count);
                Assert.Equal(layout, Layout(p));
                Assert.All(p.Track(0).Events, e => Assert.Equal(fade, Math.Round(e.FadeIn.Length.ToMilliseconds())));
            }
        }

        // Fixed events keep their length: by the event's fixed flag (option on) or by Locked (option off); Ctrl+Alt+E arranges.
        [Theory]
        [InlineData(false, "0+500 300+500 600+1000")]
        [InlineData(true, "0+500 300+1000 1100+500")]
        public void FixedEventsKeepTheirLength(bool byFlag, string layout)
        {
            using (var p = Open())
            {
                p.Option(12360, byFlag);
                p.Track(0).Events[2].Locked = true;
                // Event 1 gets the byte under A.BF.D and event 2 the lock. The length is 500 ms
                // and the fade 200 ms. With the option off, event 2 keeps 1000 ms: 0, 300, 600.
                // With it on, event 1 keeps 1000 ms: 0, 300, 1100.
                p.Track(0).Events[1].CustomData.SetBytes(A.BF.D, new byte[] { 1 });
                p.Click("pr");
                Values(p, 0, 6, 15);
                p.Key("M", Keys.Control | Keys.Alt | Keys.E);
                Assert.Equal(layout, Layout(p));
            }
        }

        [Fact]
        public void EnvelopePointsMoveWithTheirEvents()
        {
            using (var p = Open())
            {
                var volume = new Envelope(EnvelopeType.Volume);
                p.Track(0).Envelopes.Add(volume);
                // The point at 5.5 s lies in the second event (5-6 s), which ps moves to 2-3 s.
                // The point shifts by the same -3 s to 2.5 s and keeps its value.
                volume.Points.Add(new EnvelopePoint(Timecode.FromSeconds(5.5), 0.5));
                p.Click("ps");
                p.Click("po");
                Assert.Equal(Timecode.FromSeconds(2.5), volume.Points[1].X);
                Assert.Equal(0.5, volume.Points[1].Y);
            }
        }

        // The gap length is read in frames, or in seconds with the seconds unit; no gap that long leaves the cursor.
        [Theory]
        [InlineData("si", "30", 5.0, 8.0, 3.01)]
        [InlineData("sj", "1.5", 5.0, 8.0, 3.01)]
        [InlineData("sj", "2.5", 2.0, 2.0, 5.5)]
        public void GapButtonsJumpToTheNextOrPreviousGapOfTheLength(string unit, string length, double next, double next2, double previous)
        {
            using (var p = Open())
            {
                p.Get<RadioButton>(unit).Checked = true;
                p.Get<TextBox>("sk").Text = length;
                // Going forward, the cursor lands at the end of a gap at least the typed length (5
                // s and then 8 s after the 1.99 s and 2 s gaps); going back, it lands at a gap's
                // start (3.01 s from 5.5). 30 frames (1 s) and 1.5 s fit both gaps, while 2.5 s
                // fits neither, so the cursor stays.
                p.Cursor = 2;
                p.Click("pw");
                Assert.Equal(next, p.Cursor);
                p.Click("pw");
                Assert.Equal(next2, p.Cursor);
                p.Cursor = 5.5;
                p.Click("px");
                Assert.Equal(previous, p.Cursor, 3);
            }
        }

        /// <summary>
        /// Returns a handler that fills the tool dialog and presses OK; OnOpen hands it the dialog
        /// that the next click opens.
        /// </summary>
        static Action<A.ExternalToolDialog> Tool(string title, bool video)
        {
            return f =>
            {
                TestHost.Get<TextBox>(f, "titleTextBox").Text = title;
                TestHost.Get<TextBox>(f, "pathTextBox").Text = "/bin/true";
                TestHost.Get<CheckBox>(f, "videoToolCheckBox").Checked = video;
                TestHost.Click(f, "okButton");
            };
        }

        static string[] Titles(System.Collections.IEnumerable items) { return items.Cast<object>().Select(i => i.ToString()).ToArray(); }

        [Fact]
        public void ExternalToolsAreAddedEditedFilteredDeletedSavedAndOfferedInTheGridMenu()
        {
            // A fresh settings folder per run, shared by the two panels below, so the second one
            // shows what the first one saved.
            string settings = Path.Combine(Path.GetTempPath(), "tt-t6", Guid.NewGuid().ToString("N"));
            using (var p = Open(settings))
            {
                using (new OnOpen<A.ExternalToolDialog>(Tool("Vid", true))) p.Click("oq");
                using (new OnOpen<A.ExternalToolDialog>(Tool("Aud", false))) p.Click("oq");
                ListBox list = p.Get<ListBox>("ot");
                Assert.Equal(new[] { "Vid" }, Titles(list.Items));
                p.Click("oo");
                Assert.Equal(new[] { "Aud" }, Titles(list.Items));
                p.Click("om");
                using (new OnOpen<A.ExternalToolDialog>(Tool("Vid2", true))) TestHost.Call(list, "OnDoubleClick", EventArgs.Empty);
                // With om clicked, the double-click edits the video entry, and ed lists every tool
                // in the order added, whatever filter is shown.
                Assert.Equal(new[] { "Vid2", "Aud" }, Titles(p.Get<A.ExternalToolList>("ed")));
                p.SelectRows(0);
                TestHost.Call(p.Get<ContextMenuStrip>("hh"), "OnOpening", new System.ComponentModel.CancelEventArgs());
                Assert.Contains("Vid2", p.Get<ToolStripMenuItem>("hs").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // Deleting removes only the entry shown; the reopened panel still has Aud.
                using (TestHost.AnswerDialogs()) p.Click("op");
                Assert.Empty(list.Items);
                p.Close();
            }
            using (var p = Open(settings))
                Assert.Equal(new[] { "Aud" }, Titles(p.Get<A.ExternalToolList>("ed")));
        }

        [Fact]
        public void OptionsChangeWhatTheirReadersDoAndAreSavedWithTheSettings()
        {
            string settings = Path.Combine(Path.GetTempPath(), "tt-t6", Guid.NewGuid().ToString("N"));
            // The first event gets a second take from the second event's media, which is what lets
            // two events fill 3 grid rows once the option is set.
            Action<Project> build = pr => { Track t = DockedPanel.AddTrack(pr, true, 0, 2, 3, 1); t.Events[0].AddTake(t.Events[1].ActiveTake.MediaStream, false); };
            using (var p = new DockedPanel(build, settings))
            {
                p.Option(6512, true);
                Assert.Equal(3, p.Grid.Rows.Count);
                p.Option(6537, true);
                Assert.True(p.Get<bool>("dp"));
                p.Option(6487, false);
                Assert.False(p.Get<Control>("le").Enabled);
                p.Option(85355, false);
                Assert.False(p.Grid.Columns[A.IH.A(5976)].Visible);
                // This option is set with no check here; the second panel's false CenterInEvent is
                // what reads it back.
                p.Option(6452, false);
                p.Close();
            }
            // Same build and settings folder. Nothing is set again, so each value checked must
            // come from the saved file.
            using (var p = new DockedPanel(build, settings))
            {
                Assert.Equal(3, p.Grid.Rows.Count);
                Assert.True(p.Get<bool>("dp"));
                Assert.False(A.SavedPositionList.CenterInEvent);
                Assert.False(p.Grid.Columns[A.IH.A(5976)].Visible);
            }
        }
    }
}
