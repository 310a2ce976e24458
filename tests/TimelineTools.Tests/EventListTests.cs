/*
 * Exercises the event list panel as DockedPanel opens it, each time on a project built by a
 * lambda, and reads results back through the panel's private members. DockedPanel points
 * XDG_DATA_HOME at a fresh temporary settings folder, builds the project, and shows the panel on a
 * form of its own. On Dispose it closes every form opened since it was created and restores the
 * variable. Its helpers reach A.Q's controls and handlers by field or property name through
 * reflection, raise clicks, menu openings and keys, and read the grid rows, cursor and timeline
 * selection back for the asserts. AddTrack writes empty media files named t<track>e<event> so that
 * every event has a take whose file exists.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sony.Vegas;
using Xunit;

namespace TimelineTools.Tests
{
    /// <summary>The panel as the dock view opens it (OnLoad, OnLoaded) on a stand-in project, with its own settings folder.</summary>
    sealed class DockedPanel : IDisposable
    {
        /// <summary>
        /// Instance members of either visibility, so Get and Key can reach A.Q's private designer
        /// fields and handlers.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly Vegas Vegas;
        public readonly A.Q Q;
        readonly Form form = new Form();
        /// <summary>
        /// The variable's value before the constructor runs; Dispose puts it back, even when it was
        /// unset (null).
        /// </summary>
        readonly string home = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        /// <summary>
        /// A snapshot of the forms already open, so Dispose closes only the forms this panel and
        /// its tests opened.
        /// </summary>
        readonly Form[] known = Application.OpenForms.Cast<Form>().ToArray();

        public DockedPanel(Action<Project> build, string settingsHome = null)
        {
            // The variable is set before the project and panel are created, so anything they read
            // through it uses the new folder. The "N" Guid format gives each instance a distinct
            // folder name.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", settingsHome ?? Path.Combine(Path.GetTempPath(), "tt-t6", Guid.NewGuid().ToString("N")));
            Vegas = TestHost.NewProject(build);
            Q = TestHost.ShowPanel(form);
        }

        // A track of events (start, length in seconds) whose media files t<track>e<event> exist in the project folder.
        public static Track AddTrack(Project p, bool video, params double[] sl)
        {
            Track track = video ? (Track)new VideoTrack() : new AudioTrack();
            p.Tracks.Add(track);
            // Values are read as (start, length) pairs; a trailing odd value is ignored. For
            // example, 1, 3, 6, 2 makes events 1–4 s and 6–8 s.
            for (int i = 0; i + 1 < sl.Length; i += 2)
            {
                // The file is named from the track index and the pair number, so the third event
                // on track 1 uses t1e2.avi, which the report test looks for.
                string file = Path.Combine(Path.GetDirectoryName(p.FilePath), "t" + track.Index + "e" + i / 2 + (video ? ".avi" : ".wav"));
                File.WriteAllText(file, "");
                Timecode start = Timecode.FromSeconds(sl[i]), length = Timecode.FromSeconds(sl[i + 1]);
                track.Events.Add(video ? (TrackEvent)new VideoEvent(start, length, "") : new AudioEvent(start, length, ""));
                // Each event gets one take on the first stream of its newly added media, with the
                // event's own length.
                track.Events[i / 2].AddTake(p.MediaPool.AddMedia(file, video, !video, length).Streams[0]);
            }
            return track;
        }

        public T Get<T>(string name)
        {
            FieldInfo field = typeof(A.Q).GetField(name, Any);
            // A field is looked up first and then a property; if neither exists, GetProperty
            // returns null and the call throws, as the cast does when the type is wrong.
            return (T)(field != null ? field.GetValue(Q) : typeof(A.Q).GetProperty(name, Any).GetValue(Q));
        }
        public DataGridView Grid { get { return Get<DataGridView>("qw"); } }
        public Track Track(int i) { return Vegas.Project.Tracks[i]; }
        /// <summary>
        /// The cursor is exposed in seconds, converting through milliseconds in both directions.
        /// </summary>
        public double Cursor { get { return Vegas.Transport.CursorPosition.ToMilliseconds() / 1000; } set { Vegas.Transport.CursorPosition = Timecode.FromSeconds(value); } }
        /// <summary>
        /// Each row's value in the column keyed by A.IH.A(5976) is read as an int; the tests
        /// compare it to event indices.
        /// </summary>
        public int[] Rows { get { return Grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[A.IH.A(5976)].Value).ToArray(); } }
        public bool[] Selected(int track) { return Track(track).Events.Select(e => e.Selected).ToArray(); }
        public void PickTrack(int index) { Get<ComboBox>("qx").SelectedIndex = index; }
        /// <summary>
        /// Selects the first qm item with the given filter kind; First throws if the combo has no
        /// such item.
        /// </summary>
        public void Filter(A.EventFilterItem.EventFilterKind filter) { ComboBox qm = Get<ComboBox>("qm"); qm.SelectedItem = qm.Items.Cast<A.EventFilterItem>().First(v => v.Filter == filter); }
        /// <summary>
        /// The pump lets the tab's page work run before the caller continues.
        /// </summary>
        public void Page(string page) { Get<TabControl>("qy").SelectedTab = Get<TabPage>(page); TestHost.Pump(100); }
        public void Click(string control)
        {
            object c = Get<object>(control);
            // Buttons and radio buttons take PerformClick. Any other control has its OnClick
            // called by name, which also reaches controls whose PerformClick would not fire.
            if (c is Button) ((Button)c).PerformClick();
            else if (c is RadioButton) ((RadioButton)c).PerformClick();
            else TestHost.Call(c, "OnClick", EventArgs.Empty);
        }
        // Opens a context menu as a right click does, then clicks its item.
        public void Menu(string menu, string item)
        {
            // Raising OnOpening runs the menu's Opening handlers, which may set up its items,
            // without showing the menu on screen.
            TestHost.Call(Get<ContextMenuStrip>(menu), "OnOpening", new CancelEventArgs());
            Get<ToolStripItem>(item).PerformClick();
        }
        // A key as the named KeyDown handler receives it.
        public KeyEventArgs Key(string handler, Keys keys)
        {
            var e = new KeyEventArgs(keys);
            // The handler is found by its (object, KeyEventArgs) signature and called with a null
            // sender; the returned args let callers check flags such as SuppressKeyPress.
            typeof(A.Q).GetMethod(handler, Any, null, new[] { typeof(object), typeof(KeyEventArgs) }, null).Invoke(Q, new object[] { null, e });
            return e;
        }
        public void Option(int key, bool on)
        {
            A.CheckedOptionList dx = Get<A.CheckedOptionList>("dx");
            // The index found in dx is applied to ov, so the two must list the options in the same
            // order; an unknown key gives -1 and SetItemChecked throws.
            Get<CheckedListBox>("ov").SetItemChecked(dx.FindIndex(n => n.ParameterValue == A.IH.A(key)), on);
        }
        public void SelectRows(params int[] rows)
        {
            // Clearing first makes the selection exactly the given rows; each assignment can raise
            // the grid's selection change on its own.
            Grid.ClearSelection();
            foreach (int r in rows) Grid.Rows[r].Selected = true;
        }
        public void Close() { Q.A(new CancelEventArgs(), false); form.Close(); }
        public void Dispose()
        {
            // ToList copies the set before closing, because closing a form changes
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(known).ToList()) f.Close();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
        }

    }

    public class EventListTests
    {
        // track 0: audio 0-2, 5-6; track 1: video 1-4, 6-8, 10-11; track 2: audio 1-4
        static DockedPanel Open() { return new DockedPanel(p => { DockedPanel.AddTrack(p, false, 0, 2, 5, 1); DockedPanel.AddTrack(p, true, 1, 3, 6, 2, 10, 1); DockedPanel.AddTrack(p, false, 1, 3); }); }
        /// <summary>
        /// Saved positions are printed in seconds, separated by spaces, in the list's current
        /// order.
        /// </summary>
        static string Positions(DockedPanel p) { return string.Join(" ", p.Get<A.SavedPositionList>("dw").Select(y => y.ToMilliseconds() / 1000)); }

        [Fact]
        public void PickingATrackOrAllAudioTracksListsTheirEventsAndSelectsTheTrack()
        {
            using (var p = Open())
            {
                // The first track is listed by default: its two events.
                Assert.Equal(new[] { 0, 1 }, p.Rows);
                p.PickTrack(1);
                Assert.Equal(new[] { 0, 1, 2 }, p.Rows);
                // Row 0 of track 1 is expected to show 2 in the column keyed by A.IH.A(5965).
                Assert.Equal(2, p.Grid.Rows[0].Cells[A.IH.A(5965)].Value);
                Assert.True(p.Track(1).Selected);
                Assert.False(p.Track(0).Selected);
                // Index 3, after the three tracks, is the all-audio-tracks item; it lists the two
                // events of track 0 and the one of track 2, so 3 rows.
                p.PickTrack(3);
                Assert.True(((A.TrackItem)p.Get<ComboBox>("qx").SelectedItem).AllAudioTracks);
                Assert.Equal(3, p.Grid.Rows.Count);
                Assert.Equal(12, p.Get<ComboBox>("qm").Items.Count);
                Assert.Equal(0, p.Get<ComboBox>("qm").SelectedIndex);
            }
        }

        // Event 0 has two takes, 1 is locked, 2 is selected and its file is gone, 3 reuses 1's media.
        [Theory]
        [InlineData(A.EventFilterItem.EventFilterKind.S, new[] { 0 })]
        [InlineData(A.EventFilterItem.EventFilterKind.M, new[] { 1 })]
        [InlineData(A.EventFilterItem.EventFilterKind.N, new[] { 2 })]
        [InlineData(A.EventFilterItem.EventFilterKind.E, new[] { 2 })]
        [InlineData(A.EventFilterItem.EventFilterKind.C, new[] { 1, 3 })]
        [InlineData(A.EventFilterItem.EventFilterKind.B, new[] { 0, 1, 2, 3 })]
        public void FilterKindNarrowsTheList(A.EventFilterItem.EventFilterKind filter, int[] expected)
        {
            // Events start at 0, 2 and 4 s, each 1 s long. The extra event at 6 s shares event 1's
            // stream, and event 2's file is deleted after its take is made.
            using (var p = new DockedPanel(pr =>
            {
                Track t = DockedPanel.AddTrack(pr, true, 0, 1, 2, 1, 4, 1);
                t.Events[0].AddTake(t.Events[2].ActiveTake.MediaStream, false, "alt");
                t.Events[1].Locked = true;
                t.Events[2].Selected = true;
                var e3 = new VideoEvent(Timecode.FromSeconds(6), Timecode.FromSeconds(1), "");
                t.Events.Add(e3);
                e3.AddTake(t.Events[1].ActiveTake.MediaStream);
                File.Delete(t.Events[2].ActiveTake.MediaPath);
            }))
            {
                p.Filter(filter);
                // Rows are sorted so the comparison ignores grid order; kind C expects exactly the
                // two events that share media.
                Assert.Equal(expected, p.Rows.OrderBy(r => r).ToArray());
            }
        }

        // The mode's radio (qr, regular expression, is hidden in the designer), then the text and Enter.
        [Theory]
        [InlineData("qs", "T1E1.AVI", new[] { 1 })]
        [InlineData("qp", "E2", new[] { 2 })]
        [InlineData("qr", "e[01]\\.avi$", new[] { 0, 1 })]
        public void NameSearchModeNarrowsTheList(string mode, string text, int[] expected)
        {
            using (var p = Open())
            {
                p.PickTrack(1);
                p.Click(mode);
                p.Get<TextBox>("qt").Text = text;
                // Enter in the search box must mark the key press as suppressed besides applying
                // the search.
                Assert.True(p.Key("B", Keys.Enter).SuppressKeyPress);
                Assert.Equal(expected, p.Rows);
                // qq is expected to clear the search and bring back all three rows of track 1.
                p.Click("qq");
                Assert.Equal(3, p.Grid.Rows.Count);
            }
        }

        [Fact]
        public void RowCountShowsAndRefreshRebuilds()
        {
            using (var p = Open())
            {
                Label count = p.Get<Label>("qh");
                Assert.StartsWith("2", count.Text);
                var ev = new AudioEvent(Timecode.FromSeconds(20), Timecode.FromSeconds(1), "");
                // The new event does not appear until qv rebuilds the list, which then lists three
                // rows.
                p.Track(0).Events.Add(ev);
                ev.AddTake(p.Track(0).Events[0].ActiveTake.MediaStream);
                p.Click("qv");
                Assert.Equal(new[] { 0, 1, 2 }, p.Rows);
                Assert.StartsWith("3", count.Text);
                // The tooltip ends with the total event length: 2 s plus 1 s plus the new 1 s
                // gives 00:00:04;00.
                Assert.EndsWith("00:00:04;00", p.Get<ToolTip>("vz").GetToolTip(count));
            }
        }

        [Fact]
        public void GridMenuSelectsDeselectsAndTogglesTheRowsEventsInOneUndoEach()
        {
            using (var p = Open())
            {
                p.PickTrack(1);
                // Option 12704 is switched off before the menu actions below.
                p.Option(12704, false);
                // The undo log length and the count of open undo blocks are taken before the three
                // menu actions.
                int undo = UndoBlock.Log.Count, open = UndoBlock.OpenCount;
                p.SelectRows(0, 2);
                p.Menu("hh", "toolStripMenuItem16");
                Assert.Equal(new[] { true, false, true }, p.Selected(1));
                p.SelectRows(1, 2);
                // Item 18 toggles: row 1's event goes from unselected to selected and row 2's from
                // selected to unselected.
                p.Menu("hh", "toolStripMenuItem18");
                Assert.Equal(new[] { true, true, false }, p.Selected(1));
                p.SelectRows(0, 1);
                p.Menu("hh", "toolStripMenuItem17");
                Assert.Equal(new[] { false, false, false }, p.Selected(1));
                Assert.Equal(undo + 3, UndoBlock.Log.Count);
                // Each action adds one log entry and closes its block, so the log grows by three
                // and the open count is back where it started.
                Assert.Equal(open, UndoBlock.OpenCount);
            }
        }

        [Fact]
        public void SelectionFollowsToTheTimelineAfterTheDebounceAndBackFromTheCursor()
        {
            using (var p = Open())
            {
                p.PickTrack(1);
                // With option 10115 on, grid selection is pushed to the timeline after a delay
                // rather than at once.
                p.Option(10115, true);
                p.SelectRows(1, 2);
                Assert.Equal(new[] { false, false, false }, p.Selected(1));
                // While Shift is held the user may still be extending the selection: the timeline waits.
                using (TestHost.HoldKeys("Shift_L")) TestHost.Pump(800);
                Assert.Equal(new[] { false, false, false }, p.Selected(1));
                // After Shift is released, another 800 ms pump lets the delay run out, and events
                // 1 and 2 become selected on the timeline.
                TestHost.Pump(800);
                Assert.Equal(new[] { false, true, true }, p.Selected(1));
                // The cursor is moved into event 0 (1–4 s) and the timeline selection is changed;
                // the grid is then expected to select only row 0.
                p.Cursor = 1.5;
                p.Track(1).Events[2].Selected = false;
                TestHost.Pump(800);
                Assert.Equal(new[] { 0 }, p.Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            }
        }

        // Selecting a row goes to its event (auto preview is on by default): its start, or its centre by the option.
        [Theory]
        [InlineData(false, 6.0)]
        [InlineData(true, 7.0)]
        public void SelectingARowGoesToTheEventStartOrCentre(bool centre, double seconds)
        {
            using (var p = Open())
            {
                p.PickTrack(1);
                p.Option(6452, centre);
                p.SelectRows(1);
                // Row 1 of track 1 is the 6–8 s event: its start is 6 and its centre is 7.
                Assert.Equal(seconds, p.Cursor);
            }
        }

        [Fact]
        public void GridKeysKeepAndVisitPositionsAndCopyRowsToTheClipList()
        {
            using (var p = Open())
            {
                foreach (double s in new[] { 1.0, 4.0, 8.0 })
                {
                    p.Cursor = s;
                    // Insert on handler A stores the current cursor as a position, giving 1, 4 and
                    // 8.
                    p.Key("A", Keys.Insert);
                }
                Assert.Equal("1 4 8", Positions(p));
                var moves = new[] { Keys.Home, Keys.Down, Keys.End, Keys.Up };
                // Through the grid, which leaves its current row where it is (else the cursor would follow that row's event).
                Assert.Equal(new[] { 1.0, 4, 8, 4 }, moves.Select(k => { TestHost.Call(p.Grid, "OnKeyDown", new KeyEventArgs(k | Keys.Alt | Keys.Shift)); TestHost.Pump(400); return p.Cursor; }));
                p.SelectRows(0);
                p.SelectRows(1);
                // Two Space presses on track 0 are expected to move the cursor to 0 and then 5,
                // the starts of row 0's and row 1's events.
                Assert.Equal(new[] { 0.0, 5 }, new[] { Keys.Space, Keys.Space }.Select(k => { p.Key("A", k); return p.Cursor; }));
                p.SelectRows(0, 1);
                // The tilde key copies the selected rows' events, 0 and 1, to the clip list eg.
                p.Key("A", Keys.Oemtilde);
                Assert.Equal(new[] { 0, 1 }, p.Get<TrackEventItemList>("eg").Select(h => h.Evnt.Index).OrderBy(i => i));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ClickOnAnInactiveTakeInPreviewModeOrWithCtrlMakesItActiveForFourSeconds(bool ctrl)
        {
            // Event 0 (0–2 s) gets a second take named "alt" made from event 1's stream.
            using (var p = new DockedPanel(pr => { Track t = DockedPanel.AddTrack(pr, true, 0, 2, 3, 1); t.Events[0].AddTake(t.Events[1].ActiveTake.MediaStream, false, "alt"); }))
            {
                p.Option(6512, true);
                p.Option(6537, !ctrl);
                TrackEvent ev = p.Track(0).Events[0];
                string first = ev.ActiveTake.Name;
                // The point pressed is 2 pixels inside the top-left corner of the cell in column
                // A.IH.A(5987), row 1.
                var cell = p.Grid.GetCellDisplayRectangle(p.Grid.Columns[A.IH.A(5987)].Index, 1, false);
                using (TestHost.HoldKeys(ctrl ? new[] { "Control_L" } : new string[0]))
                    TestHost.Call(p.Q, "EventsGrid_MouseDown", p.Grid, new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0));
                Assert.Equal("alt", ev.ActiveTake.Name);
                // Pumping 4.5 s, past the four seconds, is expected to restore the first take
                // while keeping both takes.
                TestHost.Pump(4500);
                Assert.Equal(first, ev.ActiveTake.Name);
                Assert.Equal(2, ev.Takes.Count);
            }
        }

        [Fact]
        public void ResetColumnsAsksThenRestoresWidthAndOrder()
        {
            using (var p = Open())
            {
                DataGridViewColumn start = p.Grid.Columns[A.IH.A(14173)];
                int width = start.Width, order = start.DisplayIndex;
                // The start column is widened by 100 and moved to the front so a reset has
                // something to undo; the confirmation dialog is answered.
                start.Width = width + 100;
                start.DisplayIndex = 0;
                using (TestHost.AnswerDialogs()) p.Menu("hh", "toolStripMenuItem15");
                Assert.Equal(width, start.Width);
                Assert.Equal(order, start.DisplayIndex);
            }
        }

        [Fact]
        public void PositionsBarAddsSortsGoesToDeletesClearsAndRecalls()
        {
            using (var p = Open())
            {
                p.Cursor = 4;
                p.Get<TextBox>("ry").Text = "four";
                p.Click("qe");
                Assert.Equal("four", p.Get<A.SavedPositionList>("dw")[0].Text);
                p.PickTrack(1);
                p.SelectRows(0, 2);
                // Item 6 adds the starts of the selected rows, 1 s and 10 s, after the saved 4 s;
                // item 3 then sorts them descending to 10 4 1.
                p.Menu("ht", "toolStripMenuItem6");
                p.Menu("ht", "toolStripMenuItem3");
                Assert.Equal("10 4 1", Positions(p));
                Assert.Contains("3", p.Get<GroupBox>("qd").Text);
                // qg lists the sorted positions, so index 1 is 4 s and selecting it moves the
                // cursor there.
                p.Get<ComboBox>("qg").SelectedIndex = 1;
                Assert.Equal(4, p.Cursor);
                using (TestHost.AnswerDialogs()) p.Menu("ht", "toolStripMenuItem7");
                // Item 7 removes the position chosen in qg (4 s), and item 2 sorts what is left
                // ascending, giving 1 10.
                p.Menu("ht", "toolStripMenuItem2");
                Assert.Equal("1 10", Positions(p));
                using (TestHost.AnswerDialogs()) p.Menu("ht", "toolStripMenuItem12");
                Assert.Empty(p.Get<ComboBox>("qg").Items);
                p.Cursor = 0;
                // After item 12 clears the list, opening the menu again still offers 10 s in sa's
                // drop-down items, tagged by Timecode, and clicking one moves the cursor there.
                TestHost.Call(p.Get<ContextMenuStrip>("ht"), "OnOpening", new CancelEventArgs());
                p.Get<ToolStripMenuItem>("sa").DropDownItems.Cast<ToolStripItem>().First(i => (Timecode)i.Tag == Timecode.FromSeconds(10)).PerformClick();
                Assert.Equal(10, p.Cursor);
            }
        }

        [Fact]
        public void SelectedMarkersAndRegionsBecomePositions()
        {
            using (var p = new DockedPanel(pr => { DockedPanel.AddTrack(pr, true, 0, 9); pr.Markers.Add(new Marker(Timecode.FromSeconds(2), "m")); pr.Regions.Add(new Region(Timecode.FromSeconds(5), Timecode.FromSeconds(2), "r")); }))
            {
                ListBox list = p.Get<ListBox>("ro");
                list.SelectedIndex = 0;
                // With the marker chosen, item 52 adds its time, 2 s.
                using (TestHost.AnswerDialogs()) p.Menu("jf", "toolStripMenuItem52");
                Assert.Equal("2", Positions(p));
                TestHost.Call(p.Get<RadioButton>("rc"), "OnClick", EventArgs.Empty);
                list.SelectedIndex = 0;
                // The region starting at 5 s with length 2 s adds both its start and its end, 5
                // and 7.
                using (TestHost.AnswerDialogs()) p.Menu("rv", "toolStripMenuItem77");
                Assert.Equal("2 5 7", Positions(p));
            }
        }

        [Fact]
        public void TagsPropertiesAndExportItemsOpenOnTheRows()
        {
            using (var p = Open())
            {
                p.PickTrack(1);
                p.SelectRows(0, 2);
                // Item 35 opens an A.XG form on the first click and closes it on the second.
                p.Menu("hh", "toolStripMenuItem35");
                Assert.Single(Application.OpenForms.OfType<A.XG>());
                p.Menu("hh", "toolStripMenuItem35");
                Assert.Empty(Application.OpenForms.OfType<A.XG>());
                int shown = 0;
                using (new OnOpen<A.KG>(f => { shown += TestHost.Get<TrackEventItemList>(f, "arb").Count; f.Close(); }))
                    p.Menu("hh", "toolStripMenuItem42");
                using (new OnOpen<A.KG>(f => { shown += TestHost.Get<TrackEventItemList>(f, "arb").Count; f.Close(); }))
                    TestHost.Call(p.Q, "B", new KeyEventArgs(Keys.Control | Keys.Alt | Keys.P));
                // Both the menu item and Ctrl+Alt+P open A.KG on the two selected rows, so the
                // counts add up to 4.
                Assert.Equal(4, shown);
                A.AutoFitGridView grid = null;
                using (new OnOpen<S>(f => { grid = f.DataGrid; f.Close(); }))
                    p.Menu("hh", "toolStripMenuItem22");
                // The S form must receive the panel's own grid instance, not a copy.
                Assert.Same(p.Grid, grid);
            }
        }

        [Fact]
        public void EventNoteIsStoredOnTheEventAndFiltersTheList()
        {
            using (var p = Open())
            {
                p.SelectRows(1);
                // The note is entered with surrounding spaces; it is expected to be stored
                // trimmed, as "check".
                using (new OnOpen<A.EventNoteDialog>(f => { TestHost.Get<TextBox>(f, "noteTextBox").Text = " check "; TestHost.Click(f, "okButton"); }))
                    p.Menu("hh", "toolStripMenuItem30");
                Assert.Equal("check", p.Track(0).Events[1].CustomData.GetObject(A.BF.anl));
                Assert.Equal("check", p.Grid.Rows[1].Cells[A.IH.A(14285)].Value);
                p.Filter(A.EventFilterItem.EventFilterKind.T);
                p.Get<TextBox>("ql").Text = "CHECK";
                // Filter kind T with "CHECK" is expected to match the stored "check" regardless of
                // case.
                p.Key("K", Keys.Enter);
                Assert.Equal(new[] { 1 }, p.Rows);
            }
        }

        [Fact]
        public void ClipListAddsAppliesAndOpensTheEditor()
        {
            using (var p = Open())
            {
                p.PickTrack(1);
                p.Track(1).Events[2].Selected = true;
                p.Menu("hh", "toolStripMenuItem38");
                p.Menu("hh", "toolStripMenuItem38");
                p.SelectRows(0);
                p.Key("A", Keys.Oemtilde);
                // After the two item 38 clicks with event 2 selected and the copy of row 0, the
                // clip list holds two entries.
                Assert.Equal(2, p.Get<TrackEventItemList>("eg").Count);
                int edited = 0;
                using (new OnOpen<A.ClipListEditor>(f => { edited = f.arw.Count; f.Close(); }))
                    p.Menu("hh", "toolStripMenuItem23");
                Assert.Equal(2, edited);
                p.Track(1).Events[1].Selected = true;
                // Event 1 is selected on the timeline first. Applying the clip list with item 21
                // leaves only events 0 and 2, the list's events, selected.
                p.Menu("hh", "toolStripMenuItem21");
                Assert.Equal(new[] { true, false, true }, p.Selected(1));
                p.Menu("hh", "toolStripMenuItem41");
                Assert.Empty(p.Get<TrackEventItemList>("eg"));
            }
        }

        [Fact]
        public void SilenceAndMediaBrowserItemsOpenTheirWindowsForTheRowsTrack()
        {
            using (var p = Open())
            {
                p.SelectRows(0);
                // On audio track 0, item 26 answers with a dialog and opens no A.Z; on video track
                // 1 it opens exactly one.
                using (TestHost.AnswerDialogs()) p.Menu("hh", "toolStripMenuItem26");
                Assert.Empty(Application.OpenForms.OfType<A.Z>());
                p.PickTrack(1);
                p.SelectRows(0);
                p.Menu("hh", "toolStripMenuItem26");
                Assert.Single(Application.OpenForms.OfType<A.Z>());
                p.Menu("hh", "toolStripMenuItem27");
                // Item 27 opens an A.I window whose curtrack is the track of the selected row.
                Assert.Equal(p.Track(1), Application.OpenForms.OfType<A.I>().Single().curtrack);
            }
        }

        [Fact]
        public void ProjectReportIsWrittenToTheChosenFile()
        {
            using (var p = Open())
            {
                string path = Path.Combine(Path.GetDirectoryName(p.Vegas.Project.FilePath), "report.rtf");
                using (new OnOpen<A.ReportOptionsDialog>(f =>
                {
                    TestHost.Get<RadioButton>(f, "effectsReportRadioButton").Checked = true;
                    TestHost.Get<TextBox>(f, "pathTextBox").Text = path;
                    TestHost.Click(f, "okButton");
                }))
                    p.Menu("hh", "toolStripMenuItem28");
                // The RTF is loaded into a RichTextBox to get plain text, which must name t1e2,
                // the media file of track 1's third event.
                Assert.Contains("t1e2", new RichTextBox { Rtf = File.ReadAllText(path) }.Text);
            }
        }
    }
}
