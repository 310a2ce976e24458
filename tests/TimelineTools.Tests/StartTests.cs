using System.IO;
using System.Linq;
using System.Windows.Forms;
using A;
using Sony.Vegas;
using Xunit;
using static TimelineTools.Tests.Pages;

namespace TimelineTools.Tests
{
    public class StartTests
    {
        /// <summary>The start as the host does it: the module gets the host, its View command is invoked, the dock view loads the panel (with the default settings unless told to keep the saved ones).</summary>
        internal static Q OpenPanel(Vegas vegas, bool keepSettings = false)
        {
            // Deleting the file at the path returned by TG's deleteAppDataPath, joined with
            // H(7893), makes the panel start from defaults; with keepSettings the file written by
            // an earlier close is kept for the start to read.
            if (!keepSettings) File.Delete(TestHost.Call(typeof(Q).Assembly.GetType("TimelineTools.TG"), "deleteAppDataPath") + H(7893));
            var module = new TimelineToolsModule();
            module.InitializeModule(vegas);
            ((CustomCommand)module.GetCustomCommands().Cast<object>().Single()).Invoke();
            // Pumping gives the dock view time to load the panel before the static is read.
            TestHost.Pump(400);
            return TimelineToolsDockView.timelineToolsControl;
        }

        [Fact]
        public void TheViewCommandOpensThePanelOnTheProject()
        {
            using var dialogs = TestHost.AnswerDialogs();
            var vegas = TestHost.NewProject(p => { TestHost.AddTrack(p, true, 0, 3, 3, 2); TestHost.AddTrack(p, false); });
            // Cleared first, because NewProject already sets it, so the assertion below proves
            // that InitializeModule stores the host it is given.
            BF.ano = null;
            var module = new TimelineToolsModule();
            module.InitializeModule(vegas);
            Assert.Same(vegas, BF.ano);
            var command = (CustomCommand)module.GetCustomCommands().Cast<object>().Single();
            // PopupMenu refreshes Checked: the command reads unchecked before the panel is open
            // and checked after.
            command.PopupMenu();
            Assert.False(command.Checked);
            command.Invoke();
            TestHost.Pump(400);
            Q q = TimelineToolsDockView.timelineToolsControl;
            Assert.IsType<TimelineToolsDockView>(q.Parent);
            Assert.Equal(8, TestHost.Get<TabControl>(q, "qy").TabPages.Count);
            Assert.Equal(vegas.Project.Tracks.Cast<Track>(), TestHost.Get<ComboBox>(q, "qx").Items.Cast<TrackItem>().Select(r => r.track));
            // The first track has two events (0–3 s and 3–5 s) and the audio track has none, so
            // the grid holds two rows whose H(5976) cells read 0 and 1.
            Assert.Equal(new object[] { 0, 1 }, TestHost.Get<DataGridView>(q, "qw").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[H(5976)].Value));
            command.PopupMenu();
            Assert.True(command.Checked);
            // A second Invoke while the panel is open must keep the same panel instance instead of
            // building another.
            command.Invoke();
            Assert.Same(q, TimelineToolsDockView.timelineToolsControl);
            q.FindForm().Close();
        }

        [Fact]
        public void ClosingTheDockViewSavesTheSettingsThatTheNextStartReads()
        {
            using var dialogs = TestHost.AnswerDialogs();
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 3, 3, 2));
            Q q = OpenPanel(vegas);
            string option = H(10115);
            // Flipping whatever the default is makes the saved value differ from the default, so
            // reading it back after the restart proves it came from the file.
            bool changed = !TestHost.Get<CheckedOptionList>(q, "dx")[option].Default;
            TestHost.Get<CheckedOptionList>(q, "dx")[option].Default = changed;
            // Removed first, so the file can only exist afterwards because this close wrote it.
            File.Delete(BF.aob);
            try
            {
                q.FindForm().Close();
                Assert.True(File.Exists(BF.aob));
                Assert.True(File.Exists(TestHost.Get<string>(q, "eo")));
                Assert.Null(TimelineToolsDockView.timelineToolsControl);
                q = OpenPanel(vegas, true);
                Assert.Equal(changed, TestHost.Get<CheckedOptionList>(q, "dx")[option].Default);
                q.FindForm().Close();
            }
            finally { File.Delete(BF.aob); }
        }

        [Fact]
        public void ClosingTheAppSavesThePanelAndShutsItsMonitorDown()
        {
            using var dialogs = TestHost.AnswerDialogs();
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 3, 3, 2));
            Q q = OpenPanel(vegas);
            File.Delete(BF.aob);
            Assert.True(vegas.ExitApp());
            Assert.True(File.Exists(BF.aob));
            Assert.Null(TimelineToolsDockView.timelineToolsControl);
            // The monitor is read from the old panel instance after the dock view has let it go.
            Assert.True(TestHost.Get<VegasEventMonitor>(q, "ef").ShutdownStateActive);
            Assert.Null(q.FindForm());
            File.Delete(BF.aob);
        }

        [Fact]
        public void ClosingThePanelOnAnUnsavedProjectSavesNothing()
        {
            using var dialogs = TestHost.AnswerDialogs();
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 3));
            Q q = OpenPanel(vegas);
            // With a null path the project counts as unsaved, so the close below must write
            // nothing yet still shut the monitor down.
            vegas.Project.FilePath = null;
            File.Delete(BF.aob);
            q.FindForm().Close();
            Assert.False(File.Exists(BF.aob));
            Assert.True(TestHost.Get<VegasEventMonitor>(q, "ef").ShutdownStateActive);
        }
    }
}
