/*
 * Tracks the host application's lifecycle and project state, and passes host notifications on to
 * subscribers as parameterless events, gated by that state. Host callbacks and the public Start
 * and Stop calls push EventState commands into one queue. ProcessQueue drains that queue and moves
 * three separate state variables: the host state, ProjectState and MonitorState. Change
 * notifications go out only while a project is open, monitoring is active and, for most of them,
 * no render is running; some pass through one-shot WinForms timers so that a burst of host
 * callbacks yields one delayed event. Start must run before any open sequence can proceed, and a
 * project counts as open only once it has a file path and at least one track.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Sony.Vegas;
using Timer = System.Windows.Forms.Timer;

namespace A
{
    /// <summary>
    /// The constructor subscribes to host callbacks at once through VegasApp, so callbacks can
    /// arrive before Start is called; until then the host state is Idle and ProjectState is
    /// ProjectClosed, and most of those callbacks are dropped by the state checks.
    /// </summary>
    public sealed class VegasEventMonitor
    {
        /// <summary>
        /// Last track count passed on to subscribers. It is seeded when a project opens (only if
        /// ProjectOpened has subscribers), reset to 0 by the Idle command, and compared with the
        /// live count to decide whether a host track-count callback is worth raising.
        /// </summary>
        private int trackCount;
        private SavedPositionList owner;
        /// <summary>
        /// True between the host's RenderStarted and RenderFinished callbacks; while it is set,
        /// track, marker, media pool and playback notifications are dropped.
        /// </summary>
        private bool isRendering;
        /// <summary>
        /// Each timer below is created on demand, disabled on its first tick and then set back to
        /// null, so a non-null field means a delayed notification is still pending.
        /// </summary>
        private Timer trackStateTimer;
        private Timer trackCountTimer;
        private Timer selectionTimer;
        private Timer trackEventTimeTimer;
        private Timer trackEventStateTimer;
        private Timer mediaPoolTimer;
        private Timer renderFinishedTimer;
        private bool trackCountPending;
        private bool trackStatePending;
        private Vegas vegas;

        /// <summary>
        /// Delay in milliseconds before a timer-based notification is raised; callbacks that arrive
        /// while a timer is pending reuse that timer instead of creating a second one.
        /// </summary>
        private int timerInterval = 200;
        private int renderTimerInterval = 1000;
        /// <summary>
        /// Holds the folder of the open project (from ProjectFolder, not the file path). It is
        /// refreshed on open and on save, and it is the value passed to ProjectSaved and
        /// ProjectClosing subscribers.
        /// </summary>
        private string projectPath = "";
        /// <summary>
        /// Commands waiting for ProcessQueue; each one is an EventState value whose name matches
        /// the state it moves to.
        /// </summary>
        private Queue<EventState> commandQueue = new Queue<EventState>();
        /// <summary>
        /// -1 means no track was selected; it is captured from SelectedTrackIndex when a project
        /// opens.
        /// </summary>
        private int lastSelectedTrackIndex = -1;
        /// <summary>
        /// currentState records the latest host or project transition. hostState holds only the
        /// host lifecycle (Idle, Starting, Running, Stopping, Stopped) and decides which commands
        /// are accepted.
        /// </summary>
        private EventState currentState = EventState.Idle;
        private EventState hostState = EventState.Idle;
        /// <summary>
        /// These are public fields, so outside code can change them and thereby open or close the
        /// gates that every notification handler checks.
        /// </summary>
        public EventState ProjectState = EventState.ProjectClosed;
        public EventState MonitorState = EventState.MonitorIdle;

        /// <summary>
        /// Assigning VegasApp subscribes every host handler immediately; ShutdownStateActive starts
        /// out false so that callbacks are processed.
        /// </summary>
        public VegasEventMonitor(Vegas vegasApp, SavedPositionList owner)
        {
            VegasApp = vegasApp;
            this.owner = owner;
            ShutdownStateActive = false;
        }

        /// <summary>
        /// While true, most host callbacks return at once. The render, playback and project-opened
        /// callbacks do not check it, and OnProjectOpened clears it.
        /// </summary>
        public bool ShutdownStateActive { get; set; }
        public string AppLocalPath { get; set; }

        /// <summary>
        /// Only the two ProjectPathEventHandler events carry data, the project folder; subscribers
        /// of the others read state such as SelectedTrack or ProjectState themselves.
        /// </summary>
        public event MonitorEventHandler MonitoringStarting;
        public event MonitorEventHandler MonitoringStarted;
        public event MonitorEventHandler AppActivated;
        public event ProjectPathEventHandler ProjectClosing;
        public event MonitorEventHandler ProjectClosed;
        public event MonitorEventHandler ProjectOpening;
        public event MonitorEventHandler ProjectOpened;
        public event ProjectPathEventHandler ProjectSaved;
        public event MonitorEventHandler Stopped;
        public event MonitorEventHandler Stopping;
        public event MonitorEventHandler Started;
        public event MonitorEventHandler TrackCountChanged;
        public event MonitorEventHandler TrackStateChanged;
        public event MonitorEventHandler SelectedTrackChanged;
        public event MonitorEventHandler TrackEventCountChanged;
        public event MonitorEventHandler TrackEventStateChanged;
        public event MonitorEventHandler TrackEventTimeChanged;
        public event MonitorEventHandler MarkersChanged;
        public event MonitorEventHandler PlaybackStarted;
        public event MonitorEventHandler PlaybackStopped;
        public event MonitorEventHandler MediaPoolChanged;
        public event MonitorEventHandler RulerFormatChanged;
        public event MonitorEventHandler RenderStarted;
        public event MonitorEventHandler RenderFinished;

        /// <summary>
        /// Read-only views of the host and current state; only ProcessQueue changes currentState
        /// and hostState.
        /// </summary>
        public EventState CurrentState
        {
            get { return currentState; }
        }

        public EventState HostState
        {
            get { return hostState; }
        }

        /// <summary>
        /// Drains the queue right after adding the command, so the command and anything it queues
        /// run before Enqueue returns. The exception is a guard in ProcessQueue that returns early,
        /// which leaves the rest waiting for the next Enqueue.
        /// </summary>
        private void Enqueue(EventState command)
        {
            commandQueue.Enqueue(command);
            ProcessQueue();
        }

        /// <summary>
        /// Accepted only from Idle or Stopped. With a project already loaded it runs Running and
        /// the whole open sequence before returning. Otherwise the host stays in Starting until the
        /// host's AppInitialized callback queues Running.
        /// </summary>
        public void Start()
        {
            Enqueue(EventState.Starting);
        }

        /// <summary>
        /// Accepted only while Running; the Stopping case sets the order of close and stop
        /// notifications.
        /// </summary>
        public void Stop()
        {
            Enqueue(EventState.Stopping);
        }

        /// <summary>
        /// Handles one command per call and then calls itself, so the queue drains with one stack
        /// frame per command, and commands queued by a case run after those already waiting.
        /// Subscribers invoked from here can call Start or Stop, or set off host callbacks that
        /// Enqueue again; that re-enters this method on the same queue in FIFO order. Cases that
        /// break continue the drain, while cases that return stop it and leave later commands
        /// queued.
        /// </summary>
        private void ProcessQueue()
        {
            if (commandQueue.Count <= 0)
            {
                return;
            }

            // BF.aod is raised before the command runs and lowered after the recursive drain
            // returns, so it stays raised through the whole nested drain.
            BF.aod++;
            EventState command = commandQueue.Dequeue();
            switch (command)
            {
                // The Check commands run the matching host-callback handlers with null arguments,
                // so they pass through the same shutdown, open-project, active-monitor and render
                // checks as real callbacks.
                case EventState.CheckTrackEvents:
                    OnTrackEventStateChanged(null, null);
                    break;
                case EventState.CheckTrackState:
                    OnTrackStateChanged(null, null);
                    break;
                case EventState.CheckTrackEventCount:
                    OnTrackEventCountChanged(null, null);
                    break;
                case EventState.CheckTrackCount:
                    OnTrackCountChanged(null, null);
                    break;
                // Stop is honoured only from Running. With a project open it queues
                // ProjectClosing, ProjectClosed and then Stopped, so closing notifications reach
                // subscribers before Stopped. With no project open, only Stopped is queued.
                case EventState.Stopping:
                    if (hostState != EventState.Running)
                    {
                        break;
                    }

                    hostState = EventState.Stopping;
                    currentState = EventState.Stopping;
                    // ProjectSaved is raised with the stored folder before the close commands are
                    // queued, while ProjectState is still ProjectOpen.
                    if (ProjectSaved != null && ProjectState == EventState.ProjectOpen)
                    {
                        ProjectSaved(projectPath);
                    }

                    if (ProjectState == EventState.ProjectOpen)
                    {
                        commandQueue.Enqueue(EventState.ProjectClosing);
                        commandQueue.Enqueue(EventState.ProjectClosed);
                    }
                    // Stopping is raised synchronously here, after any close commands are
                    // queued but before they run, so subscribers see it ahead of
                    // ProjectClosing.
                    Stopping?.Invoke();
                    commandQueue.Enqueue(EventState.Stopped);
                    break;
                case EventState.Stopped:
                    // No host-state check here: a Stopped command is applied from any state.
                    hostState = EventState.Stopped;
                    currentState = EventState.Stopped;
                    // ProjectState is set to ProjectClosed, so ProjectOpening (which requires
                    // ProjectClosed) and ProjectOpen (which requires ProjectOpening or
                    // ProjectClosed) can run the open sequence again after a later Start.
                    ProjectState = EventState.ProjectClosed;
                    MonitorState = EventState.MonitorIdle;
                    Stopped?.Invoke();
                    break;
                case EventState.Starting:
                    // A Start that arrives while Starting, Running or Stopping is ignored, so a
                    // second Start while running does nothing.
                    if (hostState != EventState.Idle && hostState != EventState.Stopped)
                    {
                        break;
                    }

                    hostState = EventState.Starting;
                    currentState = EventState.Starting;
                    MonitorState = EventState.MonitorIdle;
                    try
                    {
                        // The open sequence is queued only for a project that has a file path and
                        // at least one track. If this check throws, the exception is swallowed
                        // and, just as with no project, hostState stays Starting with nothing
                        // queued.
                        if (!string.IsNullOrEmpty(BF.ano.Project.FilePath)
                            && BF.ano.Project.Tracks.Count > 0)
                        {
                            // Trace with a project loaded: Running raises Started; ProjectOpening
                            // moves ProjectState from Closed to Opening; ProjectOpen moves it to
                            // Open and queues MonitorAttaching, MonitorActive and
                            // CheckTrackEvents. MonitorAttaching then queues one more
                            // MonitorActive, which arrives after MonitorState is already Active
                            // and so returns with the queue empty.
                            commandQueue.Enqueue(EventState.Running);
                            commandQueue.Enqueue(EventState.ProjectOpening);
                            commandQueue.Enqueue(EventState.ProjectOpen);
                        }
                    }
                    catch
                    {
                    }
                    break;
                case EventState.Running:
                    // Accepted only from Starting. Started is raised before hostState changes, so
                    // its handlers still see Starting.
                    if (hostState != EventState.Starting)
                    {
                        break;
                    }

                    Started?.Invoke();
                    hostState = EventState.Running;
                    currentState = EventState.Running;
                    MonitorState = EventState.MonitorIdle;
                    break;
                case EventState.MonitorAttaching:
                    // Attaching needs an idle monitor and an open project; otherwise the return
                    // ends the drain and leaves later commands queued.
                    if (MonitorState != EventState.MonitorIdle || ProjectState != EventState.ProjectOpen)
                    {
                        return;
                    }

                    MonitoringStarting?.Invoke();
                    MonitorState = EventState.MonitorAttaching;
                    commandQueue.Enqueue(EventState.MonitorActive);
                    break;
                case EventState.MonitorActive:
                    // Requires MonitorAttaching, so the second MonitorActive (queued by both the
                    // ProjectOpen and MonitorAttaching cases) is dropped once monitoring is
                    // active.
                    if (MonitorState != EventState.MonitorAttaching || ProjectState != EventState.ProjectOpen)
                    {
                        return;
                    }

                    MonitoringStarted?.Invoke();
                    MonitorState = EventState.MonitorActive;
                    break;
                case EventState.Idle:
                    // Accepted only from Running. It returns the host to Idle without a
                    // ProjectClosing step: it raises ProjectClosed directly and resets trackCount
                    // only when a project is open and ProjectClosed has subscribers. ProjectState
                    // is not changed here.
                    if (hostState != EventState.Running)
                    {
                        break;
                    }

                    hostState = EventState.Idle;
                    currentState = EventState.Idle;
                    if (ProjectClosed != null && ProjectState == EventState.ProjectOpen)
                    {
                        ProjectClosed();
                        trackCount = 0;
                    }

                    Stopped?.Invoke();
                    MonitorState = EventState.MonitorIdle;
                    break;
                case EventState.ProjectClosing:
                    // Ignored while the host is Idle; after the host has started, a close command
                    // is handled in every later host state, including Stopping.
                    if (hostState == EventState.Idle)
                    {
                        break;
                    }

                    // Opening, Closing and Closed are left untouched, so repeated close callbacks
                    // raise ProjectClosing at most once per open project.
                    switch (ProjectState)
                    {
                        case EventState.ProjectOpening:
                        case EventState.ProjectClosing:
                        case EventState.ProjectClosed:
                            break;
                        case EventState.ProjectOpen:
                            ProjectState = EventState.ProjectClosing;
                            currentState = EventState.ProjectClosing;
                            // Here ProjectSaved is raised only while the host is still Starting.
                            // On the Stop path, the Stopping case has already raised it and
                            // hostState is Stopping by the time this runs.
                            if (ProjectSaved != null && hostState == EventState.Starting)
                            {
                                ProjectSaved(projectPath);
                            }
                            ProjectClosing?.Invoke(projectPath);
                            break;
                        // Any other value, which is possible because ProjectState is a public
                        // field, moves to Closing without raising events.
                        default:
                            ProjectState = EventState.ProjectClosing;
                            currentState = EventState.ProjectClosing;
                            break;
                    }
                    break;
                case EventState.ProjectClosed:
                    // Only completes a close that the ProjectClosing case began; a ProjectClosed
                    // command that arrives in any other project state is ignored.
                    if (hostState == EventState.Idle || ProjectState != EventState.ProjectClosing)
                    {
                        break;
                    }

                    ProjectState = EventState.ProjectClosed;
                    currentState = EventState.ProjectClosed;
                    ProjectClosed?.Invoke();
                    // Setting MonitorIdle lets MonitorAttaching succeed again on the next open.
                    MonitorState = EventState.MonitorIdle;
                    break;
                case EventState.ProjectOpening:
                    // Before Start the host is Idle, so the return stops the drain here.
                    if (hostState != EventState.Running && hostState != EventState.Starting)
                    {
                        return;
                    }

                    // Accepted only from ProjectClosed, so repeated opening callbacks do not raise
                    // ProjectOpening twice.
                    if (ProjectState != EventState.ProjectClosed)
                    {
                        break;
                    }

                    try
                    {
                        // A project without a file path or tracks is not opened. The return also
                        // means a ProjectOpen queued behind this command stays in the queue until
                        // the next Enqueue.
                        if (string.IsNullOrEmpty(BF.ano.Project.FilePath) || BF.ano.Project.Tracks.Count == 0)
                        {
                            return;
                        }
                    }
                    catch
                    {
                        return;
                    }

                    if (hostState == EventState.Idle)
                    {
                        return;
                    }

                    ProjectState = EventState.ProjectOpening;
                    currentState = EventState.ProjectOpening;
                    ProjectOpening?.Invoke();
                    break;
                case EventState.ProjectOpen:
                    // Completes an open that ProjectOpening began. The check goes through vegas,
                    // the VegasApp instance, rather than BF.ano, and returns with no state change
                    // if the project is missing, has no tracks or the check throws.
                    if (ProjectState == EventState.ProjectOpening)
                    {
                        try
                        {
                            if (vegas.Project == null || vegas.Project.Tracks.Count == 0)
                            {
                                return;
                            }
                        }
                        catch
                        {
                            return;
                        }

                        // projectPath is taken here so that later ProjectSaved and ProjectClosing
                        // events have a folder to pass; lastSelectedTrackIndex records the
                        // selection at open time.
                        projectPath = ProjectFolder;
                        ProjectState = EventState.ProjectOpen;
                        currentState = EventState.ProjectOpen;
                        lastSelectedTrackIndex = SelectedTrackIndex;
                        if (ProjectOpened != null)
                        {
                            ProjectOpened();
                            // trackCount is seeded only when ProjectOpened has subscribers;
                            // otherwise it keeps its old value, and the first track-count callback
                            // compares against that.
                            trackCount = BF.ano.Project.Tracks.Count;
                        }
                        // Monitoring is attached only after ProjectState is Open. CheckTrackEvents
                        // then runs OnTrackEventStateChanged once monitoring is active, which
                        // starts the delayed TrackEventStateChanged notification.
                        commandQueue.Enqueue(EventState.MonitorAttaching);
                        commandQueue.Enqueue(EventState.MonitorActive);
                        commandQueue.Enqueue(EventState.CheckTrackEvents);
                    }
                    else if (ProjectState == EventState.ProjectClosed)
                    {
                        try
                        {
                            if (BF.ano.Project == null
                                || string.IsNullOrEmpty(BF.ano.Project.FilePath)
                                || BF.ano.Project.Tracks.Count == 0)
                            {
                                return;
                            }
                        }
                        catch
                        {
                            return;
                        }

                        // A ProjectOpen command with no accepted ProjectOpening (for example the
                        // host's opened callback after opening was refused for lack of a path)
                        // queues the full Opening and Open pair, provided the project now has a
                        // path and tracks.
                        commandQueue.Enqueue(EventState.ProjectOpening);
                        commandQueue.Enqueue(EventState.ProjectOpen);
                    }
                    break;
            }
            ProcessQueue();
            BF.aod--;
        }

        /// <summary>
        /// Setting this stores the host object and subscribes each host callback below. A second
        /// assignment adds another set of subscriptions without removing the earlier ones, so each
        /// callback would run once per assignment. A null value throws at the first subscription.
        /// </summary>
        public Vegas VegasApp
        {
            get { return vegas; }
            set
            {
                vegas = value;
                vegas.AppActivated += new EventHandler(OnAppActivated);
                vegas.AppDeactivate += new EventHandler(OnAppDeactivate);
                vegas.AppInitialized += new EventHandler(OnAppInitialized);
                vegas.AppSkinChanged += new EventHandler(OnAppSkinChanged);
                vegas.MarkersChanged += new EventHandler(OnMarkersChanged);
                vegas.MediaPoolChanged += new EventHandler(OnMediaPoolChanged);
                vegas.MissingMedia += new MissingMediaEventHandler(OnMissingMedia);
                vegas.PlaybackStarted += new EventHandler(OnPlaybackStarted);
                vegas.PlaybackStopped += new EventHandler(OnPlaybackStopped);
                vegas.ProjectClosed += new EventHandler(OnProjectClosed);
                vegas.ProjectOpened += new EventHandler(OnProjectOpened);
                vegas.ProjectOpening += new ProjectOpeningEventHandler(OnProjectOpening);
                vegas.ProjectSaved += new EventHandler(OnProjectSaved);
                vegas.RenderFinished += new RenderStatusEventHandler(OnRenderFinished);
                vegas.RenderProgress += new RenderStatusEventHandler(OnRenderProgress);
                vegas.RenderStarted += new EventHandler(OnRenderStarted);
                vegas.RulerFormatChanged += new EventHandler(OnRulerFormatChanged);
                vegas.TrackCountChanged += new EventHandler(OnTrackCountChanged);
                vegas.TrackEventCountChanged += new EventHandler(OnTrackEventCountChanged);
                vegas.TrackEventStateChanged += new EventHandler(OnTrackEventStateChanged);
                vegas.TrackEventTimeChanged += new EventHandler(OnTrackEventTimeChanged);
                vegas.TrackStateChanged += new EventHandler(OnTrackStateChanged);
                vegas.StatusLogVideoPlayback += new StatusLogEventHandler(OnStatusLogVideoPlayback);
            }
        }

        public bool HasProjectFolder
        {
            get { return ProjectFolder.Length > 0; }
        }

        /// <summary>
        /// When no track is selected, this selects track 0 through the SelectedTrackIndex setter
        /// (inside its UndoBlock scope) and returns that track. The index is read again after the
        /// assignment, so the returned track is whichever one is selected at that point.
        /// </summary>
        public Track SelectedTrack
        {
            get
            {
                Track track = null;
                int index = SelectedTrackIndex;
                if (index < 0)
                {
                    SelectedTrackIndex = 0;
                }

                track = BF.ano.Project.Tracks[SelectedTrackIndex];

                return track;
            }
        }

        /// <summary>
        /// Index of the first selected track in the host's track order, or -1 when none is
        /// selected; when several are selected, the later ones are ignored.
        /// </summary>
        public int SelectedTrackIndex
        {
            get
            {
                int index = -1;

                foreach (Track item in BF.ano.Project.Tracks)
                {
                    if (item.Selected)
                    {
                        index = item.Index;
                        break;
                    }
                }
                return index;
            }
            // An equal value returns without touching the project. Otherwise every track is set
            // inside one UndoBlock scope so that only the track whose Index equals the value stays
            // selected; a value that matches no track clears the selection. Example: value 2 with
            // tracks 0 to 3 leaves only track 2 selected.
            set
            {
                if (value == SelectedTrackIndex)
                {
                    return;
                }

                int index = value;
                using (new UndoBlock(IH.A(128041)))
                {
                    foreach (Track item in BF.ano.Project.Tracks)
                    {
                        item.Selected = index == item.Index;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the full path of the folder that contains the project file, or an empty string
        /// when BF.ano, its Project or the file path is null or empty. Exceptions are swallowed,
        /// and the method then returns whatever folder held at that moment.
        /// </summary>
        public string ProjectFolder
        {
            get
            {
                string folder = "";
                try
                {
                    if (BF.ano == null)
                    {
                        return folder;
                    }

                    if (BF.ano.Project == null)
                    {
                        return folder;
                    }

                    if (string.IsNullOrEmpty(BF.ano.Project.FilePath))
                    {
                        return folder;
                    }

                    folder = BF.ano.Project.FilePath;
                    if (string.IsNullOrEmpty(folder))
                    {
                        return "";
                    }

                    folder = Directory.GetParent(folder).FullName;
                }
                catch
                {
                }
                return folder;
            }
        }

        /// <summary>
        /// Returns the project file path itself, or an empty string when the path is null or empty;
        /// an exception while reading it also yields an empty string.
        /// </summary>
        public string ProjectFilePath
        {
            get
            {
                string filePath = "";
                try
                {
                    if (string.IsNullOrEmpty(BF.ano.Project.FilePath))
                    {
                        return filePath;
                    }

                    if (BF.ano.Project == null)
                    {
                        return "";
                    }

                    filePath = BF.ano.Project.FilePath;
                    if (string.IsNullOrEmpty(filePath))
                    {
                        return "";
                    }
                }
                catch
                {
                }
                return filePath;
            }
        }

        /// <summary>
        /// Returns AppLocalPath unchanged, which is null until outside code sets it.
        /// </summary>
        public string LocalPath
        {
            get
            {
                string path = AppLocalPath;
                return path;
            }
        }

        /// <summary>
        /// Host callback and target of CheckTrackState. While a project is open, monitoring is
        /// active and no render is running, it starts the delayed TrackStateChanged notification
        /// instead of raising it directly.
        /// </summary>
        private void OnTrackStateChanged(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                if (ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                {
                    if (isRendering)
                    {
                        return;
                    }
                    StartTrackStateTimer();
                }
            }
            catch (Exception ex)
            {
                BF.A(ex, IH.A(128082), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Creates the timer on first use. When one is already pending, it sets Interval and
        /// Enabled again rather than creating a second timer, so one TrackStateChanged is raised
        /// per pending timer.
        /// </summary>
        private void StartTrackStateTimer()
        {
            if (trackStateTimer == null)
            {
                trackStateTimer = new Timer();
                trackStateTimer.Interval = timerInterval;
                trackStateTimer.Tick += new EventHandler(OnTrackStateTimerTick);
                trackStateTimer.Enabled = true;
            }
            else
            {
                trackStateTimer.Interval = timerInterval;
                trackStateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Fires once: the timer is disabled, and the field is nulled in finally so the next
        /// callback creates a new timer. Rendering is checked again because a render may have
        /// started during the delay; subscriber exceptions are swallowed.
        /// </summary>
        private void OnTrackStateTimerTick(object sender, EventArgs e)
        {
            try
            {
                trackStateTimer.Enabled = false;
                if (isRendering)
                {
                    return;
                }

                TrackStateChanged?.Invoke();
            }
            catch
            {
            }
            finally
            {
                trackStateTimer = null;
            }
        }

        /// <summary>
        /// Unlike the neighbouring handlers, this one raises TrackEventTimeChanged directly with no
        /// timer, so every accepted host callback reaches subscribers.
        /// </summary>
        private void OnTrackEventTimeChanged(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                if (ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                {
                    if (isRendering)
                    {
                        return;
                    }
                    TrackEventTimeChanged?.Invoke();
                }
            }
            catch (Exception ex)
            {
                BF.A(ex, IH.A(128149), ex.ToString(), "");
            }
        }

        private void StartTrackEventTimeTimer()
        {
            if (trackEventTimeTimer == null)
            {
                trackEventTimeTimer = new Timer();
                trackEventTimeTimer.Interval = timerInterval;
                trackEventTimeTimer.Tick += new EventHandler(OnTrackEventTimeTimerTick);
                trackEventTimeTimer.Enabled = true;
            }
            else
            {
                trackEventTimeTimer.Interval = timerInterval;
                trackEventTimeTimer.Enabled = true;
            }
        }

        private void OnTrackEventTimeTimerTick(object sender, EventArgs e)
        {
            try
            {
                trackEventTimeTimer.Enabled = false;
                TrackEventTimeChanged?.Invoke();
            }
            catch
            {
            }
            finally
            {
                trackEventTimeTimer = null;
            }
        }

        /// <summary>
        /// Starts the TrackEventStateChanged delay under the same gates; it is also reached through
        /// the CheckTrackEvents command queued when a project opens.
        /// </summary>
        private void OnTrackEventStateChanged(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                if (ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                {
                    if (isRendering)
                    {
                        return;
                    }
                    StartTrackEventStateTimer();
                }
            }
            catch (Exception ex)
            {
                BF.A(ex, IH.A(128224), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Raises TrackEventCountChanged directly under the usual gates. A subscriber exception
        /// goes to BF.A through the inner catch, and the outer catch swallows anything else.
        /// </summary>
        private void OnTrackEventCountChanged(object sender, EventArgs e)
        {
            try
            {
                if (ShutdownStateActive)
                {
                    return;
                }

                if (ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                {
                    try
                    {
                        if (isRendering)
                        {
                            return;
                        }
                        TrackEventCountChanged?.Invoke();
                    }
                    catch (Exception ex)
                    {
                        BF.A(ex, IH.A(128301), ex.ToString(), "");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the delayed notification only when TrackCountChanged has subscribers and the live
        /// track count differs from the cached trackCount; the whole check runs inside a
        /// TraceScope.
        /// </summary>
        private void OnTrackCountChanged(object sender, EventArgs e)
        {
            using (new TraceScope(IH.A(128378), TraceScope.TraceCategory.C))
            {
                try
                {
                    if (ShutdownStateActive)
                    {
                        return;
                    }

                    if (ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                    {
                        if (isRendering)
                        {
                            return;
                        }

                        if (TrackCountChanged != null && trackCount != BF.ano.Project.Tracks.Count)
                        {
                            StartTrackCountTimer();
                        }
                    }
                }
                catch (Exception ex)
                {
                    BF.A(ex, IH.A(128439), ex.ToString(), "");
                }
            }
        }

        private void StartTrackCountTimer()
        {
            if (trackCountTimer == null)
            {
                trackCountTimer = new Timer();
                trackCountTimer.Interval = timerInterval;
                trackCountTimer.Tick += new EventHandler(OnTrackCountTimerTick);
                trackCountTimer.Enabled = true;
            }
            else
            {
                trackCountTimer.Interval = timerInterval;
                trackCountTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Compares the counts again at tick time and updates trackCount before raising. Example:
        /// cache 3, a track is added (4) and removed again (3) within the delay; the first callback
        /// starts the timer, and the tick sees 3 equal to 3 and raises nothing.
        /// </summary>
        private void OnTrackCountTimerTick(object sender, EventArgs e)
        {
            using (new TraceScope(IH.A(128506), TraceScope.TraceCategory.C))
            {
                try
                {
                    trackCountTimer.Enabled = false;
                    if (TrackCountChanged != null && trackCount != BF.ano.Project.Tracks.Count)
                    {
                        trackCount = BF.ano.Project.Tracks.Count;
                        TrackCountChanged();
                    }
                }
                catch
                {
                }
                finally
                {
                    trackCountTimer = null;
                }
            }
        }

        private void StartSelectionTimer()
        {
            if (selectionTimer == null)
            {
                selectionTimer = new Timer();
                selectionTimer.Interval = timerInterval;
                selectionTimer.Tick += new EventHandler(OnSelectionTimerTick);
                selectionTimer.Enabled = true;
            }
            else
            {
                selectionTimer.Interval = timerInterval;
                selectionTimer.Enabled = true;
            }
        }

        private void OnSelectionTimerTick(object sender, EventArgs e)
        {
            try
            {
                selectionTimer.Enabled = false;
                trackStatePending = false;
                if (lastSelectedTrackIndex != SelectedTrackIndex)
                {
                    lastSelectedTrackIndex = SelectedTrackIndex;
                    SelectedTrackChanged?.Invoke();
                }
                else if (trackCountPending)
                {
                    trackCountPending = false;
                    trackCount = BF.ano.Project.Tracks.Count;
                    TrackCountChanged();
                }
                else if (trackStatePending)
                {
                    TrackStateChanged?.Invoke();
                }
            }
            catch
            {
            }
            finally
            {
                selectionTimer = null;
            }
        }

        /// <summary>
        /// Unlike the other starters, a pending timer is disabled and re-enabled, which restarts
        /// its countdown. A steady stream of callbacks less than 200 ms apart therefore keeps
        /// postponing TrackEventStateChanged until they pause.
        /// </summary>
        private void StartTrackEventStateTimer()
        {
            if (trackEventStateTimer == null)
            {
                trackEventStateTimer = new Timer();
                trackEventStateTimer.Interval = timerInterval;
                trackEventStateTimer.Tick += new EventHandler(OnTrackEventStateTimerTick);
                trackEventStateTimer.Enabled = true;
            }
            else
            {
                trackEventStateTimer.Enabled = false;
                trackEventStateTimer.Interval = timerInterval;
                trackEventStateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Same one-shot pattern as the other ticks: disable, raise, then null the field so the
        /// next callback builds a new timer.
        /// </summary>
        private void OnTrackEventStateTimerTick(object sender, EventArgs e)
        {
            try
            {
                trackEventStateTimer.Enabled = false;
                TrackEventStateChanged?.Invoke();
            }
            catch
            {
            }
            finally
            {
                trackEventStateTimer = null;
            }
        }

        /// <summary>
        /// Forwarded only while a project is open and monitoring is active; unlike most handlers, a
        /// running render does not block it. Failures are shown in a message box and passed to
        /// BF.A.
        /// </summary>
        private void OnRulerFormatChanged(object sender, EventArgs e)
        {
            try
            {
                if (ShutdownStateActive)
                {
                    return;
                }

                if (ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                {
                    RulerFormatChanged?.Invoke();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(128567), MessageBoxButtons.OK);
                BF.A(ex, IH.A(128618), ex.ToString(), "");
            }
        }

        /// <summary>
        /// isRendering is set before any check, so render suppression applies even when no project
        /// is open. RenderStarted is raised only for an open project, and ShutdownStateActive is
        /// not consulted.
        /// </summary>
        private void OnRenderStarted(object sender, EventArgs e)
        {
            try
            {
                isRendering = true;
                if (ProjectState == EventState.ProjectOpen)
                {
                    RenderStarted?.Invoke();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(128687), MessageBoxButtons.OK);
                BF.A(ex, IH.A(128728), ex.ToString(), "");
            }
        }

        /// <summary>
        /// RenderFinished subscribers run while isRendering is still true; the flag is cleared only
        /// after they return without throwing.
        /// </summary>
        private void OnRenderFinished(object sender, RenderStatusEventArgs e)
        {
            try
            {
                if (ProjectState == EventState.ProjectOpen)
                {
                    RenderFinished?.Invoke();
                }
                isRendering = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(128787), MessageBoxButtons.OK);
                BF.A(ex, IH.A(128830), ex.ToString(), "");
            }
        }

        private void StartRenderFinishedTimer()
        {
            if (renderFinishedTimer == null)
            {
                renderFinishedTimer = new Timer();
                renderFinishedTimer.Interval = renderTimerInterval;
                renderFinishedTimer.Tick += new EventHandler(OnRenderFinishedTimerTick);
                renderFinishedTimer.Enabled = true;
            }
            else
            {
                renderFinishedTimer.Interval = renderTimerInterval;
            }
        }

        private void OnRenderFinishedTimerTick(object sender, EventArgs e)
        {
            renderFinishedTimer.Enabled = false;
            isRendering = false;
            RenderFinished?.Invoke();
            renderFinishedTimer = null;
        }

        /// <summary>
        /// One-shot flag: the activate and deactivate callbacks set it, and it makes
        /// OnMediaPoolChanged swallow the next media pool callback and clear itself.
        /// </summary>
        public bool IgnoreMediaPoolChange { get; set; }

        /// <summary>
        /// With a project open, this refreshes projectPath before raising ProjectSaved. With
        /// ProjectClosed, it queues the open pair, so a project refused at open because it had no
        /// file path is opened after a save, provided it also has tracks.
        /// </summary>
        private void OnProjectSaved(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                if (ProjectState == EventState.ProjectOpen)
                {
                    projectPath = ProjectFolder;
                    ProjectSaved?.Invoke(projectPath);
                }
                else if (ProjectState == EventState.ProjectClosed)
                {
                    Enqueue(EventState.ProjectOpening);
                    Enqueue(EventState.ProjectOpen);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(128891), MessageBoxButtons.OK);
                BF.A(ex, IH.A(128930), ex.ToString(), "");
            }
        }

        /// <summary>
        /// BF.A is called before the shutdown check, so it runs for every host close. Each Enqueue
        /// drains the queue, so ProjectClosing has finished and raised its events before
        /// ProjectClosed is queued. The shutdown return also skips the GC.Collect call at the end.
        /// </summary>
        private void OnProjectClosed(object sender, EventArgs e)
        {
            BF.A((Exception)null, "", IH.A(128987));
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                Enqueue(EventState.ProjectClosing);
                Enqueue(EventState.ProjectClosed);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129040), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129081), ex.ToString(), "");
            }
            GC.Collect();
        }

        /// <summary>
        /// Queues ProjectOpening, which is refused while the project still has no file path or
        /// tracks; in that case the later opened callback takes the Closed path and queues the pair
        /// again.
        /// </summary>
        private void OnProjectOpening(object sender, ProjectOpeningEventArgs e)
        {
            try
            {
                if (ShutdownStateActive)
                {
                    return;
                }

                Enqueue(EventState.ProjectOpening);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129140), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129183), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Ignores ShutdownStateActive and clears it only after ProjectOpen has been processed, so
        /// handlers run during this open, such as CheckTrackEvents, still see the earlier flag
        /// value.
        /// </summary>
        private void OnProjectOpened(object sender, EventArgs e)
        {
            try
            {
                Enqueue(EventState.ProjectOpen);
                ShutdownStateActive = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129244), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129285), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Both playback handlers forward only while not rendering, with a project open and
        /// monitoring active; neither consults ShutdownStateActive.
        /// </summary>
        private void OnPlaybackStopped(object sender, EventArgs e)
        {
            try
            {
                if (!isRendering)
                {
                    if (ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                    {
                        PlaybackStopped?.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129344), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129389), ex.ToString(), "");
            }
        }

        private void OnPlaybackStarted(object sender, EventArgs e)
        {
            try
            {
                if (!isRendering && ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                {
                    PlaybackStarted?.Invoke();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129452), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129497), ex.ToString(), "");
            }
        }

        private void OnMissingMedia(object sender, MissingMediaEventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }
        }

        /// <summary>
        /// The IgnoreMediaPoolChange flag is consumed before the render and state checks. Example:
        /// an activation sets the flag; the next media pool callback clears it and raises nothing;
        /// the one after is forwarded if the gates allow.
        /// </summary>
        private void OnMediaPoolChanged(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                if (IgnoreMediaPoolChange)
                {
                    IgnoreMediaPoolChange = false;
                    return;
                }
                if (!isRendering && ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                {
                    MediaPoolChanged?.Invoke();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129560), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129607), ex.ToString(), "");
            }
        }

        private void StartMediaPoolTimer()
        {
            if (mediaPoolTimer == null)
            {
                mediaPoolTimer = new Timer();
                mediaPoolTimer.Interval = timerInterval;
                mediaPoolTimer.Tick += new EventHandler(OnMediaPoolTimerTick);
                mediaPoolTimer.Enabled = true;
            }
            else
            {
                mediaPoolTimer.Interval = timerInterval;
                mediaPoolTimer.Enabled = true;
            }
        }

        private void OnMediaPoolTimerTick(object sender, EventArgs e)
        {
            try
            {
                mediaPoolTimer.Enabled = false;
                MediaPoolChanged?.Invoke();
            }
            catch
            {
            }
            finally
            {
                mediaPoolTimer = null;
            }
        }

        /// <summary>
        /// Forwarded directly under the render, open-project and active-monitor gates; errors go
        /// only to BF.A, with no message box.
        /// </summary>
        private void OnMarkersChanged(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                if (!isRendering && ProjectState == EventState.ProjectOpen && MonitorState == EventState.MonitorActive)
                {
                    MarkersChanged?.Invoke();
                }
            }
            catch (Exception ex)
            {
                BF.A(ex, IH.A(129672), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Queues Running, which takes effect only if Start has already moved the host to Starting.
        /// DoEvents then pumps pending window messages, which can run timer ticks and other
        /// callbacks before this handler returns.
        /// </summary>
        private void OnAppInitialized(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                Enqueue(EventState.Running);
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129733), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129776), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Only arms IgnoreMediaPoolChange, and not while rendering, so the next media pool
        /// callback after deactivation is dropped.
        /// </summary>
        private void OnAppDeactivate(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                if (isRendering)
                {
                    return;
                }
                IgnoreMediaPoolChange = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129837), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129878), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Arms IgnoreMediaPoolChange and raises AppActivated without checking project or monitor
        /// state; it is skipped while rendering.
        /// </summary>
        private void OnAppActivated(object sender, EventArgs e)
        {
            if (ShutdownStateActive)
            {
                return;
            }

            try
            {
                if (isRendering)
                {
                    return;
                }
                IgnoreMediaPoolChange = true;
                AppActivated?.Invoke();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Concat(ex.Message, IH.A(8327), ex.InnerException), IH.A(129937), MessageBoxButtons.OK);
                BF.A(ex, IH.A(129976), ex.ToString(), "");
            }
        }

        private void OnAppSkinChanged(object sender, EventArgs e)
        {
            bool shutdownStateActive = ShutdownStateActive;
        }

        private void OnRenderProgress(object sender, RenderStatusEventArgs e)
        {
            bool shutdownStateActive = ShutdownStateActive;
        }

        private void OnStatusLogVideoPlayback(object sender, StatusLogEventArgs e)
        {
        }

        public delegate void MonitorEventHandler();

        public delegate void ProjectPathEventHandler(string ProjectPath);

        /// <summary>
        /// One enum serves both as queue commands and as state values. Idle to Stopped are used for
        /// hostState, ProjectOpening to ProjectClosed for ProjectState, and MonitorIdle to
        /// MonitorActive for MonitorState. The Check values appear only as commands that rerun a
        /// handler.
        /// </summary>
        public enum EventState
        {
            None,
            Idle,
            Starting,
            Running,
            Stopping,
            Stopped,
            ProjectOpening,
            ProjectOpen,
            ProjectClosing,
            ProjectClosed,
            MonitorIdle,
            MonitorAttaching,
            MonitorActive,
            CheckTrackEvents,
            CheckTrackState,
            CheckTrackEventCount,
            CheckTrackCount
        }
    }
}
