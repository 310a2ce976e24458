/*
 * Runs the panel's media tools against real files that ffmpeg generates in each project's folder.
 * Panel builds a project, makes its folder the process's working directory, shows the panel, and
 * on Dispose closes the leftover tool forms and restores the directory. SilentClips uses RunFfmpeg
 * to make clips and puts them on a video track, so grid rows can be selected before the silence
 * form is opened; Regions renders the resulting regions for comparison. Other tests call the
 * silence-line parser, the feedback form and ffMpeg.Converter directly, with mail kept through the
 * MAIL_OUTBOX environment variable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
    /// <summary>
    /// The media browser (I), silences to regions (Z), the feedback mail and ffmpeg's media details,
    /// each opened as the panel opens it. Z finds ffmpeg by the name "!!!ffmpeg.exe" (64-bit) on the
    /// PATH, which .ci/run links to /usr/bin/ffmpeg.
    /// </summary>
    public class MediaTests
    {
        /// <summary>
        /// An absolute path, so this class's own runs do not depend on the PATH.
        /// </summary>
        const string Ffmpeg = "/usr/bin/ffmpeg";

        /// <summary>The panel on a form, loaded as the dock view loads it; the working folder is the project's (ffmpeg writes Z's output file NUL there).</summary>
        sealed class Panel : IDisposable
        {
            public readonly Vegas Vegas;
            public readonly A.Q Q;
            public readonly string Folder;
            readonly Form form = new Form();
            /// <summary>
            /// Captured at construction so Dispose can restore the current directory, which every
            /// test in the process shares.
            /// </summary>
            readonly string workingFolder = Environment.CurrentDirectory;

            public Panel(Action<Project, string> build)
            {
                string folder = null;
                // The folder is only known inside the build callback, from the new project's file
                // path, so it is captured there; build may be null.
                Vegas = TestHost.NewProject(p => { folder = Path.GetDirectoryName(p.FilePath); build?.Invoke(p, folder); });
                Folder = folder;
                // Set before the panel is shown, so everything started from here on runs in the
                // project folder.
                Environment.CurrentDirectory = Folder;
                Q = TestHost.ShowPanel(form);
            }

            public DataGridView Grid => TestHost.Get<DataGridView>(Q, "qw");

            /// <summary>Selects the rows in this order, as clicks from the first to the last would, and lets the panel
            /// follow (it selects the events, and the monitor's 200 ms timer then rebuilds the grid, keeping the selection).</summary>
            public void SelectRows(params int[] rows)
            {
                Grid.ClearSelection();
                foreach (int row in rows) Grid.Rows[row].Selected = true;
                // 500 ms spans more than two ticks of the 200 ms timer.
                TestHost.Pump(500);
            }

            /// <summary>Z as the grid menu's item opens it (OI).</summary>
            public A.Z OpenSilenceForm()
            {
                // OI is invoked as an event handler with a null sender; Single fails the test when
                // no form, or more than one, opened.
                TestHost.Call(Q, "OI", null, EventArgs.Empty);
                TestHost.Pump(100);
                return Application.OpenForms.OfType<A.Z>().Single();
            }

            public void Dispose()
            {
                // The forms are copied with ToList before closing, because closing removes them
                // from Application.OpenForms while it would be enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is A.Z || f is A.I).ToList()) f.Close();
                form.Close();
                form.Dispose();
                Environment.CurrentDirectory = workingFolder;
            }
        }

        /// <summary>Runs ffmpeg and returns what it wrote to stderr.</summary>
        static string RunFfmpeg(string arguments)
        {
            // -y overwrites existing outputs without asking; stderr is redirected because that is
            // where ffmpeg writes its log and reports.
            var start = new ProcessStartInfo(Ffmpeg, "-hide_banner -y " + arguments) { UseShellExecute = false, RedirectStandardError = true, CreateNoWindow = true };
            using (Process process = Process.Start(start))
            {
                // Stderr is read to the end before WaitForExit, so a full pipe cannot stall ffmpeg
                // while the test waits for it to exit.
                string report = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A failed run fails the test with ffmpeg's own report as the message.
                Assert.True(process.ExitCode == 0, report);
                return report;
            }
        }

        /// <summary>Audio of 4 s: tone, silence, tone, silence, one second each.</summary>
        const string ToneAndSilence = "-f lavfi -i \"aevalsrc='if(lt(mod(t\\,2)\\,1)\\,sin(2*PI*440*t)\\,0)':d=4\"";

        /// <summary>A video track with one event per start, 4 s each, every take a real 4 s video whose audio has silences.</summary>
        static void SilentClips(Project project, string folder, params double[] starts)
        {
            // Each clip is a 160 by 120, 25 fps test picture with the tone-and-silence audio;
            // -shortest ends the file with the shorter input, so it runs 4 s.
            var track = new VideoTrack();
            project.Tracks.Add(track);
            for (int i = 0; i < starts.Length; i++)
            {
                string path = Path.Combine(folder, "clip" + i + ".mp4");
                RunFfmpeg("-loglevel error -f lavfi -i testsrc=d=4:s=160x120:r=25 " + ToneAndSilence + " -shortest " + path);
                // The media is added with a 4 s length, and its first stream becomes the take of a
                // 4 s event at the given start.
                Media media = project.MediaPool.AddMedia(path, true, true, Timecode.FromSeconds(4));
                var ev = new VideoEvent(Timecode.FromSeconds(starts[i]), Timecode.FromSeconds(4), null);
                track.Events.Add(ev);
                ev.AddTake(media.Streams[0]);
            }
        }

        static string[] Regions(Vegas vegas) =>
            vegas.Project.Regions.Cast<Region>().Select(r => r.Label + " " + r.Position.ToMilliseconds() + "-" + r.End.ToMilliseconds()).ToArray();

        [Theory]
        [InlineData("clip.avi")]
        [InlineData("")]
        public void MediaBrowser_ListsNothingWithThePlaceholderPattern_AndOkHandsTheTypedFolderToThePanel(string typed)
        {
            using (var panel = new Panel((p, folder) => SilentClips(p, folder, 0)))
            {
                // Three real media files go in media, and other stays empty for the typed path to
                // point into.
                string media = Path.Combine(panel.Folder, "media"), other = Path.Combine(panel.Folder, "other");
                Directory.CreateDirectory(media);
                Directory.CreateDirectory(other);
                RunFfmpeg("-loglevel error -f lavfi -i sine=d=1 " + Path.Combine(media, "a.wav"));
                RunFfmpeg("-loglevel error -f lavfi -i testsrc=d=1:s=64x48 " + Path.Combine(media, "v.mp4"));
                RunFfmpeg("-loglevel error -f lavfi -i testsrc=s=64x48 -frames:v 1 " + Path.Combine(media, "i.png"));
                panel.Q.fb = media;
                TestHost.Call(panel.Q, "QI", null, EventArgs.Empty);
                TestHost.Pump(100);
                A.I browser = Application.OpenForms.OfType<A.I>().Single();

                // The search pattern IH.A(4498) and the extension lists are placeholders: no file matches.
                Assert.Equal(media, TestHost.Get<TextBox>(browser, "txt_fpath").Text);
                Assert.Equal(0, TestHost.Get<DataGridView>(browser, "dgv_file_browser").Rows.Count);
                TestHost.Click(browser, "btn_import");
                Assert.Single(panel.Vegas.Project.Tracks[0].Events);

                // Enter in the path box takes a typed folder, or the folder of a typed file; OK hands it to the panel.
                var pathBox = TestHost.Get<TextBox>(browser, "txt_fpath");
                // With an empty name the path is the other folder itself; with clip.avi it is a
                // file in that folder that is never created. Both rows expect other.
                pathBox.Text = Path.Combine(other, typed);
                TestHost.Call(browser, "folder_location_KeyDown", pathBox, new KeyEventArgs(Keys.Return));
                TestHost.Click(browser, "btn_ok");
                Assert.Equal(other, panel.Q.fb);
                Assert.True(browser.IsDisposed);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SilencesToRegions_WithTheHiddenArgumentTail_GivesOneRegionPerEvent_OkKeepsThemCancelRemovesThem(bool ok)
        {
            // Two clips at 0 s and 4 s give two grid rows and two events.
            using (var panel = new Panel((p, folder) => SilentClips(p, folder, 0, 4)))
            {
                panel.SelectRows(0, 1);
                A.Z z = panel.OpenSilenceForm();
                // A threshold typed past the slider's range takes its end.
                var threshold = TestHost.Get<TextBox>(z, "thresholdTextBox");
                // 150 lies above the slider's top and -5 below its bottom, so the rows expect 100
                // and 0.
                threshold.Text = ok ? "150" : "-5";
                TestHost.Call(z, "ThresholdTextBox_KeyDown", threshold, new KeyEventArgs(Keys.Return));
                Assert.Equal(ok ? 100 : 0, TestHost.Get<A.SliderBar>(z, "thresholdSlider").Value);
                using (TestHost.AnswerDialogs()) TestHost.Click(z, "analyzeButton");

                // ffmpeg reads the file but takes "-af silencedetect=…" + IH.A(118597) after the output NUL as
                // trailing options it ignores, so the report has no silence_end: one region over each event.
                Assert.Equal(new[] { "#1 0-4000", "#1 4000-8000" }, Regions(panel.Vegas));
                Assert.True(File.Exists(Path.Combine(panel.Folder, "NUL")));
                using (TestHost.AnswerDialogs()) TestHost.Click(z, ok ? "okButton" : "cancelButton");
                Assert.True(z.IsDisposed);
                // Cancel removes the two regions the analysis added; OK leaves both.
                Assert.Equal(ok ? 2 : 0, panel.Vegas.Project.Regions.Count);
            }
        }

        // Shift held: each row's argument line opens in the editor and runs as edited, and the log window
        // opens. Each row is read on its own: the first clip's silences give the second event, a video with
        // no audio, none of its regions.
        [Fact]
        public void SilencesToRegions_WithShiftHeld_RunsEachRowsLineAsEdited_OnItsOwnMedia_AndShowsTheLog()
        {
            using (var panel = new Panel((p, folder) =>
            {
                SilentClips(p, folder, 0);
                string mute = Path.Combine(folder, "mute.mp4");
                RunFfmpeg("-loglevel error -f lavfi -i testsrc=d=4:s=160x120:r=25 " + mute);
                var ev = new VideoEvent(Timecode.FromSeconds(4), Timecode.FromSeconds(4), null);
                p.Tracks[0].Events.Add(ev);
                ev.AddTake(p.MediaPool.AddMedia(mute, true, false, Timecode.FromSeconds(4)).Streams[0]);
            }))
            {
                panel.SelectRows(0, 1);
                A.Z z = panel.OpenSilenceForm();
                var shown = new System.Collections.Generic.List<string>();
                using (TestHost.HoldKeys("Shift_L"))
                using (TestHost.AnswerDialogs(act: f =>
                {
                    if (!(f is A.InputDialog)) return;
                    var line = TestHost.Get<TextBox>(f, "answerTextBox");
                    // Only the part before " -max_interleave_delta" is kept, which the assertion
                    // below expects to be -i and the quoted media path. A silencedetect filter
                    // writing to the null muxer is then appended.
                    shown.Add(line.Text.Substring(0, line.Text.IndexOf(" -max_interleave_delta")));
                    line.Text = shown.Last() + " -af silencedetect=n=-50dB:d=0.5 -f null -";
                    TestHost.Click(f, "okButton");
                }))
                    TestHost.Click(z, "analyzeButton");

                // Both sides are sorted, so the order in which rows were processed does not
                // matter.
                Assert.Equal(panel.Vegas.Project.Tracks[0].Events.Select(e => "-i \"" + e.ActiveTake.MediaPath + "\"").OrderBy(l => l), shown.OrderBy(l => l));
                // The silences from 1 s to 2 s and from 3 s to 4 s end the first clip's regions.
                Assert.Equal(new[] { "#1 0-2000", "#2 2000-4000", "#1 4000-8000" }, Regions(panel.Vegas));
                Assert.True(A.BF.ann.Visible);
                // A.BF.ann is reached through the type, not the panel, so it is closed here rather
                // than by Panel.Dispose.
                A.BF.ann.Close();
            }
        }

        // Closed while ffmpeg runs (-re makes the 4 s clip take 4 s): the dialog lets go of the monitor's
        // ruler event and of its undo block.
        [Fact]
        public void SilencesToRegions_ClosedWhileAnalysing_ReleasesTheMonitorAndTheUndoBlock()
        {
            using (var panel = new Panel((p, folder) => SilentClips(p, folder, 0)))
            {
                panel.SelectRows(0);
                // The count of open undo blocks before the form opens, to compare after it is
                // closed.
                int open = UndoBlock.OpenCount;
                A.Z z = panel.OpenSilenceForm();
                // A WinForms timer ticks on the UI thread; it is started only once the edited line
                // is accepted, so the close lands 500 ms into the run.
                var closer = new Timer { Interval = 500 };
                closer.Tick += (s, e) => { closer.Stop(); z.Close(); };
                using (TestHost.HoldKeys("Shift_L"))
                using (TestHost.AnswerDialogs(act: f =>
                {
                    if (!(f is A.InputDialog)) return;
                    var line = TestHost.Get<TextBox>(f, "answerTextBox");
                    line.Text = "-re " + line.Text;
                    TestHost.Click(f, "okButton");
                    closer.Start();
                }))
                    TestHost.Click(z, "analyzeButton");

                Assert.True(z.IsDisposed);
                Assert.Equal(open, UndoBlock.OpenCount);
                // A null RulerFormatChanged means no handlers at all, which also passes.
                var ruler = TestHost.Get<Delegate>(panel.Q.ef, "RulerFormatChanged");
                Assert.DoesNotContain(ruler?.GetInvocationList() ?? new Delegate[0], d => d.Target == z);
                A.BF.ann?.Close();
            }
        }

        [Fact]
        public void SilencesToRegions_WithLeftCtrlAndXHeld_StopsReadingAfterTheFirstLine()
        {
            using (var panel = new Panel((p, folder) => SilentClips(p, folder, 0)))
            {
                panel.SelectRows(0);
                A.Z z = panel.OpenSilenceForm();
                // Left Ctrl and x are held for the whole analysis; the form's stringBuilder is
                // then expected to hold one non-empty line, and only the first region exists.
                using (TestHost.HoldKeys("Control_L", "x")) TestHost.Click(z, "analyzeButton");
                Assert.Single(TestHost.Get<StringBuilder>(z, "stringBuilder").ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
                Assert.Equal(new[] { "#1 0-4000" }, Regions(panel.Vegas));
            }
        }

        [Fact]
        public void SilenceRegions_NudgeMergeAndDelete_EditTheProjectsRegions()
        {
            using (var panel = new Panel((p, folder) => SilentClips(p, folder, 0, 4)))
            {
                panel.SelectRows(0, 1);
                A.Z z = panel.OpenSilenceForm();
                using (TestHost.AnswerDialogs()) TestHost.Click(z, "analyzeButton");
                var list = TestHost.Get<ListBox>(z, "markerList");
                list.ClearSelected();
                list.SelectedIndex = 0;

                // Setting startOffset to 3 moves the selected region's start to frame 3 while its
                // end stays at 4 s.
                TestHost.Get<NumericUpDown>(z, "startOffset").Value = 3;
                Region first = panel.Vegas.Project.Regions[0];
                Assert.Equal(Timecode.FromFrames(3), first.Position);
                Assert.Equal(Timecode.FromSeconds(4), first.End);

                // Merge with the next: the next region takes this one's start, this one goes.
                TestHost.Click(z, "mergeNextButton");
                // The merged region keeps the label #1, starts at frame 3 from the first region
                // and ends at 8000 from the second.
                Assert.Equal(new[] { "#1 " + Timecode.FromFrames(3).ToMilliseconds() + "-8000" }, Regions(panel.Vegas));

                TestHost.Click(z, "deleteButton");
                Assert.Empty(panel.Vegas.Project.Regions);
            }
        }

        [Fact]
        public void SilencesToRegions_OnAnAudioTrackRow_IsRefused()
        {
            using (var panel = new Panel((p, folder) => TestHost.AddTrack(p, false, 0, 4)))
            {
                panel.SelectRows(0);
                // The refusal is answered by default, and no form of type A.Z is left open.
                using (TestHost.AnswerDialogs()) TestHost.Call(panel.Q, "OI", null, EventArgs.Empty);
                Assert.Empty(Application.OpenForms.OfType<A.Z>());
            }
        }

        [Fact]
        public void SilenceReport_EachSilenceEndLineOfFfmpegGivesItsTime()
        {
            // A project and a panel instance are set up before the form is constructed. Each
            // stderr line of a real silencedetect run is then passed to TryParseSilenceEnd.
            TestHost.NewProject();
            A.PanelHolder.avu = new A.Q();
            var z = new A.Z();
            string report = RunFfmpeg(ToneAndSilence + " -af silencedetect=d=0.5 -f null -");

            var ends = new System.Collections.Generic.List<double>();
            foreach (string line in report.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var args = new object[] { line, 0.0 };
                // Reflection writes the out value back into args[1]; lines that are not silence
                // ends return false.
                if ((bool)TestHost.Call(z, "TryParseSilenceEnd", args)) ends.Add((double)args[1]);
            }
            // Silences of at least 0.5 s run 1–2 s and 3–4 s, so the ends are 2 and 4, rounded to
            // two places to absorb sample timing.
            Assert.Equal(new[] { 2.0, 4.0 }, ends.Select(e => Math.Round(e, 2)));
            z.Dispose();
        }

        // After Send, as after Close below, the panel's window takes clicks again.
        [Fact]
        public void Feedback_FromThePanelLink_KeepsAMailWithTheMessageAndTheLog()
        {
            using (var panel = new Panel(null))
            {
                string outbox = Path.Combine(panel.Folder, "outbox");
                // The variable is process-wide, so it is cleared in finally and later tests see no
                // outbox.
                Environment.SetEnvironmentVariable("MAIL_OUTBOX", outbox);
                try
                {
                    A.BF.A(null, "", "feedback test", "");
                    using (new OnOpen<FeedbackForm>(form =>
                    {
                        TestHost.Get<TextBox>(form, "emailTextBox").Text = "user@example.com";
                        TestHost.Get<TextBox>(form, "messageTextBox").Text = "The tools work.";
                        using (TestHost.AnswerDialogs()) TestHost.Click(form, "sendButton");
                    }))
                        TestHost.Call(panel.Q, "FeedbackLink_LinkClicked", null, null);
                    Assert.True(panel.Q.FindForm().Enabled);

                    // The mail is looked up anywhere below the outbox under the name message.eml,
                    // and Single requires exactly one.
                    string eml = File.ReadAllText(Directory.GetFiles(outbox, "message.eml", SearchOption.AllDirectories).Single());
                    Assert.Contains("To: " + A.IH.A(22692) + "\r\n", eml);
                    Assert.Contains("Subject: " + A.IH.A(22578), eml);
                    // The body is the base64 block after the blank line that ends its part
                    // headers; line breaks are removed before it is decoded as UTF-8.
                    string body = Regex.Match(eml, "base64\r\n\r\n([A-Za-z0-9+/=\r\n]+)").Groups[1].Value.Replace("\r\n", "");
                    // The decoded text is the typed address and message, each following a fixed
                    // string from A.IH.A.
                    Assert.Equal(A.IH.A(114116) + "user@example.com" + A.IH.A(114129) + "The tools work.", Encoding.UTF8.GetString(Convert.FromBase64String(body)));
                    // The attachment's name is the last part of A.BF.aoa joined with an A.IH.A
                    // string.
                    Assert.Contains("filename=\"" + Path.GetFileName(A.BF.aoa + A.IH.A(22475)) + "\"", eml);
                }
                finally { Environment.SetEnvironmentVariable("MAIL_OUTBOX", null); }
            }
        }

        [Fact]
        public void Feedback_WithAMalformedAddress_SendsNothingAndMarksTheBox()
        {
            using (var panel = new Panel(null))
            {
                string outbox = Path.Combine(panel.Folder, "outbox");
                Environment.SetEnvironmentVariable("MAIL_OUTBOX", outbox);
                try
                {
                    using (new OnOpen<FeedbackForm>(form =>
                    {
                        var box = TestHost.Get<TextBox>(form, "emailTextBox");
                        box.Text = "not an address";
                        TestHost.Click(form, "sendButton");
                        // The error provider puts the A.IH.A message on the address box, and the
                        // form stays open until it is closed.
                        Assert.Equal(A.IH.A(114033), TestHost.Get<ErrorProvider>(form, "errorProvider").GetError(box));
                        Assert.True(form.Visible);
                        TestHost.Click(form, "closeButton");
                    }))
                        TestHost.Call(panel.Q, "FeedbackLink_LinkClicked", null, null);
                    Assert.True(panel.Q.FindForm().Enabled);
                    // Nothing was written, so the outbox folder was never created.
                    Assert.False(Directory.Exists(outbox));
                }
                finally { Environment.SetEnvironmentVariable("MAIL_OUTBOX", null); }
            }
        }

        [Fact]
        public void Converter_ReadsTheDetailsOfARealFileFromFfmpegsReport()
        {
            // A unique name under the temp folder keeps runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "tt-tests", Guid.NewGuid().ToString("N") + ".mov");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The lavfi sources have no set duration here, so -t 2.5 ends the output at 2.5 s. The
            // file is mpeg4 video with 16-bit PCM audio in a mov.
            RunFfmpeg("-loglevel error -f lavfi -i testsrc=s=320x240:r=25 -f lavfi -i sine=r=48000 -t 2.5 -c:v mpeg4 -c:a pcm_s16le " + path);

            ffMpeg.VideoFile file = new ffMpeg.Converter(Ffmpeg).GetVideoInfo(path);

            Assert.True(file.infoGathered);
            // Up to 0.05 s over 2.5 s is accepted for the reported duration.
            Assert.InRange(file.Duration.TotalSeconds, 2.5, 2.55);
            Assert.Equal(320, file.Width);
            Assert.Equal(240, file.Height);
            Assert.Equal(25, file.VideoFrameRate);
            Assert.Equal(48000, file.AudioSampleRate);
            Assert.Equal("Audio: pcm_s16le", file.AudioFormat);
            Assert.Equal("Video: mpeg4", file.VideoFormat);
            Assert.True(file.BitRate > 0);
        }
    }
}
