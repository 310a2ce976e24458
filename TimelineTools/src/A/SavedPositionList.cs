/*
 * Keeps a list of saved timeline positions, mirrors it into a WinForms combo box, and drives the
 * host's transport cursor from it. Choosing an item in the combo box or searching from the text
 * box moves the cursor. Every move is recorded through Update_CurrentPosition3 into static
 * history: the current and last position and track, plus a 15-entry queue of recent positions.
 * That history is shared by all instances. The dontUpdate flag stops combo rebuilds from moving
 * the cursor. The static lignoreCommitInternal flag stops history updates while a GoTo method is
 * moving the cursor; the method then records the final spot once through Sync_CurrentPosition.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

//Vegas
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// Clear, Add, Reverse and Sort hide the List methods of the same name. They only run when
    /// called through this type, not through a List&lt;SavedPosition&gt; reference.
    /// </summary>
    public sealed class SavedPositionList : System.Collections.Generic.List<SavedPosition>
    {
        /// <summary>
        /// Index of the selected entry, as used by Select and ReFill.
        /// </summary>
        public int currentPosition = 0;

        DE timeListElement_Pos_UpdatedEvent;
        /// <summary>
        /// The add and remove accessors use a compare-exchange loop. If another thread changes the
        /// handler field between the read and the swap, the loop combines or removes again on the
        /// fresh value, so no subscription is lost.
        /// </summary>
        public event DE Pos_Updated
        {
            add
            {
                DE prevHandler;
                DE newHandler;
                do
                {
                    prevHandler = this.timeListElement_Pos_UpdatedEvent;
                    newHandler = (DE)System.Delegate.Combine(prevHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(
                    ref this.timeListElement_Pos_UpdatedEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                DE prevHandler;
                DE newHandler;
                do
                {
                    prevHandler = this.timeListElement_Pos_UpdatedEvent;
                    newHandler = (DE)System.Delegate.Remove(prevHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(
                    ref this.timeListElement_Pos_UpdatedEvent, newHandler, prevHandler) != prevHandler);
            }
        }
        /// <summary>
        /// Raised before the cursor is moved to a chosen position. A handler that sets Handled to
        /// true takes over the move in comboBox_SelectedIndexChanged. SwitchPosition ignores
        /// Handled and moves the cursor anyway.
        /// </summary>
        public delegate void DE(Sony.Vegas.Timecode Time, ref bool Handled);

        EE timelistCountUpdatedEvent;
        public event EE TimelistCountUpdated
        {
            add
            {
                EE prevHandler;
                EE newHandler;
                do
                {
                    prevHandler = this.timelistCountUpdatedEvent;
                    newHandler = (EE)System.Delegate.Combine(prevHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(
                    ref this.timelistCountUpdatedEvent, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                EE prevHandler;
                EE newHandler;
                do
                {
                    prevHandler = this.timelistCountUpdatedEvent;
                    newHandler = (EE)System.Delegate.Remove(prevHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(
                    ref this.timelistCountUpdatedEvent, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Receives the entry count after Clear, Commit, AddFromDataGridView, Reverse, Sort and
        /// DeleteSelectedLine.
        /// </summary>
        public delegate void EE(int itemCount);

        /// <summary>
        /// Point of an event that GoToEvent and MoveMarkerToEvent aim at.
        /// </summary>
        public enum EventAnchor
        {
            Start = 0,
            Center = 1,
            End = 2,
        }

        System.Windows.Forms.ComboBox comboBox;
        System.Windows.Forms.TextBox textBox;

        /// <summary>
        /// Leaves the combo box and text box unset. Clear, ReFill and the selection methods need
        /// them assigned through the data-source properties first.
        /// </summary>
        public SavedPositionList() { Prelim(); }
        /// <summary>
        /// Both controls are required, and a null one throws InvalidOperationException. Prelim runs
        /// first and resets the shared static state, so building a new instance also resets the
        /// history for every other instance.
        /// </summary>
        public SavedPositionList(System.Windows.Forms.ComboBox comboBox, System.Windows.Forms.TextBox textBox)
        {
            Prelim();

            // Clears the shared commit lock, which re-enables GoToEvent and MoveMarkerToEvent for
            // all instances.
            lignoreCommit = false;

            if (comboBox != null)
            {
                this.comboBox = comboBox;

                // The locked flags make each handler attach at most once per instance.
                if (!this.locked_comboBoxes)
                {
                    this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
                    this.locked_comboBoxes = true;
                }
            }
            else
            {
                throw new InvalidOperationException();
            }

            if (textBox != null)
            {
                this.textBox = textBox;

                if (!this.locked_textBoxes)
                {
                    this.textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
                    this.locked_textBoxes = true;
                }
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// The search text and resume index are static, so a Ctrl+Enter search continues from the
        /// last plain Enter search done on any instance.
        /// </summary>
        static string searchText = "";
        static int comboBoxSearchIdx = 0;

        /// <summary>
        /// Recent cursor positions, shared by all instances. BoundedUniqueQueue ignores an entry
        /// equal to one already queued and drops the oldest entries once there are more than 15.
        /// </summary>
        public static BoundedUniqueQueue<SavedPosition> tl_LoopQueue = new BoundedUniqueQueue<SavedPosition>(15);

        /// <summary>
        /// While true, GoToEvent and MoveMarkerToEvent do nothing. Lock reads and writes this same
        /// field.
        /// </summary>
        public static bool lignoreCommit = false;

        /// <summary>
        /// Set only while a GoTo method moves the cursor, so Update_CurrentPosition3 skips any call
        /// made during that move.
        /// </summary>
        static bool lignoreCommitInternal = false;

        /// <summary>
        /// When set, static GoToEvent steps cycleCount through 1, 2, 3, 0 on successive calls.
        /// </summary>
        public static bool cycleEvents = false;
        static int cycleCount = 0;

        bool locked_comboBoxes = false;
        bool locked_textBoxes = false;

        /// <summary>
        /// Chooses which end SwitchPosition jumps to. Update_CurrentPosition3 sets it to true after
        /// every recorded move, so the next switch goes to LastPosition.
        /// </summary>
        static bool toggle;
        public static bool Toggle
        {
            get { return toggle; }
            set { toggle = value; }
        }

        static Sony.Vegas.Timecode currentPositionTime;
        public static Sony.Vegas.Timecode CurrentPosition
        {
            get { return currentPositionTime; }
            set { currentPositionTime = value; }
        }

        static Sony.Vegas.Timecode lastPosition;
        public static Sony.Vegas.Timecode LastPosition
        {
            get { return lastPosition; }
            set { lastPosition = value; }
        }

        static Sony.Vegas.Track currentTrack;
        public static Sony.Vegas.Track CurrentTrack
        {
            get { return currentTrack; }
            set { currentTrack = value; }
        }

        static Sony.Vegas.Track lastTrack;
        public static Sony.Vegas.Track LastTrack
        {
            get { return lastTrack; }
            set { lastTrack = value; }
        }

        string posStrValue;
        public string posStr
        {
            get { return this.posStrValue; }
            set { this.posStrValue = value; }
        }

        string nameStrValue;
        public string nameStr
        {
            get { return this.nameStrValue; }
            set { this.nameStrValue = value; }
        }

        public static bool Lock
        {
            get { return lignoreCommit; }
            set { lignoreCommit = value; }
        }

        /// <summary>
        /// Passed to ViewCursor after each cursor move.
        /// </summary>
        static bool centerInWindow;
        public static bool CenterInWindow
        {
            get { return centerInWindow; }
            set { centerInWindow = value; }
        }

        /// <summary>
        /// Used only by static GoToEvent: when true, it aims at the middle of the event instead of
        /// its start.
        /// </summary>
        static bool centerInEvent;
        public static bool CenterInEvent
        {
            get { return centerInEvent; }
            set { centerInEvent = value; }
        }

        /// <summary>
        /// Sets both positions to zero and both tracks to the project's selected track. Because
        /// GetSelectedTrack walks BF.ano.Project.Tracks, construction reads the project.
        /// </summary>
        void Prelim()
        {
            this.currentPosition = 0;

            CurrentPosition = Sony.Vegas.Timecode.FromSeconds(0.0);
            LastPosition = Sony.Vegas.Timecode.FromSeconds(0.0);
            CurrentTrack = GetSelectedTrack();
            LastTrack = CurrentTrack;
            Toggle = true;
            CenterInWindow = false;
            CenterInEvent = true;
        }

        /// <summary>
        /// Needs the combo box set. DataSource is cleared before Items, because WinForms does not
        /// allow Items to change while a data source is bound.
        /// </summary>
        public void Clear()
        {
            base.Clear();

            this.comboBox.DataSource = null;
            this.comboBox.Items.Clear();
            this.comboBox.Refresh();

            if (this.timelistCountUpdatedEvent != null) this.timelistCountUpdatedEvent(base.Count);
        }

        /// <summary>
        /// Only Enter is handled. Plain Enter searches from the top with the trimmed text box text.
        /// Ctrl+Enter resumes the last search at comboBoxSearchIdx. A match is a case-insensitive
        /// suffix match, and an empty search matches the first item.
        /// </summary>
        void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            switch (key)
            {
                case (Keys.Return):

                    if (e.Control)
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;

                        // Continues the last search. For items "intro", "outro", "end" and the
                        // text "tro", a plain Enter selects "intro" and leaves the index at 1.
                        // Ctrl+Enter then selects "outro" and leaves it at 2. A further Ctrl+Enter
                        // runs past "end" to 3 and selects nothing until a plain Enter resets the
                        // index.
                        for (int i = comboBoxSearchIdx;
                              i < this.comboBox.Items.Count;
                              i++)
                        {
                            if (((SavedPosition)this.comboBox.Items[i]).Text.Trim().EndsWith(searchText, true, null))
                            {
                                // Changing the selection raises comboBox_SelectedIndexChanged,
                                // which moves the cursor to the item.
                                this.comboBox.SelectedItem = this.comboBox.Items[i];
                                bool b = this.textBox.Focus();

                                comboBoxSearchIdx++;

                                break;
                            }

                            comboBoxSearchIdx++;
                        }

                        return;
                    }

                    bool stringWasFound = false;
                    comboBoxSearchIdx = 0;

                    searchText = this.textBox.Text.Trim();

                    e.Handled = true;
                    e.SuppressKeyPress = true;

                    foreach (SavedPosition t in this.comboBox.Items)
                    {
                        string foundText = t.Text.Trim();

                        if (foundText.EndsWith(searchText, true, null))
                        {
                            this.comboBox.SelectedItem = t;
                            bool b = this.textBox.Focus();

                            comboBoxSearchIdx++;
                            stringWasFound = true;
                            break;
                        }

                        comboBoxSearchIdx++;
                    }

                    // When no item ends with the text, the cursor position is committed as a new
                    // entry labelled with that text. If the position is already listed, Commit
                    // only shows a notice.
                    if (!stringWasFound)
                    {
                        bool b2 = this.Commit(BF.ano.Transport.CursorPosition, searchText, false);
                    }
                    break;
            }
        }

        public ComboBox ComboBoxDataSource
        {
            get { return this.comboBox; }
            set
            {
                this.comboBox = value;

                // The handler is attached to the first combo box this instance gets. A combo box
                // assigned later is stored but not subscribed.
                if (!this.locked_comboBoxes)
                {
                    this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
                    this.locked_comboBoxes = true;
                }
            }
        }

        public TextBox TextBoxDataSource
        {
            get { return this.textBox; }
            set
            {
                this.textBox = value;

                if (!this.locked_textBoxes)
                {
                    this.textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
                    this.locked_textBoxes = true;
                }
            }
        }

        /// <summary>
        /// Copies the selected label into the text box without moving the cursor or touching the
        /// history.
        /// </summary>
        public void Combo_SelectedIndexChanged()
        {
            SavedPosition yd = this.comboBox.SelectedItem as SavedPosition;
            if (yd == null) return;

            this.textBox.Text = yd.Text;
        }

        void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set during ReFill and Set_CurrentSelectedIndexNoUpdate, so rebuilding or moving the
            // selection in code does not jump the cursor.
            if (this.dontUpdate) return;

            bool handled = false;

            SavedPosition yt = this.comboBox.SelectedItem as SavedPosition;
            if (yt == null) return;

            this.textBox.Text = yt.Text;

            // The entry is handed over as the delegate's Timecode, and subscribers can claim the
            // move through handled.
            if (this.timeListElement_Pos_UpdatedEvent != null)
            { this.timeListElement_Pos_UpdatedEvent(yt, ref handled); }

            if (!handled)
            {
                BF.ano.Transport.CursorPosition = yt;
                BF.ano.Transport.ViewCursor(CenterInWindow);
            }

            // Records the chosen position as current even when a subscriber handled the move.
            Update_CurrentPosition3(yt);

            bool b = this.comboBox.Focus();
        }

        public void Set_CurrentSelectedIndex(int index)
        { this.ComboBoxDataSource.SelectedIndex = index; }

        /// <summary>
        /// Any exception from setting the index is swallowed. The finally block always clears
        /// dontUpdate again.
        /// </summary>
        public void Set_CurrentSelectedIndexNoUpdate(int index)
        {
            try
            {
                this.dontUpdate = true;
                this.ComboBoxDataSource.SelectedIndex = index;
            }
            catch { }
            finally { this.dontUpdate = false; }
        }

        bool dontUpdate;

        /// <summary>
        /// Rebuilds the combo box from the list. selectLast picks the last entry, as Commit does
        /// after appending; otherwise the current combo selection is kept. dontUpdate is held for
        /// the whole rebuild, and any exception is swallowed.
        /// </summary>
        public void ReFill(bool selectLast = false)
        {
            try
            {
                this.dontUpdate = true;

                int ind;

                if (!selectLast)
                    ind = this.ComboBoxDataSource.SelectedIndex;
                else
                    ind = base.Count - 1;

                int newIndex = ind;

                // The data source is unbound before Items is cleared and refilled, because Items
                // cannot change while a data source is bound.
                this.ComboBoxDataSource.DataSource = null;
                this.ComboBoxDataSource.DisplayMember = "";
                this.ComboBoxDataSource.Items.Clear();

                foreach (var z in this) this.ComboBoxDataSource.Items.Add(z);

                if (this.ComboBoxDataSource.Items.Count > 0)
                {
                    this.ComboBoxDataSource.Enabled = true;

                    // The combo box is bound to this list and shows each entry's Text property.
                    this.ComboBoxDataSource.DataSource = this;
                    this.ComboBoxDataSource.DisplayMember = "Text";
                    this.ComboBoxDataSource.SelectedIndex = BF.A<int>(newIndex, 0, base.Count - 1);
                    // Keeps the Select index in step with what the combo box ended up selecting.
                    this.currentPosition = this.ComboBoxDataSource.SelectedIndex;
                }
                else
                {
                    this.ComboBoxDataSource.Enabled = false;
                }

            }
            catch { }
            finally { this.dontUpdate = false; }
        }

        /// <summary>
        /// Returns the first selected track in project order, or null when no track is selected.
        /// </summary>
        public static Sony.Vegas.Track GetSelectedTrack()
        {
            Sony.Vegas.Track selTrack = null;

            // Find the selected track
            foreach (Sony.Vegas.Track track in BF.ano.Project.Tracks)
                if (track.Selected) { selTrack = track; break; }

            return selTrack;
        }

        public Sony.Vegas.Timecode CursorPosition
        {
            get { return BF.ano.Transport.CursorPosition; }
        }

        public void Update_CurrentPosition2()
        {
            Update_CurrentPosition3(BF.ano.Transport.CursorPosition);
        }

        /// <summary>
        /// Only records the time in the position history. Nothing is added to this list.
        /// </summary>
        public void ADD_CurrentPosition(Sony.Vegas.Timecode time)
        {
            Update_CurrentPosition3(time);
        }

        public static void Sync_CurrentPosition()
        {
            Update_CurrentPosition3(BF.ano.Transport.CursorPosition);
        }

        public static void Update_LastAndCurrentTrack()
        {
            LastTrack = CurrentTrack;
            CurrentTrack = GetSelectedTrack();
        }

        /// <summary>
        /// Moves the current position and track into the last slots and stores the new ones, and
        /// also queues the time in tl_LoopQueue.
        /// </summary>
        public static void Update_CurrentPosition3(Sony.Vegas.Timecode time)
        {
            if (lignoreCommitInternal) return;

            tl_LoopQueue.Enq(new SavedPosition(time, ""));

            LastPosition = CurrentPosition;
            CurrentPosition = time;

            LastTrack = CurrentTrack;
            CurrentTrack = GetSelectedTrack();

            // Resets the switch, so the next SwitchPosition goes back to the position just
            // replaced.
            Toggle = true;
        }

        public void GoTo(Sony.Vegas.Timecode time)
        {
            if (time == null) return;

            // Guards the cursor move against history updates. Sync_CurrentPosition runs after the
            // flag is cleared, so the arrival point is recorded once.
            lignoreCommitInternal = true;
            BF.ano.Transport.CursorPosition = time;
            BF.ano.Transport.ViewCursor(CenterInWindow);
            lignoreCommitInternal = false;

            Sync_CurrentPosition();
        }

        public static void GoToEvent(Sony.Vegas.TrackEvent event_)
        {
            // Ignored entirely while Lock is set, which includes the cycle count.
            if (lignoreCommit) return;

            if (cycleEvents)
            {
                cycleCount++;
                if (cycleCount == 4) cycleCount = 0;
            }

            lignoreCommitInternal = true;

            // With CenterInEvent set, an event starting at 10 s and 4 s long gives half of 4000
            // ms, so the cursor goes to 12 s. Otherwise it goes to 10 s.
            Sony.Vegas.Timecode position = event_.Start +
                (CenterInEvent ? new Sony.Vegas.Timecode(event_.Length.ToMilliseconds() / 2.0) : Sony.Vegas.Timecode.FromSeconds(0.0));

            BF.ano.Transport.CursorPosition = position;
            BF.ano.Transport.ViewCursor(CenterInWindow);
            lignoreCommitInternal = false;

            Sync_CurrentPosition();
        }

        public void GoToEvent(Sony.Vegas.TrackEvent event_, EventAnchor point)
        {
            if (lignoreCommit) return;

            // Unlike the static overload, the anchor here is explicit and CenterInEvent is not
            // consulted.
            lignoreCommitInternal = true;

            switch (point)
            {
                case EventAnchor.Start:
                    BF.ano.Transport.CursorPosition = event_.Start;
                    break;
                case EventAnchor.Center:
                    BF.ano.Transport.CursorPosition = event_.Start + new Sony.Vegas.Timecode(event_.Length.ToMilliseconds() / 2.0);
                    break;
                case EventAnchor.End:
                    // End places the cursor at Start + Length.
                    BF.ano.Transport.CursorPosition = event_.Start + event_.Length;
                    break;
            }

            BF.ano.Transport.ViewCursor(CenterInWindow);
            lignoreCommitInternal = false;

            Sync_CurrentPosition();
        }

        /// <summary>
        /// Moves the marker, not the cursor. No view scroll or history update follows.
        /// </summary>
        public void MoveMarkerToEvent(Sony.Vegas.TrackEvent event_, Sony.Vegas.Marker marker, EventAnchor point)
        {
            if (lignoreCommit) return;

            lignoreCommitInternal = true;

            switch (point)
            {
                case EventAnchor.Start:
                    marker.Position = event_.Start;
                    break;
                case EventAnchor.Center:
                    marker.Position = event_.Start + new Sony.Vegas.Timecode(event_.Length.ToMilliseconds() / 2.0);
                    break;
                case EventAnchor.End:
                    marker.Position = event_.Start + event_.Length;
                    break;
            }

            lignoreCommitInternal = false;
        }

        /// <summary>
        /// Uses SavedPosition.Equals against the timecode, unlike Add, which compares milliseconds.
        /// </summary>
        public bool Contains(Sony.Vegas.Timecode time)
        {
            foreach (SavedPosition t in this as System.Collections.Generic.List<SavedPosition>)
                if (t.Equals(time)) return true;

            return false;
        }

        /// <summary>
        /// An entry whose millisecond value equals an existing one is not added. The argument is
        /// returned either way, so the caller cannot tell whether it was added. No count event is
        /// raised here.
        /// </summary>
        public SavedPosition Add(SavedPosition t)
        {
            foreach (SavedPosition tt in this as System.Collections.Generic.List<SavedPosition>)
            {
                //no dupes permitted
                double d = tt.ToMilliseconds();
                if (d.Equals(t.ToMilliseconds())) return t;
            }

            base.Add(t);

            return t;
        }

        public void AddFromDataGridView(System.Windows.Forms.DataGridView dataGridView)
        {
            var rows = dataGridView.SelectedRows;
            if (rows.Count < 1) return;

            var dgvrc = BF.A(rows);

            foreach (System.Windows.Forms.DataGridViewRow dgv in dgvrc)
            {
                // The grid's track column counts from 1, so 1 is subtracted. The event column is
                // used as it stands. The columns are named as BF names them.
                var track = BF.ano.Project.Tracks[(int)dgv.Cells[IH.A(5965)].Value - 1];

                var event_ = track.Events[(int)dgv.Cells[IH.A(5976)].Value];
                // Each selected row adds its event's start time. Duplicates are skipped by Add.
                // The combo box is not rebuilt here.
                SavedPosition y = this.Add(new SavedPosition(event_.Start, ""));

            }

            // Raised once after all rows are processed.
            if (this.timelistCountUpdatedEvent != null) this.timelistCountUpdatedEvent(base.Count);
        }

        public void Reverse()
        {
            // The count event is raised although the count is unchanged.
            base.Reverse();

            if (this.timelistCountUpdatedEvent != null) this.timelistCountUpdatedEvent(base.Count);
        }

        public void Sort()
        {
            // Orders the entries with SavedPosition's default comparer and then raises the count
            // event.
            base.Sort();

            if (this.timelistCountUpdatedEvent != null) this.timelistCountUpdatedEvent(base.Count);
        }

        public void DeleteSelectedLine(int index)
        {
            // An index outside the list throws before the event is raised.
            RemoveAt(index);

            if (this.timelistCountUpdatedEvent != null) this.timelistCountUpdatedEvent(base.Count);
        }

        /// <summary>
        /// Returns true when a new entry was added or when an existing one was left alone after the
        /// notice. Returns false only when an existing entry at this time was relabelled.
        /// </summary>
        public bool Commit(Sony.Vegas.Timecode time, string str, bool display_alreadyAssigned = false)
        {
            bool done = true;

            foreach (SavedPosition t in this as System.Collections.Generic.List<SavedPosition>)
            {
                // Compares with ==, matching an entry at the same timecode.
                if (t == time)
                {
                    if (!display_alreadyAssigned)
                    {
                        string diagString = "";
                        diagString =
                             "A pre-existing point:\n        " + time.ToString() +
                             "\nExists in the Markers List!";

                        MessageBox.Show(diagString, "Notice!",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return done;
                    }

                    // With display_alreadyAssigned set, the existing entry takes the new label.
                    // ReFill(false) keeps the current selection.
                    t.Text = str;
                    this.ReFill(false);
                    done = false;
                    return done;
                }
            }

            // Appended at the end, so ReFill(true) selects the new entry.
            SavedPosition y = this.Add(new SavedPosition(time, str));

            this.ReFill(true);
            if (this.timelistCountUpdatedEvent != null) this.timelistCountUpdatedEvent(base.Count);

            return done;
        }

        /// <summary>
        /// Scans events in the order track.Events yields them and takes the first one that ends
        /// after time. For that event it returns the start and sets cnt to the number of saved
        /// positions within its start and end, both inclusive. With no such event, cnt is 0 and a
        /// default Timecode is returned.
        /// </summary>
        public Sony.Vegas.Timecode GetEventLength(Sony.Vegas.Timecode time, Sony.Vegas.Track track, ref int cnt)
        {
            Sony.Vegas.Timecode tc = new Sony.Vegas.Timecode();
            cnt = 0;

            foreach (Sony.Vegas.TrackEvent t in track.Events)
            {
                // There is no check against Start. For time 5 s and a first event at 8–12 s, the
                // result is 8 s.
                if (time < t.End)
                {
                if   (time <= t.Start + t.Length)
                {
                    //first frame idx
                    tc = t.Start;

                    foreach (SavedPosition tl in this)
                        if (t.Start <= (Sony.Vegas.Timecode)tl
                            && t.End >= (Sony.Vegas.Timecode)tl) cnt++;

                    break;
                }
                }
            }

            return tc;
        }

        /// <summary>
        /// Returns the first event whose start and end both include curPos, or null. At a cut where
        /// one event ends exactly where the next starts, the one enumerated first wins.
        /// </summary>
        public static Sony.Vegas.TrackEvent GetEventAtCursor(Sony.Vegas.Timecode curPos, Sony.Vegas.Track track)
        {
            Sony.Vegas.TrackEvent rslt = null;

            foreach (Sony.Vegas.TrackEvent t in track.Events)
            {
                if (t.Start <= curPos)
                {
                if (t.End >= curPos)
                {
                    rslt = t; break;
                }
                }
            }

            return rslt;
        }

        public static bool GetEventAtCursor2(Sony.Vegas.Timecode curPos, Sony.Vegas.TrackEvent te)
        {
            if (te.Start <= curPos)
            {
            if (te.End >= curPos)
            {
                return true;
            }
            }

            return false;
        }

        /// <summary>
        /// Returns the length of the first event containing time, with inclusive bounds, or a
        /// default Timecode when none does.
        /// </summary>
        public Sony.Vegas.Timecode GetEventLength2(Sony.Vegas.Timecode time, Sony.Vegas.Track track)
        {
            foreach (Sony.Vegas.TrackEvent t in track.Events)
            {
                if (t.Start <= time)
                {
                if (t.End >= time)
                {
                    return t.Length;
                }
                }
            }

            return new Sony.Vegas.Timecode();
        }

        /// <summary>
        /// With what set, shift is an absolute index. Otherwise it is added to currentPosition,
        /// except that a one-entry list always goes to 0. Both paths pass the result through BF.A
        /// with 0 and Count - 1.
        /// </summary>
        public void Select(int shift, bool what, Sony.Vegas.Track track, bool goto_OriginalEventStart, bool goto_CenterOfAllOriginalAndRefEvents)
        {
            if (what)
            {
                this.currentPosition = shift;
                this.currentPosition = BF.A<int>(this.currentPosition, 0, base.Count - 1);
            }
            else if (base.Count == 1)
            { this.currentPosition = 0; }
            else
            {
                this.currentPosition = this.currentPosition + shift;
                this.currentPosition = BF.A<int>(this.currentPosition, 0, base.Count - 1);
            }

            // A negative index stops the move, so ChangeEventPosition never gets one.
            if (this.currentPosition < 0) return;

            // The last two flags are passed on in the same order they arrived.
            this.ChangeEventPosition(this.currentPosition, track, goto_OriginalEventStart, goto_CenterOfAllOriginalAndRefEvents);
        }

        void ChangeEventPosition(int idx, Sony.Vegas.Track track, bool goto_CenterOfAllOriginalAndRefEvents, bool goto_OriginalEventStart)
        {
            // Centers on the event under the saved position. For a saved point at 11 s inside a
            // 10–14 s event, tc1 is 10 s and tc is 4 s, giving a cursor at 12 s.
            if (goto_CenterOfAllOriginalAndRefEvents)
            {
                int cnt = 0;

                Sony.Vegas.Timecode tc1 =
                this.GetEventLength((Sony.Vegas.Timecode)this[idx], track, ref cnt);
                Sony.Vegas.Timecode tc = this.GetEventLength2((Sony.Vegas.Timecode)this[idx], track);

                BF.ano.Transport.CursorPosition = tc1 + new Sony.Vegas.Timecode(tc.ToMilliseconds() / 2.0);
                if (goto_OriginalEventStart) { BF.ano.Transport.ViewCursor(true); }

                // cnt counts the saved positions inside the found event. More than one triggers
                // the notice.
                if (cnt > 1)
                {
                    DialogResult diagResults = MessageBox.Show
                        ("WARNING - More than one VIDEO or AUDIO event was found and has been selected: " +
                        "[Only the first event in the sequence was used]", "Notice!",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Without centering, the cursor goes straight to the saved position.
                BF.ano.Transport.CursorPosition = (Sony.Vegas.Timecode)this[idx];
                if (goto_OriginalEventStart) { BF.ano.Transport.ViewCursor(true); }
            }

            // Records the resulting cursor as the current position, which also resets Toggle.
            this.Update_CurrentPosition2();

        }

        /// <summary>
        /// Alternates the cursor between the current and last recorded positions. Starting from
        /// Toggle true, the first call goes to LastPosition and returns false, and the next goes to
        /// CurrentPosition and returns true. Positions are not shifted, only the tracks.
        /// </summary>
        public bool SwitchPosition()
        {
            bool handled = false; 
            Toggle = !Toggle;

            SavedPosition yt = new SavedPosition(Toggle ? CurrentPosition : LastPosition, ""); 

            // Subscribers are told of the target, but the handled flag is not checked and the
            // cursor moves regardless.
            if (this.timeListElement_Pos_UpdatedEvent != null)
            {
                this.timeListElement_Pos_UpdatedEvent(yt, ref handled);
            }

            BF.ano.Transport.CursorPosition = Toggle ? CurrentPosition : LastPosition;
            BF.ano.Transport.ViewCursor(CenterInWindow);

            Update_LastAndCurrentTrack();

            return Toggle;
        }
    }
}
