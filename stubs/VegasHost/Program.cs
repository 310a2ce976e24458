// Stand-in for the host program (the video editor) that loads the extension: it loads the extension
// assembly by path, finds its ICustomCommandModule, calls InitializeModule and GetCustomCommands, opens a
// project made from the media files given on the command line and runs the extension's View command, so
// its dock view is loaded and shown. The commands also sit in the main window's View menu.
// Usage: VegasHost.exe EXTENSION.dll [--project FILE.veg] [--screenshot FILE.png] [MEDIA...]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sony.Vegas;

namespace VegasHost
{
    static class Program
    {
        static int exitCode;
        static bool exiting;

        [STAThread]
        static int Main(string[] args)
        {
            string extension = null, project = null, screenshot = null;
            var media = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--project" && i + 1 < args.Length) project = args[++i];
                else if (args[i] == "--screenshot" && i + 1 < args.Length) screenshot = args[++i];
                else if (extension == null) extension = args[i];
                else media.Add(args[i]);
            }
            if (extension == null)
            {
                Console.Error.WriteLine("usage: VegasHost.exe EXTENSION.dll [--project FILE.veg] [--screenshot FILE.png] [MEDIA...]");
                return 2;
            }
            // The project needs a saved path (the extension ignores unsaved projects); by default one in the temp folder.
            project = Path.GetFullPath(project ?? Path.Combine(Path.GetTempPath(), "VegasHost", "Untitled.veg"));
            Directory.CreateDirectory(Path.GetDirectoryName(project));

            Application.EnableVisualStyles();
            var vegas = new Vegas();
            var main = new Form { Text = "VegasHost - " + Path.GetFileName(project), ClientSize = new Size(640, 80) };
            var viewMenu = new ToolStripMenuItem("&View");
            var menu = new MenuStrip();
            menu.Items.Add(viewMenu);
            main.MainMenuStrip = menu;
            main.Controls.Add(menu);
            vegas.MainWindow = main;
            // A dock view may refuse the close, unless the host is exiting on its own (screenshot taken, load failed).
            main.FormClosing += (s, e) => e.Cancel = !vegas.ExitApp() && !exiting;
            main.Shown += (s, e) =>
            {
                List<CustomCommand> commands = LoadExtension(vegas, Path.GetFullPath(extension));
                if (commands == null) { exitCode = 1; exiting = true; main.Close(); return; }
                foreach (CustomCommand command in commands)
                {
                    var item = new ToolStripMenuItem(command.MenuItemName ?? command.DisplayName);
                    item.Click += (o, a) => command.Invoke();
                    viewMenu.DropDownItems.Add(item);
                    viewMenu.DropDownOpening += (o, a) => { command.PopupMenu(); item.Checked = command.Checked; };
                }
                vegas.InitializeApp();
                vegas.OpenProject(project, p => AddMedia(p, media));
                // The extension's commands are View commands: each opens (or activates) its dock view.
                foreach (CustomCommand command in commands) command.Invoke();
                if (screenshot != null) SaveScreenshotLater(main, screenshot);
            };
            Application.Run(main);
            return exitCode;
        }

        // Loads the assembly by path as the host does and returns the commands of its modules; null if it cannot be loaded.
        static List<CustomCommand> LoadExtension(Vegas vegas, string path)
        {
            try
            {
                Assembly assembly = Assembly.LoadFrom(path);
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var commands = new List<CustomCommand>();
                foreach (Type type in types.Where(t => typeof(ICustomCommandModule).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
                {
                    var module = (ICustomCommandModule)Activator.CreateInstance(type);
                    module.InitializeModule(vegas);
                    var list = module.GetCustomCommands();
                    if (list != null) commands.AddRange(list.OfType<CustomCommand>());
                }
                if (commands.Count == 0) Console.Error.WriteLine("VegasHost: no custom commands in " + path);
                return commands;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("VegasHost: cannot load " + path + ": " + e);
                return null;
            }
        }

        // Each file becomes one event, placed after the one before: on the video track when the file has video,
        // else on the audio track. Without files, an empty video and audio track.
        static void AddMedia(Project project, List<string> files)
        {
            var videoTrack = new VideoTrack();
            var audioTrack = new AudioTrack();
            project.Tracks.Add(videoTrack);
            project.Tracks.Add(audioTrack);
            Timecode start = new Timecode();
            foreach (string file in files)
            {
                Media media = project.MediaPool.AddMedia(Path.GetFullPath(file));
                if (media == null)
                {
                    Console.Error.WriteLine("VegasHost: skipped " + file + " (missing or not a media file)");
                    continue;
                }
                MediaStream stream = media.Streams[0]; // the video stream comes first when there is one
                TrackEvent ev = stream is VideoStream ? (TrackEvent)new VideoEvent(start, stream.Length, null) : new AudioEvent(start, stream.Length, null);
                (stream is VideoStream ? (Track)videoTrack : audioTrack).Events.Add(ev);
                ev.AddTake(stream);
                start = ev.End;
            }
        }

        // Once the dock view has loaded and the extension's timers have run, saves its window as a PNG and exits.
        static void SaveScreenshotLater(Form main, string path)
        {
            var timer = new Timer { Interval = 2000 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main && f.Owner == main);
                if (window == null)
                {
                    Console.Error.WriteLine("VegasHost: no dock view window to save");
                    exitCode = 1;
                }
                else
                {
                    // What is on screen, so every child control shows as drawn (DrawToBitmap misses them under Mono).
                    Rectangle area = window.RectangleToScreen(window.ClientRectangle);
                    using (var bitmap = new Bitmap(area.Width, area.Height))
                    {
                        using (Graphics g = Graphics.FromImage(bitmap)) g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                        bitmap.Save(Path.GetFullPath(path), ImageFormat.Png);
                    }
                    Console.WriteLine("VegasHost: saved " + Path.GetFullPath(path));
                }
                exiting = true;
                main.Close();
            };
            timer.Start();
        }
    }
}
