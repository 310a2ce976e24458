// Stand-in for the host's API, written from the project's callers: the application object, transport, undo,
// custom commands and dockable views. Public helpers a host program calls to drive it: NewProject, OpenProject,
// CloseProject, SaveProject, Render, ActivateApp, DeactivateApp, InitializeApp, ChangeSkin, ChangeRulerFormat,
// ReportMissingMedia, LogVideoPlayback, ExitApp; Transport.Play/Stop; CustomCommand.Invoke/PopupMenu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Sony.Vegas
{
    public class Vegas
    {
        readonly List<DockableControl> dockViews = new List<DockableControl>();

        public Vegas()
        {
            Project = new Project(this, null);
            Transport = new TransportControl(this);
            PlugIns = PlugInNode.CreateTree();
            Transitions = PlugIns.GetChildByName("Transitions");
        }

        public Project Project { get; private set; }
        public TransportControl Transport { get; }
        public PlugInNode PlugIns { get; }
        public PlugInNode Transitions { get; }
        public IWin32Window MainWindow { get; set; }

        public event EventHandler AppActivated, AppDeactivate, AppInitialized, AppSkinChanged, RulerFormatChanged;
        public event EventHandler ProjectClosed, ProjectOpened, ProjectSaved, PlaybackStarted, PlaybackStopped, RenderStarted;
        public event EventHandler MarkersChanged, MediaPoolChanged, TrackCountChanged, TrackStateChanged;
        public event EventHandler TrackEventCountChanged, TrackEventStateChanged, TrackEventTimeChanged;
        public event ProjectOpeningEventHandler ProjectOpening;
        public event MissingMediaEventHandler MissingMedia;
        public event RenderStatusEventHandler RenderProgress, RenderFinished;
        public event StatusLogEventHandler StatusLogVideoPlayback;

        internal void Raise(Change change)
        {
            EventHandler handler =
                change == Change.TrackCount ? TrackCountChanged :
                change == Change.TrackState ? TrackStateChanged :
                change == Change.EventCount ? TrackEventCountChanged :
                change == Change.EventTime ? TrackEventTimeChanged :
                change == Change.EventState ? TrackEventStateChanged :
                change == Change.Markers ? MarkersChanged : MediaPoolChanged;
            Fire(handler);
        }

        internal void Fire(EventHandler handler) => handler?.Invoke(this, EventArgs.Empty);
        internal void Playback(bool started) => Fire(started ? PlaybackStarted : PlaybackStopped);

        // Closes the current project and starts an empty one (ProjectClosed, then ProjectOpened).
        public Project NewProject(string filePath = null)
        {
            Fire(ProjectClosed);
            Project = new Project(this, filePath);
            Fire(ProjectOpened);
            return Project;
        }

        // Closes the current project and opens one at filePath: ProjectClosed, ProjectOpening, then build
        // (no change events while it runs), then ProjectOpened with the project unmodified.
        public Project OpenProject(string filePath, Action<Project> build = null)
        {
            Fire(ProjectClosed);
            ProjectOpening?.Invoke(this, new ProjectOpeningEventArgs());
            var project = new Project(this, filePath);
            build?.Invoke(project);
            project.IsModified = false;
            Project = project;
            Fire(ProjectOpened);
            return project;
        }

        // Raises ProjectClosed and leaves an empty, unnamed project in its place.
        public void CloseProject()
        {
            Fire(ProjectClosed);
            Project = new Project(this, null);
        }

        // Writes a short text file at Project.FilePath; false when there is no path or it cannot be written.
        public bool SaveProject()
        {
            Project p = Project;
            if (string.IsNullOrEmpty(p.FilePath)) return false;
            var lines = new List<string> { "Project stand-in file" };
            foreach (Track t in p.Tracks)
                lines.Add(string.Format("Track {0} {1} '{2}': {3} events", t.Index, t.MediaType, t.Name, t.Events.Count));
            try { File.WriteAllLines(p.FilePath, lines); }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { return false; }
            p.IsModified = false;
            Fire(ProjectSaved);
            return true;
        }

        // RenderStarted, then whileRendering (changes the host makes while it renders), RenderProgress, RenderFinished.
        public void Render(Action whileRendering = null)
        {
            Fire(RenderStarted);
            whileRendering?.Invoke();
            RenderProgress?.Invoke(this, new RenderStatusEventArgs());
            RenderFinished?.Invoke(this, new RenderStatusEventArgs());
        }

        public void ActivateApp() => Fire(AppActivated);
        public void DeactivateApp() => Fire(AppDeactivate);
        public void InitializeApp() => Fire(AppInitialized);
        public void ChangeSkin() => Fire(AppSkinChanged);
        public void ChangeRulerFormat() => Fire(RulerFormatChanged);
        public void ReportMissingMedia() => MissingMedia?.Invoke(this, new MissingMediaEventArgs());
        public void LogVideoPlayback() => StatusLogVideoPlayback?.Invoke(this, new StatusLogEventArgs());

        /// <summary>
        /// Does nothing in this stub, unlike Vegas, which redraws its user interface to show
        /// changes made by a script.
        /// </summary>
        public void UpdateUI() { }

        // Dock views float in their own window, closed through OnClosing; ExitApp runs the app-closing calls.
        public bool FindDockView(string name) => dockViews.Any(v => v.DisplayName == name);

        public bool ActivateDockView(string name)
        {
            DockableControl view = dockViews.FirstOrDefault(v => v.DisplayName == name);
            view?.FindForm()?.Activate();
            return view != null;
        }

        public void LoadDockView(DockableControl view)
        {
            var window = new Form { Text = view.DisplayName, ClientSize = view.DefaultFloatingSize, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false };
            view.Dock = DockStyle.Fill;
            window.Controls.Add(view);
            window.FormClosing += (s, e) => view.OnClosing(e);
            window.FormClosed += (s, e) => dockViews.Remove(view);
            dockViews.Add(view);
            window.Show(MainWindow);
            view.OnLoaded(EventArgs.Empty);
        }

        // Asks every dock view whether the application may close; false if one cancels. Otherwise closes them.
        public bool ExitApp()
        {
            var closing = new CancelEventArgs();
            foreach (DockableControl v in dockViews.ToArray()) v.OnAppWindowClosing(closing);
            if (closing.Cancel) return false;
            foreach (DockableControl v in dockViews.ToArray())
            {
                v.OnAppWindowClosed(EventArgs.Empty);
                v.FindForm()?.Close();
            }
            return true;
        }
    }

    public class TransportControl
    {
        readonly Vegas vegas;
        Timecode cursor = new Timecode();
        bool playing;
        internal TransportControl(Vegas vegas) { this.vegas = vegas; }

        public Timecode CursorPosition { get => cursor; set => cursor = value ?? new Timecode(); }
        public Timecode SelectionStart { get; set; } = new Timecode();
        public Timecode SelectionLength { get; set; } = new Timecode();
        public void Play() { if (!playing) { playing = true; vegas.Playback(true); } }
        public void Stop() { if (playing) { playing = false; vegas.Playback(false); } }
        /// <summary>
        /// Does nothing in this stub, unlike Vegas, which scrolls the timeline so the cursor is in
        /// view. The centerInWindow argument is ignored.
        /// </summary>
        public void ViewCursor(bool centerInWindow) { }
    }

    // One undo step; Log keeps the label of every block opened, OpenCount the blocks not yet disposed.
    public class UndoBlock : IDisposable
    {
        public static readonly List<string> Log = new List<string>();
        public static int OpenCount { get; private set; }
        bool open = true;

        /// <summary>
        /// Opening a block here only records its name in Log and raises OpenCount. Unlike Vegas,
        /// the edits made while the block is open are not gathered into one undo step.
        /// </summary>
        public UndoBlock(string name) { Log.Add(name); OpenCount++; }

        public void Dispose()
        {
            if (!open) return;
            open = false;
            OpenCount--;
        }
    }

    public interface ICustomCommandModule
    {
        void InitializeModule(Vegas vegas);
        ICollection GetCustomCommands();
    }

    public class CustomCommand
    {
        public CustomCommand(CommandCategory category, string name) { DisplayName = name; }

        public bool Checked { get; set; }
        public string DisplayName { get; set; }
        public string IconFile { get; set; }
        public string MenuItemName { get; set; }
        public event EventHandler Invoked, MenuPopup;

        public void Invoke() => Invoked?.Invoke(this, EventArgs.Empty);
        public void PopupMenu() => MenuPopup?.Invoke(this, EventArgs.Empty);
    }

    public class DockableControl : UserControl
    {
        public DockableControl(string name) { Name = name; DisplayName = name; }

        public string DisplayName { get; set; }
        public CustomCommand AutoLoadCommand { get; set; }
        public bool PersistDockWindowState { get; set; }
        public virtual DockWindowStyle DefaultDockWindowStyle => DockWindowStyle.FloatingOnly;
        public virtual Size DefaultFloatingSize => new Size(400, 300);

        protected internal virtual void OnLoaded(EventArgs args) { }
        protected internal virtual void OnClosing(CancelEventArgs args) { }
        protected internal virtual void OnAppWindowClosing(CancelEventArgs args) { }
        protected internal virtual void OnAppWindowClosed(EventArgs args) { }
    }
}
