/*
 * Drives the panel A.Q page by page on a fresh project and checks what each button, link, key or
 * menu item leaves behind: the version label, entries added to the log, a mail message file,
 * recorded program starts, dialogs opened and the contents of track pickers. Each test opens the
 * panel with Open, acts, asserts and ends with Close. Options survive Close, so a test that turns
 * one on turns it off again before it ends. The log path and the counter Logged are shared by the
 * update-check test, which compares counts taken before and after rather than absolute numbers.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;
using static TimelineTools.Tests.Pages;

namespace TimelineTools.Tests
{
    /// <summary>The about page (kq), the reports and the panel's keyboard shortcuts.</summary>
    public class AboutTests
    {
        /// <summary>
        /// One video track with two events, at 0-2 s and 5-6 s (start and length pairs); the grid
        /// tests below rely on there being at least two rows.
        /// </summary>
        static Vegas Project() => TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 2, 5, 1));
        /// <summary>
        /// Plain concatenation, so A.BF.aoa must already end with a directory separator.
        /// </summary>
        static string Log => A.BF.aoa + H(22475);
        /// <summary>
        /// Splitting on the marker gives one more piece than there are occurrences; for example, a
        /// log holding it twice splits into 3. The extra one cancels because callers only compare
        /// two counts. ReadAllText throws if the log does not exist yet.
        /// </summary>
        static int Logged(int id) => File.ReadAllText(Log).Split(new[] { H(id) }, StringSplitOptions.None).Length;

        // The one message the mail stand-in kept, its base64 parts decoded.
        static string Mail(string outbox)
        {
            // Single fails the test unless exactly one message.eml exists anywhere below the
            // outbox.
            string eml = File.ReadAllText(Directory.GetFiles(outbox, "message.eml", SearchOption.AllDirectories).Single());
            // Each base64 body follows its part's headers and a blank line;
            // Convert.FromBase64String ignores the line breaks inside it. The decoded text is
            // appended to the raw message, so Contains checks match both headers and decoded
            // parts.
            foreach (Match m in Regex.Matches(eml, @"base64\r?\n\r?\n([A-Za-z0-9+/=\r\n]+)"))
                eml += System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value));
            return eml;
        }

        // The event list (qa) with its first row selected.
        static A.Q WithRowSelected(Vegas vegas)
        {
            var q = Open(vegas, "qa");
            // Clearing first ensures that only row 0 ends up selected, whatever the grid selected
            // when it loaded.
            F<DataGridView>(q, "qw").ClearSelection();
            F<DataGridView>(q, "qw").Rows[0].Selected = true;
            return q;
        }

        [Fact]
        public void TheVersionTextShowsTheVersionAndBitness()
        {
            var q = Open(Project(), "kq");
            string version = new Version(q.ProductVersion).ToString();
            // IntPtr.Size * 8 is 32 or 64, the bitness of the running process.
            Assert.Equal(H(9121) + version.Substring(0, version.Length - 2) + H(9138) + IntPtr.Size * 8 + H(9145), F<Label>(q, "la").Text);
            Close(q);
        }

        // Now (button2) and once after the start when its option is on: the address is a hidden
        // string, so the request fails; the failure is logged and nothing is shown.
        [Fact]
        public void TheUpdateCheckFailsQuietlyWithoutTheNetwork_NowAndAfterTheStart()
        {
            var vegas = Project();
            var q = Open(vegas, "kq");
            // The count is taken before the click, so only entries added by this test are
            // measured.
            int before = Logged(106301);
            using (var dialogs = Dialogs())
            {
                N<Button>(q, "button2").PerformClick();
                Assert.Empty(dialogs.Opened);
            }
            Assert.Equal(before + 1, Logged(106301));
            // The check button ks is enabled again once the failed request has been handled.
            Assert.True(F<Button>(q, "ks").Enabled);
            Option(q, 8188, true);
            Close(q);                                                   // kept in the settings
            q = Open(vegas);
            var timer = F<Timer>(q, "da");
            // The timer is read on the reopened panel, so it must be running because of the saved
            // option.
            Assert.True(timer.Enabled && timer.Interval == 5000);
            // OnTick is called directly instead of waiting the five seconds.
            TestHost.Call(timer, "OnTick", EventArgs.Empty);
            Assert.Equal(before + 2, Logged(106301));
            // The timer stops itself after its first tick, so the check after start runs once.
            Assert.False(timer.Enabled);
            // The option persists across panels, so it is reset to leave later tests with the
            // check off.
            Option(q, 8188, false);
            Close(q);
        }

        [Fact]
        public void MailTheLog_HandsTheLogToTheMailProgram()
        {
            string outbox = Outbox();
            var q = Open(Project(), "kq");
            // Yes answers the confirmation that precedes handing the log to the mail program.
            using (TestHost.AnswerDialogs(DialogResult.Yes)) N<Button>(q, "button31").PerformClick();
            string mail = Mail(outbox);
            Assert.Contains("To: " + H(22692), mail);
            Assert.Contains("Subject: " + H(22578) + q.aws(), mail);
            Assert.Contains(H(22633), mail);
            // The attachment carries the log's own file name.
            Assert.Contains("filename=\"" + Path.GetFileName(Log) + "\"", mail);
            Close(q);
        }

        // Each starts the program the code names (hidden, so stand-ins on PATH record what they get).
        [Theory]
        [InlineData("button56", 33968, "log")]
        [InlineData("button57", 31231, "program")]
        [InlineData("button58", 31231, "settings")]
        [InlineData("button59", 31231, "project")]
        [InlineData("button1", 13994, "")]
        [InlineData("linkLabel3", 31256, "")]
        public void TheLogFolderAndLinkButtonsStartTheProgramTheCodeNames(string control, int program, string argument)
        {
            var vegas = Project();
            var q = Open(vegas, "kq");
            string record = Programs(H(program));
            // A LinkLabel raises no click through PerformClick, so its OnLinkClicked handler is
            // invoked by reflection with a null link.
            if (N<Control>(q, control) is Button button) button.PerformClick();
            else TestHost.Call(N<Control>(q, control), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            // The log form wraps the path in H(13397) on both sides; the other forms prefix
            // H(31210). The settings case expects the log path as well.
            string expected = argument == "log" ? H(13397) + Log + H(13397)
                : argument == "program" ? H(31210) + typeof(A.Q).Assembly.Location
                : argument == "settings" ? H(31210) + Log
                : argument == "project" ? H(31210) + vegas.Project.FilePath : "";
            // Trim removes the space left when the expected argument is empty, as it is for
            // button1 and linkLabel3.
            Assert.Equal((H(program) + " " + expected).Trim(), Started(record));
            Close(q);
        }

        [Theory]
        [InlineData("qa", 23470)]
        [InlineData("oj", 23608)]
        [InlineData("oc", 23752)]
        [InlineData("mp", 23882)]
        [InlineData("lf", 24012)]
        [InlineData("ua", 24144)]
        [InlineData("ld", 24269)]
        [InlineData("kq", 24399)]
        public void CtrlF1OpensTheHelpOfTheCurrentPage(string page, int help)
        {
            var q = Open(Project(), page);
            string record = Programs(H(help));
            Key(q, Keys.Control | Keys.F1);
            // Only the help target itself is recorded, with no arguments.
            Assert.Equal(H(help), Started(record));
            Close(q);
        }

        // ReportOptionsDialog chooses the report and its file; it is written, then opened.
        [Theory]
        [InlineData("plugInListRadioButton")]
        [InlineData("effectsReportRadioButton")]
        public void TheProjectReportIsWrittenAndOpened(string kind)
        {
            var vegas = Project();
            ((VideoEvent)vegas.Project.Tracks[0].Events[0]).Effects.Add(new Effect(vegas.PlugIns.GetChildByName("Gaussian Blur")));
            var q = Open(vegas);
            string report = Path.ChangeExtension(vegas.Project.FilePath, "rtf"), record = Programs(H(137667));
            // The callback fills ReportOptionsDialog when it opens; the menu click below is what
            // opens it.
            using (Dialogs(f =>
            {
                TestHost.Get<RadioButton>(f, kind).Checked = true;
                TestHost.Get<TextBox>(f, "pathTextBox").Text = report;
                TestHost.Get<Button>(f, "okButton").PerformClick();
            }))
                N<ToolStripMenuItem>(q, "toolStripMenuItem28").PerformClick();
            // Loading the file into a RichTextBox turns the RTF into plain text before the name is
            // searched.
            Assert.Contains("Gaussian Blur", new RichTextBox { Rtf = File.ReadAllText(report) }.Text);
            Assert.Equal(H(137667) + " " + H(13397) + report + H(13397), Started(record));
            Close(q);
        }

        // Ctrl+Shift+M toggles the tag window for the selected row; Ctrl+Alt+X runs the keystroke
        // tool of the row's kind on its media (nothing without a row).
        [Fact]
        public void CtrlShiftM_TogglesTheTagWindow_CtrlAltX_RunsTheKeystrokeTool()
        {
            var vegas = Project();
            var q = WithRowSelected(vegas);
            Key(q, Keys.Control | Keys.Shift | Keys.M);
            // The first press creates the tag window and shows it.
            Assert.True(F<A.XG>(q, "ek").Visible);
            Key(q, Keys.Control | Keys.Shift | Keys.M);
            // The second press leaves the field null rather than merely hiding the window.
            Assert.Null(F<A.XG>(q, "ek"));
            F<A.ExternalToolList>(q, "ed").Add(new A.ExternalTool("editor", "tool", true, false, true));
            string tool = H(13397) + "tool" + H(13397), record = Programs(tool);
            F<DataGridView>(q, "qw").ClearSelection();
            // With no row selected this press must start nothing; otherwise the record would hold
            // two starts and the assertion below would fail.
            Key(q, Keys.Control | Keys.Alt | Keys.X);
            F<DataGridView>(q, "qw").Rows[0].Selected = true;
            Key(q, Keys.Control | Keys.Alt | Keys.X);
            // The media key string is wrapped between H(13397) and H(13400) after the quoted tool
            // name.
            Assert.Equal(tool + " " + H(13397) + vegas.Project.Tracks[0].Events[0].ActiveTake.Media.KeyString + H(13400), Started(record));
            Close(q);
        }

        // The key as the grid hands it to ProcessKeyPreview (WM_KEYDOWN, its modifiers in the key
        // code): Ctrl+Shift+P shows the track's selected events in the properties dialog (KG),
        // Ctrl+Alt+P the selected rows; then the suppressed key's character messages are taken off.
        [Theory]
        [InlineData(Keys.Shift, 1)]
        [InlineData(Keys.Alt, 2)]
        public void CtrlShiftOrAltP_ShowsTheEventsInThePropertiesDialog(Keys modifier, int events)
        {
            var vegas = Project();
            // The timeline selection holds only event 0, while the grid below selects rows 0 and
            // 1; the two modifiers are told apart by counting 1 versus 2 events.
            vegas.Project.Tracks[0].Events[0].Selected = true;
            var q = WithRowSelected(vegas);
            F<DataGridView>(q, "qw").Rows[1].Selected = true;
            using (var dialogs = Dialogs())
            {
                // 256 is WM_KEYDOWN. The modifier flags are packed into the key code in WParam, as
                // the grid would pass them.
                TestHost.Call(q, "ProcessKeyPreview", Message.Create(IntPtr.Zero, 256, (IntPtr)(long)(Keys.Control | modifier | Keys.P), IntPtr.Zero));
                Assert.Equal(events, ((A.KG)dialogs.Opened.Single()).arb.Count);
            }
            Close(q);
        }

        // A right click on a track picker lists the tracks added since.
        [Theory]
        [InlineData("comboBox2", "OnMouseDown", true)]
        [InlineData("listBox7", "OnMouseClick", false)]
        [InlineData("listBox2", "OnMouseDown", false)]
        [InlineData("listBox1", "OnMouseDown", true)]
        [InlineData("comboBox6", "OnMouseDown", false)]
        public void ARightClickRefreshesATrackPicker(string picker, string mouseEvent, bool video)
        {
            var vegas = Project();
            var q = Open(vegas);
            // The track is added after the panel opened, so it can only appear in a picker through
            // the refresh.
            Track added = TestHost.AddTrack(vegas.Project, video);
            var control = N<Control>(q, picker);
            TestHost.Call(control, mouseEvent, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            // Items is read by name, so one line serves both the ComboBox and the ListBox pickers.
            var items = (System.Collections.IEnumerable)control.GetType().GetProperty("Items").GetValue(control);
            Assert.Contains(items.OfType<A.TrackItem>(), r => r.track == added);
            Close(q);
        }
    }
}
