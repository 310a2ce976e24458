using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;
using static TimelineTools.Tests.Pages;

namespace TimelineTools.Tests
{
    /// <summary>The batch plug-ins page (lf): plug-in tree mo, chosen list he (tree mh), applying it.</summary>
    public class PluginTests
    {
        // The tree makes only plug-ins in nested folders selectable (Q.PlugInBatch.cs A), typed by the folder's
        // name; a few more such folders are added to the stand-in's tree.
        static Vegas Project()
        {
            var vegas = TestHost.NewProject(p => TestHost.AddTrack(p, true, 0, 2, 5, 1));
            Folder(vegas, "Video FX", "All", "Sharpen", "Glow");
            Folder(vegas, "Video FX", "Track Motion", "Shadow");     // FX by its folder's name
            Folder(vegas, "Transitions", "Straighten", "Slide");     // transition by its folder's name
            Folder(vegas, "Audio FX", "All", "Echo");
            return vegas;
        }

        static void Folder(Vegas vegas, string top, string name, params string[] plugIns)
        {
            var make = typeof(PlugInNode).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(bool), typeof(bool), typeof(string[]) }, null);
            PlugInNode parent = vegas.PlugIns.GetChildByName(top);
            var folder = (PlugInNode)make.Invoke(new object[] { name, parent.IsAudio, parent.IsVideo, new string[0] });
            foreach (string p in plugIns) folder.Add((PlugInNode)make.Invoke(new object[] { p, parent.IsAudio, parent.IsVideo, new[] { "Default", "Soft", "Hard" } }));
            parent.Add(folder);
        }

        static A.Q Page(Vegas vegas)
        {
            var q = Open(vegas, "lf");
            N<RadioButton>(q, "radioButton3").PerformClick();      // video plug-ins
            foreach (string box in new[] { "lr", "tq", "tp" }) F<CheckBox>(q, box).Checked = false;
            return q;
        }

        static TreeNode Find(TreeView tree, string text) => All(tree.Nodes).FirstOrDefault(n => n.Text == text);
        static IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
        static string[] Names(A.Q q) => F<A.PlugInSelection>(q, "he").Select(z => z.Name + "/" + z.Preset).ToArray();
        static void Select(A.Q q, string entry) => F<TreeView>(q, "mh").SelectedNode = Find(F<TreeView>(q, "mh"), entry);
        static void Click(A.Q q, string item) => N<ToolStripItem>(q, item).PerformClick();

        // The plug-in and a preset chosen, then Add (button3).
        static void Add(A.Q q, string plugIn, string preset, DialogResult answer = DialogResult.OK)
        {
            F<TreeView>(q, "mo").SelectedNode = Find(F<TreeView>(q, "mo"), plugIn);
            F<ComboBox>(q, "mi").SelectedItem = preset;
            using (TestHost.AnswerDialogs(answer)) N<Button>(q, "button3").PerformClick();
        }

        // Double-click on the selected entry opens PlugInOptionsDialog; a preset chosen, OK.
        static void Edit(A.Q q, string preset)
        {
            using (Dialogs(f => { TestHost.Get<ComboBox>(f, "cbPresets").SelectedItem = preset; TestHost.Get<Button>(f, "btnOK").PerformClick(); }))
                TestHost.Call(F<TreeView>(q, "mh"), "OnDoubleClick", EventArgs.Empty);
        }

        // Effects as name/last keyframe's preset, a fade-in as "in name/preset length".
        static string Applied(TrackEvent ev) => ev.FadeIn.Transition != null
            ? "in " + ev.FadeIn.Transition.PlugIn.Name + "/" + ev.FadeIn.Transition.Preset + " " + ev.FadeIn.Length
            : string.Join(",", ((VideoEvent)ev).Effects.Select(e => e.PlugIn.Name + "/" + e.Keyframes.Last().Preset));

        [Fact]
        public void TheTreeListsThePlugInsOfTheChosenKind_ShowsPresets_ExpandsAndCollapses()
        {
            var q = Page(Project());
            var tree = F<TreeView>(q, "mo");
            Assert.IsType<A.PlugInOption>(Find(tree, "Sharpen").Tag);
            Assert.Null(Find(tree, "Gaussian Blur").Tag);             // right in a top folder
            Assert.Null(Find(tree, "Echo"));
            N<RadioButton>(q, "radioButton2").PerformClick();         // audio
            Assert.Null(Find(tree, "Sharpen"));
            N<RadioButton>(q, "radioButton1").PerformClick();         // both
            tree.SelectedNode = Find(tree, "Echo");
            Assert.Equal(new[] { "Default", "Soft", "Hard" }, F<ComboBox>(q, "mi").Items.Cast<string>());
            Click(q, "toolStripMenuItem72");
            Assert.False(tree.Nodes[0].IsExpanded);
            Click(q, "toolStripMenuItem71");
            Assert.True(Find(tree, "Echo").Parent.IsExpanded);
            Close(q);
        }

        [Fact]
        public void TheChosenListAddsMovesEditsRemovesAndClears()
        {
            var q = Page(Project());
            Add(q, "Sharpen", "Soft");
            Add(q, "Sharpen", "Hard");
            Add(q, "Glow", "Hard");
            Select(q, "Glow");
            Click(q, "toolStripMenuItem66");                           // up
            Assert.Equal(new[] { "Sharpen/Soft", "Glow/Hard", "Sharpen/Hard" }, Names(q));
            Select(q, "Glow");
            Edit(q, "Default");
            Assert.Equal(new[] { "Sharpen/Soft", "Glow/Default", "Sharpen/Hard" }, Names(q));
            TestHost.Call(F<TreeView>(q, "mh"), "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Select(q, "Sharpen");
            N<Button>(q, "button4").PerformClick();                    // remove
            Assert.Equal(new[] { "Sharpen/Hard" }, Names(q));
            N<Button>(q, "button8").PerformClick();                    // clear
            Assert.Empty(Names(q));
            Close(q);
        }

        // Ctrl+Alt+S applies to the selected events only (forcing tq for that run); Apply
        // (button5) to all, in one undo: an FX with its preset, a transition as the fade-in.
        [Theory]
        [InlineData("Sharpen", "Sharpen/Soft")]
        [InlineData("Slide", "in Slide/Soft 00:00:00;15")]
        public void ApplyingTheListPutsItOnTheEventsOfTheTrack(string plugIn, string applied)
        {
            var vegas = Project();
            var q = Page(vegas);
            F<TextBox>(q, "lu").Text = "00:00:00;15";
            Add(q, plugIn, "Soft");
            vegas.Project.Tracks[0].Events[1].Selected = true;
            Key(q, Keys.Control | Keys.Alt | Keys.S);
            Assert.Equal(new[] { "", applied }, vegas.Project.Tracks[0].Events.Select(Applied));
            Assert.False(F<CheckBox>(q, "tq").Checked);
            int undos = UndoBlock.Log.Count;
            N<Button>(q, "button5").PerformClick();
            Assert.All(vegas.Project.Tracks[0].Events, ev => Assert.Equal(applied, Applied(ev)));
            Assert.Equal(undos + 1, UndoBlock.Log.Count);
            Close(q);
        }

        // On the fade-in (lq) or, alone, on the fade-out (lp), with the fade-out's own draw (option 28097)
        // off; a drawn preset is never a plug-in's first.
        [Theory]
        [InlineData("lq")]
        [InlineData("lp")]
        public void RandomModePutsAHostTransitionOfTheLengthTypedOnEachEvent(string fade)
        {
            var vegas = Project();
            var q = Page(vegas);
            Option(q, 28097, false);
            TestHost.Call(F<CheckBox>(q, "lr"), "OnClick", EventArgs.Empty);
            F<CheckBox>(q, "lk").Checked = F<CheckBox>(q, fade).Checked = F<RadioButton>(q, "lm").Checked = true;
            F<CheckBox>(q, "lq").Checked = fade == "lq";
            F<TextBox>(q, "lo").Text = "15";
            N<Button>(q, "button5").PerformClick();
            Func<TrackEvent, Fade> Of = ev => fade == "lq" ? ev.FadeIn : ev.FadeOut;
            Assert.All(vegas.Project.Tracks[0].Events, ev => Assert.Contains(Of(ev).Transition.PlugIn, vegas.Transitions));
            Assert.All(vegas.Project.Tracks[0].Events, ev => Assert.NotEqual(Of(ev).Transition.PlugIn.Presets[0].Name, Of(ev).Transition.Preset));
            Assert.All(vegas.Project.Tracks[0].Events, ev => Assert.Equal(Timecode.FromFrames(15), Of(ev).Length));
            Close(q);
        }

        // The tree menu: apply one FX (ApplyFXWindow) with "Allow non-Select event(s)" clear, so only
        // the selected event takes it; remove it, copy its name.
        [Fact]
        public void OneFXIsAppliedToTheSelectedEvent_RemovedAgain_AndItsNameCopied()
        {
            var vegas = Project();
            var q = Page(vegas);
            vegas.Project.Tracks[0].Events[0].Selected = true;
            F<TreeView>(q, "mo").SelectedNode = Find(F<TreeView>(q, "mo"), "Shadow");
            foreach (string item in new[] { "toolStripMenuItem74", "toolStripMenuItem73" })
            {
                Click(q, item);
                var window = Application.OpenForms.OfType<ApplyFXWindow>().Single();
                using (TestHost.AnswerDialogs(DialogResult.Yes)) TestHost.Get<Button>(window, "btnOk").PerformClick();
                Assert.Equal(item.EndsWith("4") ? "Shadow/Default" : "", Applied(vegas.Project.Tracks[0].Events[0]));
                Assert.Equal("", Applied(vegas.Project.Tracks[0].Events[1]));
            }
            Click(q, "toolStripMenuItem70");
            Assert.Equal("Shadow", Clipboard.GetText());
            Close(q);
        }

        // Save (button7) and Open (button6) through their file dialogs.
        [Fact]
        public void TheListIsSavedToAFileAndLoadedBack()
        {
            var q = Page(Project());
            string file = Path.Combine(Path.GetDirectoryName(A.BF.ano.Project.FilePath), "list.xcf");
            F<TextBox>(q, "lu").Text = "00:00:01;00";
            Add(q, "Sharpen", "Soft");
            Add(q, "Slide", "Hard");
            using (Dialogs(f => FileDialog(f, file))) N<Button>(q, "button7").PerformClick();
            N<Button>(q, "button8").PerformClick();
            using (Dialogs(f => FileDialog(f, file))) N<Button>(q, "button6").PerformClick();
            Assert.Equal(new[] { "Sharpen/Soft", "Slide/Hard" }, Names(q));
            Assert.Equal(A.PlugInOption.PlugInOptionType.otTransition, F<A.PlugInSelection>(q, "he")[1].OptionType);
            Assert.Equal(Timecode.FromSeconds(1), F<A.PlugInSelection>(q, "he")[1].Time);
            Close(q);
        }

        // button9 takes the list from the first selected event (an entry per FX keyframe, one per
        // fade); with presets chosen it copies that event's FX and fade onto the others.
        [Fact]
        public void TheListIsTakenFromTheSelectedEvent_AndCopiesItsEffectsOntoTheOthers()
        {
            var vegas = Project();
            var source = (VideoEvent)vegas.Project.Tracks[0].Events[0];
            var fx = new Effect(vegas.PlugIns.GetChildByName("Sharpen"));
            source.Effects.Add(fx);
            fx.Keyframes.Add(new Keyframe(Timecode.FromFrames(10)));
            source.FadeIn.Transition = new Effect(vegas.PlugIns.GetChildByName("Slide"));
            source.FadeIn.Length = Timecode.FromFrames(20);
            source.FadeOut.Transition = new Effect(vegas.PlugIns.GetChildByName("Slide"));
            source.FadeOut.Length = Timecode.FromFrames(30);
            source.Selected = true;
            var q = Page(vegas);
            N<Button>(q, "button9").PerformClick();
            Assert.Equal(new[] { "Sharpen/", "Sharpen/", "Slide/(none)", "Slide/(none)" }, Names(q));
            Assert.Equal(new[] { "False False", "False False", "True False", "False True" }, F<A.PlugInSelection>(q, "he").Select(z => z.FadeIn + " " + z.FadeOut));
            var list = F<TreeView>(q, "mh");
            for (int i = 0; i < 4; i++) { list.SelectedNode = list.Nodes[0].Nodes[i]; Edit(q, "Hard"); }
            N<Button>(q, "button5").PerformClick();
            var copy = (VideoEvent)vegas.Project.Tracks[0].Events[1];
            Assert.Equal(new[] { "00:00:00;00 Hard", "00:00:00;10 Hard" }, copy.Effects.Single().Keyframes.Select(k => k.Position + " " + k.Preset));
            Assert.Equal("in Slide/Hard 00:00:00;20", Applied(copy));
            Assert.Equal("Slide/Hard 00:00:01;00", copy.FadeOut.Transition.PlugIn.Name + "/" + copy.FadeOut.Transition.Preset + " " + copy.FadeOut.Length);
            // A third transition, answered Yes, takes the place of the one on its edge.
            F<RadioButton>(q, "lw").Checked = true;
            F<TextBox>(q, "lu").Text = "00:00:00;15";
            Add(q, "Slide", "Soft", DialogResult.Yes);
            Assert.Equal(new[] { "Sharpen/Hard", "Sharpen/Hard", "Slide/Hard", "Slide/Soft" }, Names(q));
            Assert.Equal(new[] { "False True", "True False" }, F<A.PlugInSelection>(q, "he").Skip(2).Select(z => z.FadeIn + " " + z.FadeOut));
            Close(q);
        }

        [Fact]
        public void ThePositionsMenuSelectsTheEventUnderTheCursor()
        {
            var vegas = Project();
            var q = Open(vegas, "qa");
            vegas.Transport.CursorPosition = Timecode.FromSeconds(5.5);
            Click(q, "toolStripMenuItem8");
            Assert.Equal(new[] { false, true }, vegas.Project.Tracks[0].Events.Select(e => e.Selected));
            Close(q);
        }
    }

    // The panel as the host shows it, for the page tests (plug-ins, beats, notes, about).
    static class Pages
    {
        // Loads the dock view into the host (OnLoad builds the panel, OnLoaded loads it), on a page.
        public static A.Q Open(Vegas vegas, string page = null)
        {
            using (TestHost.AnswerDialogs()) { vegas.LoadDockView(new TimelineToolsDockView()); TestHost.Pump(200); }
            A.Q q = TimelineToolsDockView.timelineToolsControl;
            if (page != null) Show(q, page);
            return q;
        }

        // As a click on the page's tab: the tab control's Selected, then the page's Enter.
        public static void Show(A.Q q, string page)
        {
            F<TabControl>(q, "qy").SelectedTab = F<TabPage>(q, page);
            TestHost.Call(F<TabPage>(q, page), "OnEnter", EventArgs.Empty);
            TestHost.Pump(100);
        }

        public static void Close(A.Q q) { using (TestHost.AnswerDialogs()) q.FindForm().Close(); }
        public static T F<T>(A.Q q, string field) => TestHost.Get<T>(q, field);
        public static T N<T>(A.Q q, string designerName) => (T)typeof(A.Q).GetProperty(designerName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(q);
        public static string H(int n) => A.IH.A(n);
        public static void Key(A.Q q, Keys keys) => TestHost.Call(F<TabControl>(q, "qy"), "OnKeyDown", new KeyEventArgs(keys));

        // Ticks or unticks option IH.A(id) in the options list (ov), as a click does.
        public static void Option(A.Q q, int id, bool on) => F<CheckedListBox>(q, "ov").SetItemChecked(F<A.CheckedOptionList>(q, "dx").IndexOf(F<A.CheckedOptionList>(q, "dx")[H(id)]), on);

        // While it lives, each modal form that opens is listed and handed to act (posted, so the
        // dialogs act opens are handled too), else answered OK.
        public static Watch Dialogs(Action<Form> act = null) => new Watch(act);

        public sealed class Watch : IDisposable
        {
            public readonly List<Form> Opened = new List<Form>();
            readonly Timer timer = new Timer { Interval = 100 };
            public Watch(Action<Form> act)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !Opened.Contains(f)).ToList())
                    {
                        Opened.Add(f);
                        if (act != null) f.BeginInvoke(act, f);
                        else { f.DialogResult = DialogResult.OK; f.Close(); }
                    }
                };
                timer.Start();
            }
            public void Dispose() => timer.Dispose();
        }

        // Fills a file dialog's name box and presses Open/Save; other forms are left as they are.
        public static void FileDialog(Form dialog, string path)
        {
            Func<Control, IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            ComboBox name = all(dialog).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
            if (name == null) return;
            name.Text = path;
            all(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        // Stand-ins on PATH for the programs the code starts by these names; each writes
        // "name args" to the file returned, which Started reads.
        public static string Programs(params string[] names)
        {
            string folder = Temp("programs"), record = Path.Combine(folder, "started.txt");
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(folder, name), "#!/bin/sh\necho \"$(basename \"$0\") $*\" >> \"" + record + "\"\n");
                System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(folder, name) + "\"").WaitForExit();
            }
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            return record;
        }

        public static string Started(string record)
        {
            for (int i = 0; i < 50 && !File.Exists(record); i++) TestHost.Pump(50);
            return File.Exists(record) ? File.ReadAllText(record).Trim() : null;
        }

        // A fresh folder where the mail stand-in keeps what it is given.
        public static string Outbox()
        {
            string folder = Temp("outbox");
            Environment.SetEnvironmentVariable("MAIL_OUTBOX", folder);
            return folder;
        }

        static string Temp(string kind) => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tt-tests", kind + "-" + Guid.NewGuid().ToString("N"))).FullName;
    }
}
