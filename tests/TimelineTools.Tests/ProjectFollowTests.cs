/*
 * Checks how the panel follows the host's project life cycle. Opening another project brings in
 * that project's tracks, events, notes and filter text. On open, a tag file beside the project is
 * imported unless the project's custom data already carries the imported mark. Saving writes the
 * notes, settings, state, report and tag files, and closing resets the panel. Each test builds a
 * project through TestHost, opens the panel with StartTests.OpenPanel and drives the host's open,
 * save or close call. It then pumps the message loop so the panel's handlers have run before it
 * asserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A;
using Sony.Vegas;
using Xunit;
using static TimelineTools.Tests.Pages;

namespace TimelineTools.Tests
{
    public class ProjectFollowTests
    {

        /// <summary>
        /// Each call gives a new GUID folder, so each opened project's side files land where no
        /// earlier test wrote. The folder is only named here; the tag test creates it itself before
        /// writing into it.
        /// </summary>
        static string NewPath() => Path.Combine(Path.GetTempPath(), "tt-tests", Guid.NewGuid().ToString("N"), "next.veg");

        // The notes file (ew) and tag file (ey) that the panel reads and writes beside a project, as InitializeProject names them.
        static string NotesFile(string project) => Path.ChangeExtension(project, H(7613));
        /// <summary>
        /// The tag extension replaces the notes file's extension, so both side files share the
        /// project's stem.
        /// </summary>
        static string TagFile(string project) => Path.ChangeExtension(NotesFile(project), H(7622));

        static RicherTextBox.RicherTextBox Notes(Q q) => TestHost.Get<RicherTextBox.RicherTextBox>(q, "le");

        [Fact]
        public void OpeningAProjectLoadsItsStateNotesAndPickers()
        {
            // The using declaration keeps dialog answering active until the method returns, across
            // every open and save below.
            using var dialogs = TestHost.AnswerDialogs();
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
            string first = vegas.Project.FilePath, next = NewPath();
            Q q = StartTests.OpenPanel(vegas);
            // Notes and filter text typed now belong to the first project; the save next stores
            // them so the reopen at the end can find them.
            Notes(q).Rtf = "notes of the first project";
            TestHost.Get<TextBox>(q, "qt").Text = "clip";
            vegas.SaveProject();
            vegas.OpenProject(next, p => { TestHost.AddTrack(p, true, 0, 2, 2, 2, 4, 2); TestHost.AddTrack(p, false); });
            // The box is cleared by hand after the switch, so the last assert proves the text came
            // back with the first project and was not left in the box.
            TestHost.Get<TextBox>(q, "qt").Text = "";
            TestHost.Pump(400);
            // The picker must list the new project's two tracks in track order. There are 3 grid
            // rows because AddTrack got three start/length pairs (0+2, 2+2, 4+2) for the first
            // track and none for the second.
            Assert.Equal(vegas.Project.Tracks.Cast<Track>(), TestHost.Get<ComboBox>(q, "qx").Items.Cast<TrackItem>().Select(r => r.track));
            Assert.Equal(3, TestHost.Get<DataGridView>(q, "qw").Rows.Count);
            Assert.DoesNotContain("first project", Notes(q).Rtf);
            Assert.True(Notes(q).Enabled);
            vegas.OpenProject(first, p => TestHost.AddTrack(p, false, 0, 2));
            TestHost.Pump(400);
            Assert.Contains("notes of the first project", Notes(q).Rtf);
            Assert.Equal("clip", TestHost.Get<TextBox>(q, "qt").Text);
            q.FindForm().Close();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void OpeningAProjectImportsItsTagFileOnceElseCollectsTheTagsOnItsMedia(bool importedBefore)
        {
            using var dialogs = TestHost.AnswerDialogs();
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
            Q q = StartTests.OpenPanel(vegas);
            string next = NewPath();
            Directory.CreateDirectory(Path.GetDirectoryName(next));
            // Builds a one-row tag file, naming a path under the temp folder and the tag "from
            // file", before the project that it belongs to is opened.
            IXmlItem file = new XmlItem().NB(H(85621));
            IXmlItem row = file.FindChild(H(86676), true).QB(H(86811));
            row.SetAttributeValue(H(86327), Path.Combine(Path.GetTempPath(), "clip1.wav"));
            row.SetAttributeValue(H(86736), "from file");
            file.N(TagFile(next));
            // The build callback tags the first event's media "on media"; in the true case it also
            // sets the imported mark, so the file must be skipped.
            vegas.OpenProject(next, p =>
            {
                TestHost.AddTrack(p, false, 0, 2);
                p.Tracks[0].Events[0].ActiveTake.Media.CustomData.SetObject(BF.anm, new StoredMediaTags(new List<string> { "on media" }));
                if (importedBefore) p.CustomData.SetObject(BF.C, new MediaTagsImported { Imported = true });
            });
            TestHost.Pump(400);
            // Without the mark the file's tag is what ends up in BF.anr; with it the media's tag
            // is. Either way the project holds the mark afterwards.
            Assert.Equal(new[] { importedBefore ? "on media" : "from file" }, BF.anr.Keys);
            Assert.NotNull(vegas.Project.CustomData.GetObject(BF.C));
            q.FindForm().Close();
        }

        [Fact]
        public void SavingTheProjectSavesItsStateNotesSettingsReportAndTags()
        {
            using var dialogs = TestHost.AnswerDialogs();
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
            Q q = StartTests.OpenPanel(vegas);
            string folder = Path.GetDirectoryName(vegas.Project.FilePath);
            string state = folder + H(738) + "test" + H(9061), tags = folder + H(738) + "test" + H(7492);
            q.gr = Path.Combine(folder, "report.rtf");
            q.gq = false;
            TestHost.Get<CheckedOptionList>(q, "dx")[H(7440)].Default = true;
            TestHost.Get<CheckedOptionList>(q, "dx")[H(7461)].Default = true;
            Notes(q).Rtf = "saved notes";
            // Deleted first so the existence check proves this save wrote BF.aob; the finally
            // deletes it again even if an assert fails.
            File.Delete(BF.aob);
            try
            {
                vegas.SaveProject();
                Assert.Contains("saved notes", File.ReadAllText(NotesFile(vegas.Project.FilePath)));
                Assert.True(File.Exists(BF.aob));
                Assert.True(File.Exists(state));
                Assert.True(File.Exists(q.gr));
                Assert.True(File.Exists(tags));
                q.FindForm().Close();
            }
            finally { File.Delete(BF.aob); }
        }

        [Fact]
        public void ClosingTheProjectStopsTimersAndPreviewClosesTheTagWindowAndClearsThePanel()
        {
            using var dialogs = TestHost.AnswerDialogs();
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 2, 2, 2));
            TrackEvent ev = vegas.Project.Tracks[0].Events[0];
            // Gives the first event a second take from other media, which gt.A then makes active;
            // the close must bring back the first take, clip1.avi.
            Take second = ev.AddTake(vegas.Project.MediaPool.AddMedia(Path.Combine(Path.GetTempPath(), "other.avi"), true, false, null).Streams[0], false);
            Q q = StartTests.OpenPanel(vegas);
            TestHost.Get<Timer>(q, "ki").Enabled = true;
            TestHost.Get<DataGridView>(q, "qw").Rows[0].Selected = true;
            TestHost.Call(q, "MF", null, EventArgs.Empty);
            Form tags = q.ek;
            Assert.True(tags.Visible);
            q.gt.A = new EventTakePair(second, ev);
            Assert.Equal("other.avi", ev.ActiveTake.Name);
            // Each assert after this pairs with a setup step above (timer on, take switched,
            // window shown, picker and grid filled, notes enabled) and checks that the close undid
            // it.
            vegas.CloseProject();
            Assert.False(TestHost.Get<Timer>(q, "ki").Enabled);
            Assert.Equal("clip1.avi", ev.ActiveTake.Name);
            Assert.False(tags.Visible);
            Assert.Empty(TestHost.Get<ComboBox>(q, "qx").Items);
            Assert.False(TestHost.Get<ComboBox>(q, "qx").Enabled);
            Assert.Null(TestHost.Get<DataGridView>(q, "qw").DataSource);
            Assert.False(Notes(q).Enabled);
            q.FindForm().Close();
        }
    }
}
