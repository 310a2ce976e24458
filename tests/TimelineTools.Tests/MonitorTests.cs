/*
 * Exercises VegasEventMonitor against a TestHost project, checking which events it raises, in what
 * order, and what state it ends in. Start wires a logging handler to every public event and waits
 * for the monitor's opening check. Each test then clears that startup output, changes the timeline
 * through the host, and compares the log. Immediate events show up at once, while debounced ones
 * need a TestHost.Pump of at least the debounce.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
    public class MonitorTests
    {
        // The monitor as the panel builds it (Q.cs: new VegasEventMonitor(BF.ano, dw)) and starts it on loading; each event it
        // raises is logged by name (with the path for the path events). Returns once the check it queues on
        // opening a project has passed.
        static VegasEventMonitor Start(List<string> log)
        {
            var monitor = new VegasEventMonitor(BF.ano, new SavedPositionList(new ComboBox(), new TextBox()));
            // Handlers are attached by reflection, so an event added to the monitor later is
            // logged without touching this helper. The else branch assumes every other event uses
            // ProjectPathEventHandler; any other delegate type would make AddEventHandler throw.
            foreach (var ev in typeof(VegasEventMonitor).GetEvents())
            {
                string name = ev.Name;
                if (ev.EventHandlerType == typeof(VegasEventMonitor.MonitorEventHandler))
                    ev.AddEventHandler(monitor, new VegasEventMonitor.MonitorEventHandler(() => log.Add(name)));
                else
                    ev.AddEventHandler(monitor, new VegasEventMonitor.ProjectPathEventHandler(path => log.Add(name + " " + path)));
            }
            monitor.Start();
            // Without this pump the queued open check would not have run yet, and callers would
            // see the monitor before it reaches ProjectOpen.
            TestHost.Pump(300);
            return monitor;
        }

        [Fact]
        public void ProjectChangesReachTheListenerOnceAfterTheirDebounce()
        {
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2, 5, 1));
            var log = new List<string>();
            Start(log);
            // Drops the startup sequence so only the events caused below are compared.
            log.Clear();
            Track track = vegas.Project.Tracks[0];
            track.Events[0].Selected = true;
            track.Events[1].Selected = true;
            track.Name = "voice";
            vegas.Project.Tracks.Add(new VideoTrack());
            track.Events[1].Start = Timecode.FromSeconds(4);
            vegas.Project.Markers.Add(new Marker(Timecode.FromSeconds(1)));
            // Before any pump, only the event-time and marker changes have been raised; the
            // selection, rename and track-count changes are still waiting on the debounce.
            Assert.Equal(new[] { "TrackEventTimeChanged", "MarkersChanged" }, log);
            TestHost.Pump(400);
            // Sorted because the debounced events arrive in no fixed order. Each name appears
            // once: the two selection changes collapse into a single TrackEventStateChanged, and
            // the time change is not raised a second time.
            Assert.Equal(new[] { "MarkersChanged", "TrackCountChanged", "TrackEventStateChanged", "TrackEventTimeChanged", "TrackStateChanged" }, log.OrderBy(s => s));
        }

        [Fact]
        public void ATrackAddedAndRemovedWithinTheDebounceRaisesNothing()
        {
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
            var log = new List<string>();
            Start(log);
            log.Clear();
            var track = new AudioTrack();
            vegas.Project.Tracks.Add(track);
            // The track count is back where it started when the debounce expires, so no
            // TrackCountChanged is expected.
            vegas.Project.Tracks.Remove(track);
            TestHost.Pump(400);
            Assert.Empty(log);
        }

        [Fact]
        public void TimelineChangesMadeWhileRenderingReachNoOne()
        {
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2, 5, 1));
            var log = new List<string>();
            Start(log);
            log.Clear();
            Track track = vegas.Project.Tracks[0];
            vegas.Render(() =>
            {
                track.Name = "mix";
                track.Events[0].Selected = true;
                track.Events[1].Start = Timecode.FromSeconds(4);
                track.Events.Add(new AudioEvent(Timecode.FromSeconds(8), Timecode.FromSeconds(1), "tail"));
                vegas.Project.Tracks.Add(new AudioTrack());
                vegas.Project.MediaPool.AddMedia("render.wav", false, true, null);
                vegas.Transport.Play();
            });
            TestHost.Pump(400);
            // Nothing done inside the render callback is reported, not even after the debounce;
            // only the render's own start and finish events are.
            Assert.Equal(new[] { "RenderStarted", "RenderFinished" }, log);
            track.Events[1].Start = Timecode.FromSeconds(3);
            // No pump here: once rendering ends, monitoring resumes and a time change is reported
            // at once.
            Assert.Equal("TrackEventTimeChanged", log.Last());
        }

        [Fact]
        public void OpeningASavedProjectWithTracksOpensTheMonitor()
        {
            TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
            var log = new List<string>();
            VegasEventMonitor monitor = Start(log);
            // The trailing TrackEventStateChanged comes from the pump inside Start, after
            // monitoring has begun.
            Assert.Equal(new[] { "Started", "ProjectOpening", "ProjectOpened", "MonitoringStarting", "MonitoringStarted", "TrackEventStateChanged" }, log);
            Assert.Equal(VegasEventMonitor.EventState.ProjectOpen, monitor.ProjectState);
            Assert.Equal(VegasEventMonitor.EventState.MonitorActive, monitor.MonitorState);
        }

        [Fact]
        public void AnUnsavedProjectOpensTheMonitorOnItsFirstSave()
        {
            // Only used to borrow a saved project's path; NewProject then replaces it with a
            // project that has tracks but no path.
            var vegas = TestHost.NewProject();
            string path = vegas.Project.FilePath;
            vegas.NewProject();
            TestHost.AddTrack(vegas.Project, false, 0, 2);
            var log = new List<string>();
            VegasEventMonitor monitor = Start(log);
            vegas.Project.Tracks[0].Events[0].Start = Timecode.FromSeconds(1);
            // With no path, the project is not treated as open, so timeline edits are ignored.
            Assert.Empty(log);
            Assert.Equal(VegasEventMonitor.EventState.ProjectClosed, monitor.ProjectState);
            vegas.Project.FilePath = path;
            vegas.SaveProject();
            Assert.Equal(new[] { "ProjectOpening", "ProjectOpened", "MonitoringStarting", "MonitoringStarted" }, log);
            Assert.Equal(VegasEventMonitor.EventState.ProjectOpen, monitor.ProjectState);
        }

        [Fact]
        public void ClosingTheProjectClosesTheMonitorAfterItsSave()
        {
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
            string folder = Path.GetDirectoryName(vegas.Project.FilePath);
            var log = new List<string>();
            VegasEventMonitor monitor = Start(log);
            log.Clear();
            vegas.SaveProject();
            vegas.CloseProject();
            TestHost.AddTrack(vegas.Project, false, 0, 1);
            vegas.Render();
            TestHost.Pump(300);
            // The save and closing events carry the project's folder, not its file path. The track
            // and render after the close add nothing.
            Assert.Equal(new[] { "ProjectSaved " + folder, "ProjectClosing " + folder, "ProjectClosed" }, log);
            Assert.Equal(VegasEventMonitor.EventState.ProjectClosed, monitor.ProjectState);
            Assert.Equal(VegasEventMonitor.EventState.MonitorIdle, monitor.MonitorState);
        }

        [Fact]
        public void AfterTheAppIsActivatedOneMediaPoolChangeIsIgnored()
        {
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
            var log = new List<string>();
            Start(log);
            log.Clear();
            vegas.ActivateApp();
            vegas.Project.MediaPool.AddMedia("first.wav", false, true, null);
            vegas.Project.MediaPool.AddMedia("second.wav", false, true, null);
            // The first media-pool change after activation is swallowed; the second is reported.
            Assert.Equal(new[] { "AppActivated", "MediaPoolChanged" }, log);
        }

        [Fact]
        public void AfterThePanelShutsTheMonitorDownChangesReachNoOneUntilAProjectOpens()
        {
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, false, 0, 2));
            var log = new List<string>();
            VegasEventMonitor monitor = Start(log);
            log.Clear();
            monitor.ShutdownStateActive = true;
            vegas.Project.Tracks[0].Events[0].Start = Timecode.FromSeconds(1);
            vegas.Project.Markers.Add(new Marker(Timecode.FromSeconds(1)));
            vegas.CloseProject();
            // With ShutdownStateActive set, edits and even the close go unreported.
            Assert.Empty(log);
            // Opening a new project at a fresh temp path ends the shutdown state, so the next edit
            // is reported again.
            vegas.OpenProject(Path.ChangeExtension(Path.GetTempFileName(), ".veg"), p => TestHost.AddTrack(p, true, 0, 1));
            vegas.Project.Tracks[0].Events[0].Start = Timecode.FromSeconds(1);
            Assert.Equal("TrackEventTimeChanged", log.Last());
        }
    }
}
