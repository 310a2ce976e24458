/*
 * Drives the panel's dialogs by calling, through TestHost.Call on panel.Q, the same handlers the
 * panel's buttons and menus call. Each test builds a DockedPanel around a project with one track
 * and sets up the selection, or the panel fields the handler reads. Before the handler call it
 * registers an OnOpen scope for the dialog type, so a callback can fill in controls and press OK
 * or Cancel while the dialog is up. Afterwards it checks the project, the written files or the
 * panel's fields. Clicks that may raise message boxes run inside TestHost.AnswerDialogs scopes,
 * and paths are put into panel fields by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
    /// <summary>The panel's dialogs, each opened the way the panel opens it, driven through its controls.</summary>
    public class DialogTests
    {
        /// <summary>Sets a property row of a property grid as an edit in the grid does.</summary>
        static void SetGridValue(PropertyGrid grid, string label, object value)
        {
            // The selected row may sit inside a category, so climbing Parent until it is null
            // reaches the grid's root.
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            // Only rows two levels below the root are searched, i.e. property rows under category
            // rows. First throws if no row has the label.
            GridItem item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).First(i => i.Label == label);
            // SetValue is called by reflection with the value and a null second argument.
            TestHost.Call(item, "SetValue", value, null);
        }

        [Fact]
        public void EventPropertiesEditEveryChosenEventInOneUndo()
        {
            // Two audio events, at 0–2 s and 5–6 s.
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1)))
            {
                panel.SelectRows(0, 1);
                // OpenCount is read before the dialog opens. During the edit exactly one more
                // block is expected to be open, and once the dialog has closed the count is back
                // where it started.
                int open = UndoBlock.OpenCount;
                using (new OnOpen<A.KG>(kg =>
                {
                    var grid = TestHost.Get<PropertyGrid>(kg, "propertyGrid");
                    Assert.All(grid.SelectedObjects, o => Assert.IsType<A.AudioEventProperties>(o));
                    // "00:00:00;15" is 15 frames, which each event's fade-in is expected to show
                    // after the dialog.
                    SetGridValue(grid, "Fade In Length", "00:00:00;15");
                    Assert.Equal(open + 1, UndoBlock.OpenCount);
                    kg.Close();
                }))
                    TestHost.Call(panel.Q, "ShowSelectedRowsButton_Click", null, EventArgs.Empty);
                Assert.All(panel.Vegas.Project.Tracks[0].Events, ev => Assert.Equal(15, ev.FadeIn.Length.FrameCount));
                Assert.Equal(open, UndoBlock.OpenCount);
            }
        }

        [Fact]
        public void CustomPixelAspectRatioIsAskedForInTheInputDialog()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, true, 0, 2)))
            {
                TrackEvent ev = panel.Vegas.Project.Tracks[0].Events[0];
                ev.Selected = true;
                using (new OnOpen<A.KG>(kg =>
                {
                    // The InputDialog scope is nested inside the property dialog's callback,
                    // around the grid edit that is expected to raise it.
                    using (new OnOpen<A.InputDialog>(input =>
                    {
                        TestHost.Get<TextBox>(input, "answerTextBox").Text = "1.25";
                        TestHost.Click(input, "okButton");
                    }))
                        SetGridValue(TestHost.Get<PropertyGrid>(kg, "propertyGrid"), "Pixel Aspect Ratio", A.VideoEventProperties.PixelAspectRatioPreset.parUnknown);
                    kg.Close();
                }))
                    TestHost.Call(panel.Q, "ShowSelectedTrackEventsButton_Click", null, EventArgs.Empty);
                Assert.Equal(1.25, ((VideoStream)ev.ActiveTake.Media.Streams[0]).PixelAspectRatio);
            }
        }

        [Fact]
        public void ClipListEditorRemovesTheSelectedClipAndHandsTheListBack()
        {
            // Three audio events at 0, 5 and 8 s, with indices 0, 1 and 2.
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1, 8, 1)))
            {
                TrackEventItemList list = EditClipList(panel, (sg, grid) =>
                {
                    grid.ClearSelection();
                    // Clearing the selection first ensures that only row 1, the event at 5 s, is
                    // removed.
                    grid.Rows[1].Selected = true;
                    TestHost.Click(sg, "removeSelectedButton");
                    TestHost.Click(sg, "okButton");
                });
                Assert.Equal(new[] { 0, 2 }, list.Select(h => h.Evnt.Index));
            }
        }

        /// <summary>The panel's clip list holding every event of track 1 (added as the timeline selection), with ClipListEditor driven by act.</summary>
        static TrackEventItemList EditClipList(DockedPanel panel, Action<A.ClipListEditor, DataGridView> act)
        {
            // The selection must be in place before the HE call, and the OnOpen scope must be
            // registered before WE runs.
            foreach (TrackEvent ev in panel.Vegas.Project.Tracks[0].Events) ev.Selected = true;
            TestHost.Call(panel.Q, "HE", null, EventArgs.Empty);
            using (new OnOpen<A.ClipListEditor>(sg => act(sg, TestHost.Get<DataGridView>(sg, "eventGrid"))))
                TestHost.Call(panel.Q, "WE", null, EventArgs.Empty);
            // The list is read from the panel's field eg after the dialog has closed, so the test
            // sees what the editor handed back.
            return TestHost.Get<TrackEventItemList>(panel.Q, "eg");
        }

        [Fact]
        public void ClipListEditorOpensOnAnEmptyList()
        {
            // One unselected event and no HE call leave the panel's list empty when WE runs;
            // Cancel then closes the editor.
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2)))
            using (new OnOpen<A.ClipListEditor>(sg => { Assert.Empty(TestHost.Get<DataGridView>(sg, "eventGrid").Rows); TestHost.Click(sg, "cancelButton"); }))
                TestHost.Call(panel.Q, "WE", null, EventArgs.Empty);
        }

        [Fact]
        public void ClipListEditorSortedByStartDescendingHandsTheListBackInThatOrder()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1, 8, 1)))
            {
                TrackEventItemList list = EditClipList(panel, (sg, grid) =>
                {
                    // Column index 3 at row -1, the header row, clicked with the left button at a
                    // point inside the header.
                    var header = new DataGridViewCellMouseEventArgs(3, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    TestHost.Call(grid, "OnColumnHeaderMouseClick", header);
                    // The second click on the same header reverses the first. With starts at 0, 5
                    // and 8 s, the expected order is 8, 5, 0, i.e. indices 2, 1, 0.
                    TestHost.Call(grid, "OnColumnHeaderMouseClick", header);
                    TestHost.Click(sg, "okButton");
                });
                Assert.Equal(new[] { 2, 1, 0 }, list.Select(h => h.Evnt.Index));
            }
        }

        // The Reverse button is hidden in the designer; its handler runs as a click would run it.
        [Fact]
        public void ClipListEditorReversesTheSelectedRun()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1, 8, 1)))
            {
                TrackEventItemList list = EditClipList(panel, (sg, grid) =>
                {
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    grid.Rows[2].Selected = true;
                    // Rows 1 and 2 (the events at 5 and 8 s) form the run; reversing it swaps
                    // them, giving 0, 2, 1.
                    TestHost.Call(sg, "ReverseButton_Click", null, EventArgs.Empty);
                    TestHost.Click(sg, "okButton");
                });
                Assert.Equal(new[] { 0, 2, 1 }, list.Select(h => h.Evnt.Index));
            }
        }

        [Fact]
        public void ClipListEditorClearsTheList()
        {
            // Clear followed by OK is expected to hand back an empty list.
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1)))
                Assert.Empty(EditClipList(panel, (sg, grid) => { TestHost.Click(sg, "clearAllButton"); TestHost.Click(sg, "okButton"); }));
        }

        [Fact]
        public void ClipListEditorFollowsTheSelectionWhileOpenAndCancelKeepsListAndCursor()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1, 8, 1)))
            {
                TransportControl transport = panel.Vegas.Transport;
                // The cursor is parked at 20 s, away from every event, so both the move and its
                // reversal show.
                transport.CursorPosition = Timecode.FromSeconds(20);
                // The setting is static. With it false, selecting row 1 is expected to put the
                // cursor at that event's start, 5 s.
                A.SavedPositionList.CenterInEvent = false;
                TrackEventItemList list = EditClipList(panel, (sg, grid) =>
                {
                    TestHost.Get<CheckBox>(sg, "followSelectionCheckBox").Checked = true;
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    Assert.Equal(Timecode.FromSeconds(5), transport.CursorPosition);
                    // Cancel is expected to keep all three items and to return the cursor to 20 s.
                    TestHost.Click(sg, "cancelButton");
                });
                Assert.Equal(3, list.Count);
                Assert.Equal(Timecode.FromSeconds(20), transport.CursorPosition);
            }
        }

        [Fact]
        public void EnvelopeLevelPutsAPlateauOverEachSelectedEvent()
        {
            using (var panel = new DockedPanel(p =>
            {
                // Events at 1–3 s and 5–6 s, i.e. frames 30–90 and 150–180. The volume envelope
                // starts as the single point "0=1".
                Track t = TestHost.AddTrack(p, false, 1, 2, 5, 1);
                t.Envelopes.Add(new Envelope(EnvelopeType.Volume));
            }))
            {
                Track track = panel.Vegas.Project.Tracks[0];
                foreach (TrackEvent ev in track.Events) ev.Selected = true;
                // Values are rounded to two places because a level in dB gives a gain such as
                // 0.501.
                string Points() => string.Join(" ", track.Envelopes[0].Points.Cast<EnvelopePoint>().Select(p => p.X.FrameCount + "=" + Math.Round(p.Y, 2)));
                // A level that is not a number changes nothing.
                using (new OnOpen<A.EnvelopeLevelDialog>(v =>
                {
                    TestHost.Get<TextBox>(v, "tbEventName").Text = "loud";
                    TestHost.Click(v, "btnOk");
                }))
                    TestHost.Call(panel.Q, "DF", null, EventArgs.Empty);
                Assert.Equal("0=1", Points());
                using (new OnOpen<A.EnvelopeLevelDialog>(v =>
                {
                    // -6 dB is a gain of 10^(-6/20) ≈ 0.501, shown as 0.5 after rounding.
                    TestHost.Get<TextBox>(v, "tbEventName").Text = "-6";
                    // A duration that is not a whole number gets a message and keeps the dialog open.
                    var duration = TestHost.Get<TextBox>(v, "tbEventDuration");
                    string given = duration.Text;
                    duration.Text = "one";
                    // The message box is answered, and the dialog is expected to stay visible
                    // without writing any point.
                    using (TestHost.AnswerDialogs()) TestHost.Click(v, "btnOk");
                    Assert.True(v.Visible);
                    Assert.Equal("0=1", Points());
                    // Restoring the original duration text lets the second OK go through.
                    duration.Text = given;
                    TestHost.Click(v, "btnOk");
                }))
                    TestHost.Call(panel.Q, "DF", null, EventArgs.Empty);
                // Each selected event gets a plateau of 0.5 that begins one frame after the
                // event's start and returns to 1 at its end: 30/31 to 89/90, and 150/151 to
                // 179/180.
                Assert.Equal("0=1 30=1 31=0.5 89=0.5 90=1 150=1 151=0.5 179=0.5 180=1", Points());
                // The level text entered is expected to be kept in the panel field gg.
                Assert.Equal("-6", TestHost.Get<string>(panel.Q, "gg"));
            }
        }

        /// <summary>
        /// Sets an instance field by name, public or not, on the object's own type.
        /// </summary>
        static void SetField(object target, string name, object value) =>
            target.GetType().GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(target, value);

        /// <summary>
        /// as together with ?. gives null when nothing is stored under BF.anm or the stored object
        /// is not StoredMediaTags.
        /// </summary>
        static System.Collections.Generic.List<string> StoredTags(TrackEvent ev) =>
            (ev.ActiveTake.Media.CustomData.GetObject(A.BF.anm) as StoredMediaTags)?.Tags;

        [Fact]
        public void MediaTagsAreAddedRenamedAndRemovedOnTheTakesMedia()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1)))
            {
                TrackEvent ev = panel.Vegas.Project.Tracks[0].Events[0];
                // ail is static; this test sets it to true and the next one to false, so each sets
                // it itself.
                A.MediaTagList.ail = true;
                panel.SelectRows(0);
                TestHost.Call(panel.Q, "MF", null, EventArgs.Empty);
                var xg = TestHost.Get<A.XG>(panel.Q, "ek");
                var text = TestHost.Get<TextBox>(xg, "tagTextBox");
                var list = TestHost.Get<ListBox>(xg, "tagListBox");
                // Comma-separated text adds two tags, which are expected to come back sorted,
                // "blue" before "red".
                text.Text = "red, blue";
                TestHost.Click(xg, "addButton");
                Assert.Equal(new[] { "blue", "red" }, StoredTags(ev));
                list.SelectedItem = "blue";
                text.Text = "green";
                // Update replaces the selected "blue" with "green", and the stored list stays
                // sorted.
                TestHost.Click(xg, "updateButton");
                Assert.Equal(new[] { "green", "red" }, StoredTags(ev));
                list.SelectedItem = "red";
                TestHost.Click(xg, "removeButton");
                Assert.Equal(new[] { "green" }, StoredTags(ev));
                // The remove-all confirmation is answered OK; afterwards nothing is stored, so
                // StoredTags returns null.
                using (TestHost.AnswerDialogs(DialogResult.OK))
                    TestHost.Click(xg, "removeAllButton");
                Assert.Null(StoredTags(ev));
                TestHost.Click(xg, "closeButton");
                // Closing the window is expected to clear the panel's reference to it in ek.
                Assert.Null(TestHost.Get<A.XG>(panel.Q, "ek"));
            }
        }

        [Fact]
        public void MediaTagsCopiedFromOneTakeArePastedOntoTheSelectedRowsInTheTagList()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1, 8, 1)))
            {
                var events = panel.Vegas.Project.Tracks[0].Events;
                A.MediaTagList.ail = false;
                panel.SelectRows(0);
                TestHost.Call(panel.Q, "MF", null, EventArgs.Empty);
                var xg = TestHost.Get<A.XG>(panel.Q, "ek");
                TestHost.Get<TextBox>(xg, "tagTextBox").Text = "red";
                TestHost.Click(xg, "addButton");
                // Copy-all is taken while row 0 is selected. The paste below runs on the rows
                // selected at that moment, here rows 1 and 2.
                TestHost.Get<ToolStripMenuItem>(xg, "copyAllMenuItem").PerformClick();
                panel.SelectRows(1, 2);
                TestHost.Get<ToolStripMenuItem>(xg, "pasteMenuItem").PerformClick();
                xg.Close();
                var tags = TestHost.Get<A.MediaTagList>(panel.Q, "ej");
                // Each of the three events, the source included, is expected to read back just
                // "red".
                Assert.All(events, ev => Assert.Equal(new[] { "red" }, tags.A(ev, ev.ActiveTake, false).Tags));
            }
        }

        [Fact]
        public void PlugInEntryOptionsTakePresetFramesAndFade()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, true, 0, 2)))
            {
                PlugInNode wipe = panel.Vegas.Transitions.GetChildByName("Wipe");
                var chosen = TestHost.Get<A.PlugInSelection>(panel.Q, "he");
                // The Wipe transition is passed by ref into PlugInOption and added to the panel's
                // field he, and RC is called before the tree is read.
                chosen.Add(new A.PlugInOption(ref wipe, A.PlugInOption.PlugInOptionType.otTransition));
                TestHost.Call(panel.Q, "RC");
                var tree = TestHost.Get<TreeView>(panel.Q, "mh");
                // The first child of the tree's first node is selected before OnKE runs.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // gp is set to false by reflection before the handler runs.
                SetField(panel.Q, "gp", false);
                using (new OnOpen<A.PlugInOptionsDialog>(jg =>
                {
                    // Preset index 1 is expected to read "Top to Bottom". With fade-out checked,
                    // FadeIn is expected to be false, and 45 in the time box is expected to become
                    // 45 frames.
                    TestHost.Get<ComboBox>(jg, "cbPresets").SelectedIndex = 1;
                    TestHost.Get<RadioButton>(jg, "radFadeOut").Checked = true;
                    TestHost.Get<TextBox>(jg, "txtTime").Text = "45";
                    TestHost.Click(jg, "btnOK");
                }))
                    TestHost.Call(panel.Q, "OnKE", null, EventArgs.Empty);
                Assert.Equal("Top to Bottom", chosen[0].Preset);
                Assert.Equal(45, chosen[0].Time.FrameCount);
                Assert.True(chosen[0].FadeOut);
                Assert.False(chosen[0].FadeIn);
            }
        }

        /// <summary>Selects the named plug-in in the panel's plug-in tree.</summary>
        static void SelectPlugIn(DockedPanel panel, string name)
        {
            // Flattens the tree depth first, each node before its children. Single throws if the
            // name is missing or appears twice.
            System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
            var tree = TestHost.Get<TreeView>(panel.Q, "mo");
            tree.SelectedNode = All(tree.Nodes).Single(n => n.Text == name);
        }

        [Theory]
        [InlineData("Brightness and Contrast")]   // an FX (in the folder "Color Corrector")
        [InlineData("Slide")]                     // a transition (in the folder "Straighten")
        public void ApplyFXPutsThePlugInOnEveryEventOfTheTrackAndRemovesIt(string plugIn)
        {
            // A video track with events at 0–2 s and 5–6 s.
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, true, 0, 2, 5, 1)))
            {
                var events = panel.Vegas.Project.Tracks[0].Events.Cast<VideoEvent>();
                // The names of every effect on the event, followed by its fade-in transition's
                // name. Nulls are dropped, so an event carrying nothing gives "".
                string Carried(VideoEvent ev) => string.Join(",", ev.Effects.Cast<Effect>().Select(fx => fx.PlugIn.Name).Concat(new[] { ev.FadeIn.Transition?.PlugIn.Name }).Where(n => n != null));
                SelectPlugIn(panel, plugIn);
                void ApplyToAllEvents()
                {
                    var window = Application.OpenForms.OfType<ApplyFXWindow>().Single();
                    // No event is selected in this test, so this box has to be checked for the
                    // window to reach any event.
                    TestHost.Get<CheckBox>(window, "chkFXIgnoreSel").Checked = true;   // "Allow non-Select event(s)"
                    using (TestHost.AnswerDialogs(DialogResult.Yes))
                        TestHost.Click(window, "btnOk");
                }
                // The window is opened twice: from EditNodeMenuItem_Click to apply, then from OF
                // to remove, and ApplyToAllEvents confirms each time.
                TestHost.Call(panel.Q, "EditNodeMenuItem_Click", null, EventArgs.Empty);
                ApplyToAllEvents();
                Assert.All(events, ev => Assert.Equal(plugIn, Carried(ev)));
                TestHost.Call(panel.Q, "OF", null, EventArgs.Empty);
                ApplyToAllEvents();
                // Removal is expected to take off exactly what was put on, for an FX and a
                // transition alike.
                Assert.All(events, ev => Assert.Equal("", Carried(ev)));
            }
        }

        [Fact]
        public void ExportWritesTheCheckedColumnsOfTheGrid()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1)))
            {
                string file = Path.Combine(Path.GetDirectoryName(panel.Vegas.Project.FilePath), "export.txt");
                // eu is preset to the export path by reflection.
                SetField(panel.Q, "eu", file);
                using (new OnOpen<S>(s =>
                {
                    var columns = TestHost.Get<CheckedListBox>(s, "clbExportData");
                    // Everything is deselected first, so only columns 0 and 1 end up checked.
                    TestHost.Click(s, "btnDeselectAll");
                    columns.SetItemChecked(0, true);
                    columns.SetItemChecked(1, true);
                    using (TestHost.AnswerDialogs())
                        TestHost.Click(s, "exportBtnSave");
                }))
                    TestHost.Call(panel.Q, "ME", null, EventArgs.Empty);
                // One header line with the two column titles, then one comma-separated line per
                // event, in event order.
                Assert.Equal(new[] { A.IH.A(5965) + "," + A.IH.A(5976), "1,0", "1,1" }, File.ReadAllLines(file));
            }
        }

        [Fact]
        public void BatchScriptExportsEachTakeAndTheProfileKeepsItsTags()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1)))
            {
                var events = panel.Vegas.Project.Tracks[0].Events;
                // Only the first event's media carries tags.
                events[0].ActiveTake.Media.CustomData.SetObject(A.BF.anm, new StoredMediaTags(new System.Collections.Generic.List<string> { "blue", "red" }));
                string folder = Path.GetDirectoryName(panel.Vegas.Project.FilePath), script = Path.Combine(folder, "batch.txt");
                SetField(panel.Q, "ev", script);
                SetField(panel.Q, "ex", Path.Combine(folder, "out"));
                // The value from Pages.Programs is later passed to Pages.Started and compared with
                // the launch the test expects.
                string record = Pages.Programs("notepad.exe");
                using (new OnOpen<S>(s =>
                {
                    // The batch button is clicked with the second tab selected.
                    TestHost.Get<TabControl>(s, "tabsMain").SelectedIndex = 1;
                    using (TestHost.AnswerDialogs())
                        TestHost.Click(s, "btnExecBatch");
                }))
                    TestHost.Call(panel.Q, "ME", null, EventArgs.Empty);
                // The script is expected to be launched with notepad.exe, and the panel to stay
                // visible.
                Assert.Equal("notepad.exe " + script, Pages.Started(record));
                Assert.True(panel.Q.Visible);
                // One Export line per event, in event order, quoting the media path and the output
                // folder.
                Assert.Equal(events.Cast<TrackEvent>().Select(ev => "Export -infile -update \"" + ev.ActiveTake.Media.FilePath + "\" -outputFolder \"" + Path.Combine(folder, "out") + "\""), File.ReadAllLines(script));
                // batch.xml, beside the script, is expected to carry the first event's tags joined
                // as "blue,red".
                Assert.Contains("blue,red", File.ReadAllText(Path.Combine(folder, "batch.xml")));
            }
        }

        [Fact]
        public void ExternalToolEditorAddsTheToolToTheList()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2)))
            {
                using (new OnOpen<A.ExternalToolDialog>(vg =>
                {
                    TestHost.Get<TextBox>(vg, "titleTextBox").Text = "Editor";
                    TestHost.Get<TextBox>(vg, "pathTextBox").Text = "/usr/bin/editor";
                    TestHost.Get<CheckBox>(vg, "videoToolCheckBox").Checked = true;
                    TestHost.Click(vg, "okButton");
                }))
                    TestHost.Call(panel.Q, "RB", null, EventArgs.Empty);
                // The new tool is expected at the end of the list in ed, with the title, path and
                // video flag as entered.
                A.ExternalTool tool = TestHost.Get<A.ExternalToolList>(panel.Q, "ed").Last();
                Assert.Equal("Editor /usr/bin/editor True", tool.Title + " " + tool.Path + " " + tool.VideoTool);
            }
        }

        [Fact]
        public void ReportOptionsWriteTheEffectsReportToTheChosenFile()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2)))
            {
                string file = Path.Combine(Path.GetDirectoryName(panel.Vegas.Project.FilePath), "report.rtf");
                using (new OnOpen<A.ReportOptionsDialog>(g =>
                {
                    TestHost.Get<RadioButton>(g, "effectsReportRadioButton").Checked = true;
                    TestHost.Get<TextBox>(g, "pathTextBox").Text = file;
                    TestHost.Click(g, "okButton");
                }))
                    TestHost.Call(panel.Q, "RI", null, EventArgs.Empty);
                // RTF text begins with "{\rtf".
                Assert.StartsWith("{\\rtf", File.ReadAllText(file));
                // The panel is expected to keep gq as false and gr as the chosen path after the
                // dialog.
                Assert.False(TestHost.Get<bool>(panel.Q, "gq"));
                Assert.Equal(file, TestHost.Get<string>(panel.Q, "gr"));
            }
        }

        [Fact]
        public void BusEnvelopePointsSelectTheEventsOfTheTrackChosenForThem()
        {
            using (var panel = new DockedPanel(p =>
            {
                TestHost.AddTrack(p, false, 0, 2, 5, 1, 8, 1);
                // The project's first bus track gets a new volume envelope.
                BusTrack bus = p.BusTracks[0];
                var volume = new Envelope(EnvelopeType.Volume);
                bus.Envelopes.Add(volume);
                volume.Points.Add(new EnvelopePoint(Timecode.FromSeconds(1), 0.5));
                // The points at 1 s and 8.5 s lie inside the events at 0–2 s and 8–9 s, not inside
                // the one at 5–6 s.
                volume.Points.Add(new EnvelopePoint(Timecode.FromSeconds(8.5), 0.5));
            }))
            {
                // ND is called before the bus combo ob and the point list nx are read.
                TestHost.Call(panel.Q, "ND");
                var buses = TestHost.Get<ComboBox>(panel.Q, "ob");
                buses.SelectedItem = buses.Items.OfType<A.BusTrackItem>().Single();
                var points = TestHost.Get<ListBox>(panel.Q, "nx");
                // Every point row from index 1 on is selected; index 0 stays unselected.
                for (int i = 1; i < points.Items.Count; i++) points.SetSelected(i, true);
                // The picker is accepted as it opens, with OK.
                using (new OnOpen<A.BusTrackPickerDialog>(e => TestHost.Click(e, "okButton")))
                    TestHost.Call(panel.Q, "FF", null, EventArgs.Empty);
                // Events 0 and 2 hold the two points and are expected to be selected; event 1 is
                // not.
                Assert.Equal(new[] { true, false, true }, panel.Vegas.Project.Tracks[0].Events.Cast<TrackEvent>().Select(ev => ev.Selected));
            }
        }

        [Fact]
        public void EventNoteIsStoredWithTheEvent()
        {
            using (var panel = new DockedPanel(p => TestHost.AddTrack(p, false, 0, 2, 5, 1)))
            {
                panel.SelectRows(1);
                using (new OnOpen<A.EventNoteDialog>(h =>
                {
                    // The leading and trailing spaces are expected to be trimmed before the note
                    // is stored under BF.anl.
                    TestHost.Get<TextBox>(h, "noteTextBox").Text = " call back ";
                    TestHost.Click(h, "okButton");
                }))
                    TestHost.Call(panel.Q, "EditNoteMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("call back", panel.Vegas.Project.Tracks[0].Events[1].CustomData.GetObject(A.BF.anl));
            }
        }

        [Fact]
        public void EveryNthSelectionLeavesOneMarkerOutOfEachCycle()
        {
            using (var panel = new DockedPanel(p =>
            {
                TestHost.AddTrack(p, false, 0, 2);
                // Seven markers, at 0 to 6 s.
                for (int i = 0; i < 7; i++) p.Markers.Add(new Marker(Timecode.FromSeconds(i), "m" + i));
            }))
            {
                // rd is checked and PD is called before the dialog opens.
                TestHost.Get<RadioButton>(panel.Q, "rd").Checked = true;
                TestHost.Call(panel.Q, "PD");
                using (new OnOpen<A.SelectEveryNthDialog>(zg =>
                {
                    TestHost.Get<NumericUpDown>(zg, "stepUpDown").Value = 1;
                    TestHost.Get<NumericUpDown>(zg, "firstUpDown").Value = 0;
                    TestHost.Click(zg, "okButton");
                }))
                    TestHost.Call(panel.Q, "II", null, EventArgs.Empty);
                // Selected indices 1, 2, 4 and 5 leave markers 0, 3 and 6 unselected, one out of
                // each run of three.
                Assert.Equal(new[] { 1, 2, 4, 5 }, TestHost.Get<ListBox>(panel.Q, "ro").SelectedIndices.Cast<int>());
            }
        }
    }
}
