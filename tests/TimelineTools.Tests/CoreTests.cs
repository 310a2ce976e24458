/*
 * Tests the event-list, time, envelope-plateau and settings-store classes directly, without
 * opening the panel. Projects come from TestHost.NewProject with tracks whose events are given as
 * start/length pairs in seconds. The expected envelope points show 30 frames a second, so an event
 * at 1 s lasting 2 s spans frames 30 to 90. Tests that read shared static state first set it
 * themselves: the option list behind the event lists and the recorded-track list BF.anq. Settings
 * tests build stores in memory, or in temp files named by a fresh Guid.
 */
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Windows.Forms;
using A;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
    /// <summary>The rules of the classes that the panel's jobs rest on (event lists, time helpers, envelope plateaus, the settings store).</summary>
    public class CoreTests
    {
        /// <summary>
        /// Short form for the timecode of a number of seconds.
        /// </summary>
        static Timecode S(double seconds) => Timecode.FromSeconds(seconds);

        /// <summary>The options list TrackEventItemList reads; "move grouped events on other tracks" set as given.</summary>
        static void GroupTrackOption(bool on) =>
            CheckedOptionList.Opts = new CheckedOptionList(new CheckedListBox()) { new CheckedOption("", IH.A(100878), on) };

        // TrackEventItemList, TrackEventItem, TrackEventItemListSet: the event lists behind spacing, envelope point selection and the group editor.

        [Fact]
        public void SelectedOnlyEventListKeepsTheSelectedEventsInTrackOrder()
        {
            Track track = null;
            // Three one-second events at 0, 2 and 4 s; the lambda captures the track while the
            // project is built.
            TestHost.NewProject(p => track = TestHost.AddTrack(p, false, 0, 1, 2, 1, 4, 1));
            track.Events[0].Selected = track.Events[2].Selected = true;

            // true asks for selected events only. Event 1 is unselected and is expected to drop
            // out, with the order of 0 and 2 kept.
            var list = new TrackEventItemList(track, true, TrackEventItemList.EventLockFilter.A);

            Assert.Equal(new[] { 0, 2 }, list.Select(h => h.Evnt.Index));
        }

        [Fact]
        public void SlotSpacingLeavesOnlyTheUnplacedEventsToPack()
        {
            Track track = null;
            TestHost.NewProject(p => track = TestHost.AddTrack(p, false, 0, 1, 2, 1, 4, 1));
            // Two separate lists over the same track, so flags set on placed leave all's items
            // untouched.
            var all = new TrackEventItemList(track);
            var placed = new TrackEventItemList(track);
            // Events 0 and 2 carry MoveFlag in placed. After the call below, all is expected to
            // hold only event 1.
            placed[0].MoveFlag = placed[2].MoveFlag = true;

            all.A(placed);

            Assert.Equal(new[] { 1 }, all.Select(h => h.Evnt.Index));
        }

        [Fact]
        public void WritingBackAnEventMovesItsGroupOnOtherTracksByTheirOffset()
        {
            Track audio = null, video = null;
            // The audio event spans 0–2 s and the video event 0.5–2.5 s, so the group member sits
            // 0.5 s later.
            TestHost.NewProject(p => { audio = TestHost.AddTrack(p, false, 0, 2); video = TestHost.AddTrack(p, true, 0.5, 2); });
            TrackEvent evnt = audio.Events[0], member = video.Events[0];
            evnt.Group.Add(member);
            // The other-track option is off, yet the member is still expected to follow with its
            // offset kept: 10 + 0.5 = 10.5 s.
            GroupTrackOption(false);
            var list = new TrackEventItemList(audio);
            // Start 10 s and End 13 s give the expected length of 13 - 10 = 3 s once written back
            // to the event.
            list[0].Start = S(10);
            list[0].End = S(13);

            list.E();

            Assert.Equal((S(10), S(3), S(10.5)), (evnt.Start, evnt.Length, member.Start));
        }

        [Fact]
        public void EachOtherTrackOfAGroupIsRecordedOnceForItsPoints()
        {
            Track audio = null, video = null;
            // Two video events, 0–1 s and 1–2 s, on one track both join the audio event's group.
            TestHost.NewProject(p => { audio = TestHost.AddTrack(p, false, 0, 2); video = TestHost.AddTrack(p, true, 0, 1, 1, 1); });
            audio.Events[0].Group.Add(video.Events[0]);
            audio.Events[0].Group.Add(video.Events[1]);
            GroupTrackOption(true);
            // BF.anq is static and shared between tests, so it is emptied before the call whose
            // record is checked.
            BF.anq.Clear();
            var list = new TrackEventItemList(audio);

            list.A(list[0], S(5), S(2));

            // Single fails if the video track was recorded twice (once per grouped event) or if
            // any other track appears.
            Assert.Equal(video, BF.anq.Single().track);
        }

        [Theory]
        [InlineData(TrackEventItem.EventSortColumn.A, "1 0")]
        [InlineData(TrackEventItem.EventSortColumn.B, "0 1")]
        [InlineData(TrackEventItem.EventSortColumn.C, "0 1")]
        [InlineData(TrackEventItem.EventSortColumn.D, "0 1")]
        [InlineData(TrackEventItem.EventSortColumn.E, "0 1")]
        public void GroupListSortsByTheChosenColumn(TrackEventItem.EventSortColumn column, string expectedTracks)
        {
            // clip1 at 0 s on track 0 comes before clip2 at 1 s (index 1) on track 1 by every column.
            Track first = null, second = null;
            TestHost.NewProject(p => { first = TestHost.AddTrack(p, false, 0, 1); second = TestHost.AddTrack(p, true, 0, 1, 1, 1); });
            // Items are added out of track order, track 1 first. Columns B to E are expected to
            // give "0 1", while column A keeps the given "1 0".
            var list = new TrackEventItemList { new TrackEventItem(second.Events[1]), new TrackEventItem(first.Events[0]) };

            list.A(column, SortOrder.Ascending);

            Assert.Equal(expectedTracks, string.Join(" ", list.Select(h => h.Evnt.Track.Index)));
        }

        // TG: the time helpers.

        [Theory]
        [InlineData(10.0, 10)]
        [InlineData(25.0, 11)]
        public void RoundingToAFrameGoesToTheNearestFrame(double millisecondsPastFrame10, long expectedFrame)
        {
            // 10 ms past frame 10 is expected to stay on frame 10, and 25 ms past to move to frame
            // 11, so the halfway point lies between the two.
            Timecode time = Timecode.FromFrames(10) + Timecode.FromMilliseconds(millisecondsPastFrame10);

            Assert.Equal(expectedFrame, TG.rofr(time).FrameCount);
        }

        // EnvelopePlateau, EnvelopePlateauList: the envelope level set over chosen events.

        static (Track track, Envelope pan) PanTrack(params double[] startsAndLengths)
        {
            Track track = null;
            TestHost.NewProject(p => track = TestHost.AddTrack(p, false, startsAndLengths));
            // A new Pan envelope on the track; its starting level reads as 0 in the expected
            // points.
            var pan = new Envelope(EnvelopeType.Pan);
            track.Envelopes.Add(pan);
            return (track, pan);
        }

        static EnvelopePlateau Plateau(Track track, int evnt, Envelope env, bool optimise, bool overrideFadeOut = false, int gammaFrames = 0) =>
            new EnvelopePlateau(new TrackItem(track), track.Events[evnt], "50", env, false, false, overrideFadeOut, gammaFrames, optimise, false);

        /// <summary>
        /// One "frame=value" pair per point, in envelope order.
        /// </summary>
        static string Points(Envelope env) => string.Join(" ", env.Points.Select(p => p.X.FrameCount + "=" + p.Y));

        [Fact]
        public void EnvelopeLevelOverAnEventRisesOneFrameInAndFallsOneFrameBeforeItsEnd()
        {
            var (track, pan) = PanTrack(1, 2);
            var segments = new EnvelopePlateauList { Plateau(track, 0, pan, false) };

            segments.A();

            // The event at 1–3 s spans frames 30–90. The level is 0 up to frame 30, 0.5 from 31 to
            // 89, and 0 again at 90.
            Assert.Equal("0=0 30=0 31=0.5 89=0.5 90=0", Points(pan));
        }

        [Fact]
        public void OptimisedPlateauStartsAtItsLevelAndJoinsThePreviousOneWithoutADip()
        {
            // Events at 1–3 s and 3–5 s, touching at frame 90.
            var (track, pan) = PanTrack(1, 2, 3, 2);
            var segments = new EnvelopePlateauList { Plateau(track, 0, pan, false), Plateau(track, 1, pan, true) };

            segments.A();

            // With the second plateau optimised, the value stays at 0.5 through frames 89, 90 and
            // 91 instead of dropping to 0 between the events. The second plateau ends as the first
            // did, at 149 and then 150.
            Assert.Equal("0=0 30=0 31=0.5 89=0.5 90=0.5 91=0.5 149=0.5 150=0", Points(pan));
        }

        [Fact]
        public void PlateauWhoseFadeOutOverrideCrossesTheStartIsLeftOut()
        {
            var (track, pan) = PanTrack(1, 2);

            // An override of 90 frames, counted back from the end of a 60-frame event (frames
            // 30–90), reaches before the event's start.
            EnvelopePlateau segment = Plateau(track, 0, pan, false, overrideFadeOut: true, gammaFrames: 90);

            Assert.False(segment.IsValid);
            Assert.Null(segment.PointList);
        }

        // XmlItem: the settings store.

        [Fact]
        public void StoreOpenedOnAMissingFileSavesToThatFileLater()
        {
            // A Guid file name in a temp folder means the file does not exist yet.
            string file = Path.Combine(Path.GetTempPath(), "tt-tests", Guid.NewGuid().ToString("N") + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            IXmlItem store = new XmlItem().NB("settings");

            // Opening a missing file is expected to return false. The later N call, given no path,
            // is expected to write to this same file.
            Assert.False(store.O(file));
            // The store is empty, so layout has to be created here before its attribute can be
            // set.
            store.FindChild("layout", true).SetAttributeValue("Top", 12);
            store.N();

            IXmlItem reopened = new XmlItem();
            Assert.True(reopened.O(file));
            Assert.Equal(12, reopened.FindChild("layout").GetValue<int>("Top", 0));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("ninety")]
        public void MissingOrUnreadableValueReadsAsTheDefault(string stored)
        {
            IXmlItem section = new XmlItem().NB("settings").FindChild("section", true);
            // A null value in one case and a non-number in the other; neither reads as an int, so
            // the default of 90 is expected.
            section.SetAttributeValue("value", stored);

            Assert.Equal(90, section.GetValue<int>("value", 90));
        }

        public class Part { public string Name { get; set; } }
        /// <summary>
        /// Holds an array of objects, an indexer and a getter that throws, the last two declared
        /// before Last. Reading Last back as 7 shows that writing went on past them.
        /// </summary>
        public class Holder
        {
            public Part[] Parts { get; set; }
            public string this[int i] { get { return ""; } set { } }
            public string Broken { get { throw new InvalidOperationException(); } set { } }
            public int Last { get; set; }
        }

        [Fact]
        public void ObjectWrittenToTheStoreReadsBackEachArrayItem_PastIndexersAndThrowingGetters()
        {
            IXmlItem store = new XmlItem().NB("settings");
            store.H(new Holder { Parts = new[] { new Part { Name = "a" }, new Part { Name = "b" } }, Last = 7 });

            // The array is made with two Parts to match the two items written.
            var back = new Holder { Parts = new[] { new Part(), new Part() } };
            store.I(back);
            Assert.Equal(new[] { "a", "b" }, back.Parts.Select(p => p.Name));
            Assert.Equal(7, back.Last);
        }

        [Fact]
        public void MalformedTextThrowsAndKeepsTheStore()
        {
            IXmlItem store = new XmlItem().NB("settings");
            store.FindChild("layout", true).SetAttributeValue("Top", 12);

            // Both setters get unterminated text and must throw an XmlException without replacing
            // the layout that has Top=12.
            Assert.ThrowsAny<XmlException>(() => store.P = "<settings><layout>");
            Assert.ThrowsAny<XmlException>(() => store.Q = "<layout Top=");
            Assert.Equal(12, store.FindChild("layout").GetValue<int>("Top", 0));
            // A wrapper over the loaded document, with no current node yet, takes new text.
            var over = new XmlItem(((XmlItem)store).VB());
            over.P = "<other/>";
            Assert.Equal("other", over.R.Name);
        }

        [Fact]
        public void MissingPathsRootsAndFoldersAreNotTakenForSuccess()
        {
            IXmlItem store = new XmlItem().NB("settings");
            store.FindChild("a", true);
            // A missing path with false for the second argument is expected to give null.
            Assert.Null(store.JB("a/missing", false));
            // A second root name is refused with InvalidOperationException, and the first root
            // stays in place.
            Assert.Throws<InvalidOperationException>(() => store.NB("second"));
            Assert.Equal("settings", store.R.Name);
            // The Guid folder does not exist, so the save must fail with an IOException or a
            // subtype of it, such as DirectoryNotFoundException, rather than pass quietly.
            store.M = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "s.xml");
            Assert.ThrowsAny<IOException>(() => store.N());
            // An element named by a Guid whose text starts with a digit is saved in a form that loads again.
            string file = Path.Combine(Path.GetTempPath(), "tt-tests", Guid.NewGuid().ToString("N") + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var guids = new XmlStore("root");
            guids.SelectNode("/root").RB(guids.CreateNode(new Guid("1b4e28ba-2fa1-11d2-883f-0016d3cca427")));
            guids.Save(file);
            // Loading the saved file is expected to succeed.
            Assert.True(new XmlItem().O(file));
        }
    }
}
