/*
 * Exercises the panel A.Q from the outside by calling its event handlers through reflection on
 * projects built with TestHost, then reading the grid qw, written RTF reports, the error log, a
 * mail outbox folder and the transport cursor. Each test shows the panel in a fresh Form through
 * Panel. The form is closed in Dispose, and the MAIL_OUTBOX variable is cleared there so later
 * tests do not inherit it. A.BF.aoa is static and selects the log folder; tests that read the log
 * point it at a new temporary folder after the panel loads. Rows renders the grid as comma-joined
 * event numbers in row order, so ordering is part of every search assertion.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
    /// <summary>BF's jobs as the panel runs them: the project reports, the error log, mailing the log, the event search, gap jumps and the event at the cursor.</summary>
    public class BFTests : IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can close the window of whichever test created it.
        /// </summary>
        Form form;

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so this runs once
        /// per test.
        /// </summary>
        public void Dispose()
        {
            form?.Close();
            form?.Dispose();
            Environment.SetEnvironmentVariable("MAIL_OUTBOX", null);
        }

        // The panel in a shown window, loaded as the dock view's OnLoaded loads it.
        A.Q Panel()
        {
            form = new Form();
            return TestHost.ShowPanel(form);
        }

        // A string of the extension's string table (placeholders in this build).

        // Runs the handler a control is wired to, chosen by its exact argument type.
        static void On(A.Q q, string handler, object sender, EventArgs e)
        {
            // Handlers are chosen by name, two parameters, and a second parameter whose type
            // equals e's runtime type exactly. Single throws if none or several match; a
            // KeyEventArgs, for example, only finds handlers declared with KeyEventArgs.
            typeof(A.Q).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(m => m.Name == handler && m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType == e.GetType())
                .Invoke(q, new[] { sender, e });
        }

        static string Temp()
        {
            // The "N" format gives 32 hex digits without hyphens, so every call returns a new
            // empty folder; nothing here deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "tt-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string ReadRtf(string path)
        {
            // LoadFile reads the file as RTF, and Text returns it with the formatting stripped.
            using (var box = new RichTextBox()) { box.LoadFile(path); return box.Text; }
        }

        // The event numbers of the grid's rows, in row order.
        static string Rows(A.Q q) =>
            string.Join(",", TestHost.Get<DataGridView>(q, "qw").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[A.IH.A(5976)].Value));

        static Vegas EffectsProject()
        {
            Track v = null, a = null;
            // A video track with events at 0-2 s and 5-6 s, and an audio track with one event at
            // 0-3 s.
            var vegas = TestHost.NewProject(p => { v = TestHost.AddTrack(p, true, 0, 2, 5, 1); a = TestHost.AddTrack(p, false, 0, 3); });
            PlugInNode fx = vegas.PlugIns;
            v.Effects.AddEffect(fx.GetChildByName("Gaussian Blur"));
            ((VideoTrack)v).CompositeModeEffect = new Effect(fx.GetChildByName("Color Balance"));
            ((VideoEvent)v.Events[0]).Effects.AddEffect(fx.GetChildByName("Brightness and Contrast"));
            ((VideoEvent)v.Events[1]).Effects.AddEffect(fx.GetChildByName("Gaussian Blur"));
            // A fade-in transition on event 1, which the reports must list alongside the effects.
            v.Events[1].FadeIn.Transition = new Effect(fx.GetChildByName("Crossfade"));
            a.Effects.AddEffect(fx.GetChildByName("Reverb"));
            // Bus 0 gets an effect too; it appears as "Master" in the report order.
            BusTrack bus = vegas.Project.BusTracks[0];
            bus.Effects.AddEffect(fx.GetChildByName("Compressor"));
            return vegas;
        }

        // Report menu item: ReportOptionsDialog accepted, gq false = tracks and effects, gr = the file.
        string Report(A.Q q, bool plugIns)
        {
            string path = Path.Combine(Temp(), "report.rtf");
            // gq and gr are set directly to what accepting ReportOptionsDialog would set, so no
            // dialog has to be filled.
            q.gq = plugIns;
            q.gr = path;
            using (TestHost.AnswerDialogs()) On(q, "RI", q, EventArgs.Empty);
            // The path is returned even when no file was written; the no-effects test depends on
            // this.
            return path;
        }

        [Fact]
        public void TracksAndEffectsReportListsEveryTrackBusEffectEventAndTake()
        {
            EffectsProject();
            string text = ReadRtf(Report(Panel(), false));
            string[] inOrder = { "test", "Color Balance", "Gaussian Blur", "clip1", "Brightness and Contrast", "clip2", "Crossfade", "Reverb", "Master", "Compressor" };
            // Each name must exist and its first occurrence must come before the next name's.
            // Gaussian Blur is used twice, but its first occurrence, on the track, still precedes
            // clip1.
            for (int i = 1; i < inOrder.Length; i++)
                Assert.True(text.IndexOf(inOrder[i - 1]) >= 0 && text.IndexOf(inOrder[i - 1]) < text.IndexOf(inOrder[i]), inOrder[i - 1] + " before " + inOrder[i]);
        }

        [Fact]
        public void PlugInReportListsEachPlugInOnceSortedAndNumbered()
        {
            EffectsProject();
            string text = ReadRtf(Report(Panel(), true));
            string[] names = { "Brightness and Contrast", "Color Balance", "Compressor", "Crossfade", "Gaussian Blur", "Reverb" };
            // The number, the culture's decimal separator and A.IH.A(10258) precede each name, so
            // in a culture using "." the first entry begins "1.".
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + A.IH.A(10258);
            for (int i = 0; i < names.Length; i++)
            {
                Assert.Contains((i + 1) + separator + names[i], text);
                // Gaussian Blur sits on both the track and event 1, yet must appear only once.
                Assert.Equal(text.IndexOf(names[i]), text.LastIndexOf(names[i]));
            }
        }

        [Fact]
        public void PlugInReportWritesNoFileForAProjectWithoutEffects()
        {
            TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 2));
            Assert.False(File.Exists(Report(Panel(), true)));
        }

        [Fact]
        public void ErrorsAreAppendedToTheLogInTheAppDataFolder()
        {
            TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 1, 3, 1));
            var q = Panel();
            // Set after the panel loads so that only this test's errors go to the new folder.
            A.BF.aoa = Temp() + Path.DirectorySeparatorChar;
            // "abc" is not a number, so each gap jump below fails to parse it and logs an error.
            TestHost.Get<TextBox>(q, "sk").Text = "abc";
            On(q, "HB", q, EventArgs.Empty);
            On(q, "IB", q, EventArgs.Empty);
            string log = File.ReadAllText(A.BF.aoa + A.IH.A(22475));
            Assert.Contains("Double.Parse", log);
            // The first failure's entry must precede the second's, which shows the log is appended
            // to rather than rewritten.
            Assert.True(log.IndexOf(A.IH.A(11482)) >= 0 && log.IndexOf(A.IH.A(11482)) < log.IndexOf(A.IH.A(11559)));
        }

        [Theory]
        [InlineData(DialogResult.Yes, 1)]
        [InlineData(DialogResult.No, 0)]
        public void MailingTheLogHandsTheMailProgramAMessageWithTheLogAttached(DialogResult answer, int messages)
        {
            TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 1));
            var q = Panel();
            A.BF.aoa = Temp() + Path.DirectorySeparatorChar;
            // Writes an entry beforehand, so the attached log has known content to check.
            A.BF.A(null, "earlier", "entry", "");
            string outbox = Temp();
            // Each message the mail program keeps becomes its own subfolder of this outbox.
            Environment.SetEnvironmentVariable("MAIL_OUTBOX", outbox);
            // No cancels at the confirmation, leaving the outbox empty.
            using (TestHost.AnswerDialogs(answer)) On(q, "PF", q, EventArgs.Empty);
            string[] sent = Directory.GetDirectories(outbox);
            Assert.Equal(messages, sent.Length);
            if (messages == 0) return;
            string eml = File.ReadAllText(Path.Combine(sent[0], "message.eml"));
            Assert.Contains("To: " + A.IH.A(22692), eml);
            Assert.Contains("Subject: " + A.IH.A(22578), eml);
            // The attachment is saved beside message.eml under the log's file name.
            Assert.Contains("entry", File.ReadAllText(Path.Combine(sent[0], A.IH.A(22475))));
        }

        static TrackEvent Add(Project p, Track t, double start, string file, string take, int width, int height)
        {
            string path = Path.Combine(Path.GetDirectoryName(p.FilePath), file);
            // Media already in the pool under the same path is reused, so two events on shot.avi
            // share one media and one stream.
            Media media = p.MediaPool.Find(path) ?? p.MediaPool.AddMedia(path, true, false, Timecode.FromSeconds(1));
            var stream = (VideoStream)media.Streams[0];
            stream.Width = width;
            stream.Height = height;
            var ev = new VideoEvent(Timecode.FromSeconds(start), Timecode.FromSeconds(1), null);
            t.Events.Add(ev);
            // The take name becomes the event name that the searches match.
            ev.AddTake(stream, true, take);
            return ev;
        }

        // Six video events (project 1920x1080): 0 shot (on disk, selected), 1 Beach 640x480 (blurred),
        // 2 tall 1080x1920 (two takes, a note), 3 Beach 3840x2160 (tagged), 4 square 1000x1000 (locked), 5 shot again.
        static A.Q SearchPanel(BFTests test)
        {
            var vegas = TestHost.NewProject(p =>
            {
                // Events start at 0, 2, 4, 6, 8 and 10 s, each 1 s long, so event numbers 0-5
                // follow timeline order.
                var t = new VideoTrack();
                p.Tracks.Add(t);
                Add(p, t, 0, "shot.avi", "shot", 1920, 1080).Selected = true;
                Add(p, t, 2, "b.avi", "Beach", 640, 480);
                TrackEvent tall = Add(p, t, 4, "tall.avi", "tall", 1080, 1920);
                Add(p, t, 6, "big.avi", "Beach", 3840, 2160).ActiveTake.Media.CustomData.SetObject(A.BF.anm, new StoredMediaTags(new List<string> { "sea", "sun" }));
                Add(p, t, 8, "square.avi", "square", 1000, 1000).Locked = true;
                Add(p, t, 10, "shot.avi", "shot", 1920, 1080);
                // Only shot.avi is created on disk; the other media paths stay missing, which is
                // what the on-disk filters tell apart.
                File.WriteAllText(Path.Combine(Path.GetDirectoryName(p.FilePath), "shot.avi"), "");
                // The extra take is not made active, so event 2 keeps the name tall.
                tall.AddTake(p.MediaPool.AddMedia(Path.Combine(Path.GetTempPath(), "extra.avi"), true, false, null).Streams[0], false, "extra");
                tall.CustomData.SetObject(A.BF.anl, "Intro");
            });
            ((VideoEvent)vegas.Project.Tracks[0].Events[1]).Effects.AddEffect(vegas.PlugIns.GetChildByName("Gaussian Blur"));
            return test.Panel();
        }

        [Fact]
        public void EventSearchByWholeNameListsOnlyTheMatchingEvents()
        {
            var q = SearchPanel(this);
            Assert.Equal("0,1,2,3,4,5", Rows(q));
            TestHost.Get<TextBox>(q, "qt").Text = "beach";
            // The lower-case text still matches the two events named Beach.
            On(q, "F", q, EventArgs.Empty);
            Assert.Equal("1,3", Rows(q));
        }

        [Theory]
        [InlineData("F", "Beac", "")]
        [InlineData("G", "EAC", "1,3")]
        [InlineData("H", "^s(hot|quare)$", "0,4,5")]
        [InlineData("H", "(", "")]
        public void EventSearchNameModes(string modeButton, string text, string expected)
        {
            var q = SearchPanel(this);
            TestHost.Get<TextBox>(q, "qt").Text = text;
            // A whole-name search for Beac finds nothing, while EAC matches part of a name in any
            // case. The unbalanced "(" leaves no rows, and any message it raises is answered.
            using (TestHost.AnswerDialogs()) On(q, modeButton, q, EventArgs.Empty);
            Assert.Equal(expected, Rows(q));
        }

        [Theory]
        [InlineData(A.EventFilterItem.EventFilterKind.C, null, "1,3,0,5")]
        [InlineData(A.EventFilterItem.EventFilterKind.D, null, "0,5")]
        [InlineData(A.EventFilterItem.EventFilterKind.E, null, "1,2,3,4")]
        [InlineData(A.EventFilterItem.EventFilterKind.R, null, "1,3")]
        [InlineData(A.EventFilterItem.EventFilterKind.S, null, "2")]
        [InlineData(A.EventFilterItem.EventFilterKind.N, null, "0")]
        [InlineData(A.EventFilterItem.EventFilterKind.M, null, "4")]
        [InlineData(A.EventFilterItem.EventFilterKind.O, "gaussian blur", "1")]
        [InlineData(A.EventFilterItem.EventFilterKind.T, "intro", "2")]
        [InlineData(A.EventFilterItem.EventFilterKind.Q, "sun", "3")]
        [InlineData(A.EventFilterItem.EventFilterKind.G, null, "0,1,3,5")]
        [InlineData(A.EventFilterItem.EventFilterKind.H, null, "2")]
        [InlineData(A.EventFilterItem.EventFilterKind.I, null, "4")]
        [InlineData(A.EventFilterItem.EventFilterKind.J, null, "1,4")]
        [InlineData(A.EventFilterItem.EventFilterKind.K, null, "0,2,5")]
        [InlineData(A.EventFilterItem.EventFilterKind.L, null, "3")]
        public void EventSearchFilterKinds(A.EventFilterItem.EventFilterKind kind, string filterText, string expected)
        {
            var q = SearchPanel(this);
            var qm = TestHost.Get<ComboBox>(q, "qm");
            // Selecting the item by its Filter keeps the test independent of the combo box's item
            // order.
            qm.SelectedIndex = qm.Items.Cast<A.EventFilterItem>().ToList().FindIndex(v => v.Filter == kind);
            if (filterText != null)
            {
                var ql = TestHost.Get<TextBox>(q, "ql");
                ql.Text = filterText;
                // Filters that take text apply it when Return is pressed in ql, through the K
                // handler.
                On(q, "K", ql, new KeyEventArgs(Keys.Return));
            }
            Assert.Equal(expected, Rows(q));
        }

        // Duplicate names kept by a contains search in another case; each row shows its own event's flag and note.
        [Fact]
        public void DuplicateNamesKeepTheContainsSearch_AndEachRowShowsItsOwnFlagAndNote()
        {
            var q = SearchPanel(this);
            // Marks event 1 with a one-byte value under A.BF.D, and gives event 3 a note, so each
            // row's cells can be matched to its event.
            A.BF.ano.Project.Tracks[0].Events[1].CustomData.SetBytes(A.BF.D, new byte[] { 1 });
            A.BF.ano.Project.Tracks[0].Events[3].CustomData.SetObject(A.BF.anl, "Sea");
            var qm = TestHost.Get<ComboBox>(q, "qm");
            qm.SelectedIndex = qm.Items.Cast<A.EventFilterItem>().ToList().FindIndex(v => v.Filter == A.EventFilterItem.EventFilterKind.C);
            TestHost.Get<TextBox>(q, "qt").Text = "EAC";
            On(q, "G", q, EventArgs.Empty);
            Assert.Equal("1,3", Rows(q));
            var rows = TestHost.Get<DataGridView>(q, "qw").Rows.Cast<DataGridViewRow>();
            // Only event 1's row shows A.IH.A(106502), although both rows are named Beach.
            Assert.Equal(new object[] { A.IH.A(106502), "" }, rows.Select(r => r.Cells[A.IH.A(14223)].Value));
            Assert.Equal(new object[] { "", "Sea" }, rows.Select(r => r.Cells[A.IH.A(14285)].Value));
        }

        // Events at 0-1, 2-3, 6-7 and 8-9 s on the spacing page's track, gap lengths in seconds.
        Vegas GapsPanel(out A.Q q)
        {
            // This leaves gaps of 1-2 s (1 s), 3-6 s (3 s) and 7-8 s (1 s).
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 1, 2, 1, 6, 1, 8, 1));
            q = Panel();
            TestHost.Get<ListBox>(q, "pz").SelectedIndex = 0;
            TestHost.Get<RadioButton>(q, "sj").Checked = true;
            return vegas;
        }

        [Fact]
        public void JumpToNextGapMovesTheCursorPastTheFirstLongEnoughGap()
        {
            var vegas = GapsPanel(out A.Q q);
            vegas.Transport.CursorPosition = Timecode.FromSeconds(0.5);
            TestHost.Get<TextBox>(q, "sk").Text = "2";
            // From 0.5 s, the first gap of at least 2 s is 3-6 s, so the cursor moves to its end
            // at 6 s.
            On(q, "IB", q, EventArgs.Empty);
            Assert.Equal(6.0, vegas.Transport.CursorPosition.ToMilliseconds() / 1000);
        }

        [Theory]
        [InlineData("HB", 8.5, "2", 3.0)]
        [InlineData("HB", 8.5, "0", 6.0)]
        [InlineData("IB", 0.5, "0", 2.0)]
        [InlineData("IB", 0.5, "5", 0.5)]
        public void GapJumpRules(string button, double cursor, string gap, double expected)
        {
            var vegas = GapsPanel(out A.Q q);
            vegas.Transport.CursorPosition = Timecode.FromSeconds(cursor);
            TestHost.Get<TextBox>(q, "sk").Text = gap;
            // Forward from 0.5 s with 0, the first gap 1-2 s puts the cursor at 2 s. With 5, no
            // gap is long enough and the cursor stays at 0.5 s. Backward from 8.5 s with 2 it
            // lands at 3 s, the start of the 3-6 s gap.
            On(q, button, q, EventArgs.Empty);
            Assert.Equal(expected, vegas.Transport.CursorPosition.ToMilliseconds() / 1000);
        }

        [Theory]
        [InlineData(6.2, "2")]
        [InlineData(4.0, "1")]
        [InlineData(9.5, "3")]
        public void ChoosingTheTrackSelectsTheEventAtTheCursor(double cursor, string expectedRow)
        {
            var vegas = GapsPanel(out A.Q q);
            vegas.Transport.CursorPosition = Timecode.FromSeconds(cursor);
            // 6.2 s lies in event 2. 4.0 s lies in the 3-6 s gap and gives row 1, the event before
            // it. 9.5 s is past the end and gives row 3, the last event.
            On(q, "C", q, EventArgs.Empty);
            var selected = TestHost.Get<DataGridView>(q, "qw").SelectedRows.Cast<DataGridViewRow>();
            Assert.Equal(expectedRow, string.Join(",", selected.Select(r => r.Cells[A.IH.A(5976)].Value)));
        }
    }
}
