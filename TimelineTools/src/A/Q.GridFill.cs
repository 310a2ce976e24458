/*
 * Keeps the grid qw of the UserControl Q in step with the open project, and loads stored option,
 * tool and tag data into the control's state. N rebinds qw to a DataTable returned by BF.A. Before
 * rebinding it saves the selected rows as live track, event and take objects, and afterwards it
 * finds them again through the row-lookup helpers A and awz. AD refills the video-track list md
 * from the project, and M sets column visibility from the CheckedOption list dx. loadSettings
 * reads ec into dx, the tool list ed and several fields. loadMediaTags either refills the tag list
 * ej from eb or merges a tag file into project media.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TimelineTools;

namespace A
{
    public sealed partial class Q : UserControl
    {

        /// <summary>
        /// Keeps dw's position and qg's selected index in step. When qg has items and its
        /// SelectedIndex differs from dw.currentPosition, the position goes to BF.A with the bounds
        /// 0 and dw.Count - 1, the result becomes dw's selected index, and
        /// Combo_SelectedIndexChanged runs. ry is cleared and qd gets text built around dw.Count
        /// even when qg is empty.
        /// </summary>
        private void countUpdateBoardTriggered()
        {
            try
            {
                this.ry.Text = "";
                if (this.qg.Items.Count > 0)
                {
                    if (this.qg.SelectedIndex != this.dw.currentPosition)
                    {
                        int index = BF.A(this.dw.currentPosition, 0, this.dw.Count - 1);
                        this.dw.Set_CurrentSelectedIndex(index);
                        this.dw.Combo_SelectedIndexChanged();
                    }
                }
                this.qd.Text = IH.A(85099) + this.dw.Count + IH.A(85130);
            }
            catch (Exception ex)
            {
                // Any exception, including one raised by the dw calls, is handed to BF.A with its
                // message instead of leaving the method.
                BF.A(ex, IH.A(85233), ex.Message, "");
            }
        }

        /// <summary>
        /// Rebuilds md from the project's tracks, keeping only video tracks wrapped in TrackItem,
        /// and tries to keep the selection index the list had before.
        /// </summary>
        public void AD()
        {
            try
            {
                // Read before Clear, because clearing the items resets the list's selection index
                // to -1.
                int selectedIndex = this.md.SelectedIndex;
                this.md.Items.Clear();
                using (IEnumerator<Sony.Vegas.Track> enumerator = global::A.BF.ano.Project.Tracks.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Sony.Vegas.Track track = enumerator.Current;
                        // A TrackItem is built for every track, but only those whose track reports
                        // IsVideo are added, so audio tracks never appear in md.
                        TrackItem item = new TrackItem(track);
                        if (track.IsVideo())
                        {
                            int added = this.md.Items.Add(item);
                        }
                    }
                }
                if (this.md.Items.Count > 0)
                {
                    // A previous index of -1 falls back to 0. If the old index no longer fits the
                    // shorter list, setting it throws. The empty catch then swallows the
                    // exception, leaving md filled but unselected and DisplayMember not set.
                    this.md.SelectedIndex = ((selectedIndex >= 0) ? selectedIndex : 0);
                }
                this.md.DisplayMember = IH.A(1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets the visibility of fourteen named columns of qw, each from the Default flag of the
        /// matching CheckedOption in dx. N calls it on both the empty-table and the filled-table
        /// path after each rebind.
        /// </summary>
        public void M(bool videoTrack)
        {
            this.qw.Columns[IH.A(5965)].Visible = this.dx[IH.A(85324)].Default;
            this.qw.Columns[IH.A(5976)].Visible = this.dx[IH.A(85355)].Default;
            this.qw.Columns[IH.A(5987)].Visible = this.dx[IH.A(6512)].Default;
            this.qw.Columns[IH.A(14173)].Visible = this.dx[IH.A(85384)].Default;
            this.qw.Columns[IH.A(14184)].Visible = this.dx[IH.A(85411)].Default;
            this.qw.Columns[IH.A(14197)].Visible = this.dx[IH.A(85440)].Default;
            this.qw.Columns[IH.A(14210)].Visible = this.dx[IH.A(85469)].Default;
            this.qw.Columns[IH.A(14223)].Visible = this.dx[IH.A(85494)].Default;
            this.qw.Columns[IH.A(14234)].Visible = this.dx[IH.A(85519)].Default;
            this.qw.Columns[IH.A(14164)].Visible = this.dx[IH.A(85544)].Default;
            this.qw.Columns[IH.A(14251)].Visible = this.dx[IH.A(85571)].Default;
            this.qw.Columns[IH.A(14266)].Visible = this.dx[IH.A(85594)].Default;
            this.qw.Columns[IH.A(85621)].Visible = this.dx[IH.A(85640)].Default;
            this.qw.Columns[IH.A(14285)].Visible = this.dx[IH.A(85667)].Default;
        }

        /// <summary>
        /// Returns the first cell of row whose column is visible, or null when every column is
        /// hidden. Callers use it as the target for CurrentCell, because WinForms throws
        /// InvalidOperationException when a cell in a hidden column is made current.
        /// </summary>
        public DataGridViewCell A(DataGridViewRow row)
        {
            DataGridViewCell result = null;
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Visible)
                {
                    result = cell;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds qw to the table BF.A builds for the item selected in qx and the filter inputs,
        /// then restores selection and scroll state. With noScrolling, every saved row is found
        /// again by track, event and take, and the old scroll offset is kept. Otherwise only the
        /// first saved row, matched by track and event, is selected. flashSelected adds a call to
        /// enforceSelectedTriggered, and updateStatusStrip adds a final Refresh. Every exception is
        /// handed to BF.A.
        /// </summary>
        public void N(bool noScrolling = true, bool flashSelected = false, bool updateStatusStrip = true)
        {
            using (new WaitCursorScope())
            {
                try
                {
                    // Nothing happens when BF.anw is false or the project has no tracks. These
                    // early returns, like every return inside the inner block, also skip PB and QB
                    // at the end.
                    if (!global::A.BF.anw || global::A.BF.ano.Project.Tracks.Count == 0)
                    {
                        return;
                    }
                    // Saved so the finally block puts ff back to the caller's value rather than to
                    // false.
                    bool wasUpdating = this.ff;
                    bool hasTracks = global::A.BF.ano.Project.Tracks.Count > 0;
                    bool resetScroll = false;
                    using (new WaitCursorScope())
                    {
                        // The selection is captured as live project objects before rebinding,
                        // because row indexes in the new table need not match the old ones.
                        DataGridViewSelectedRowCollection selectedRows = this.qw.SelectedRows;
                        List<SavedGridRow> selection = new System.Collections.Generic.List<SavedGridRow>();
                        List<int> selectedIndices = new System.Collections.Generic.List<int>();
                        // Taken before rebinding, since clearing DataSource removes the rows; the
                        // noScrolling branch restores it.
                        int firstDisplayedScrollingRowIndex = this.qw.FirstDisplayedScrollingRowIndex;
                        foreach (DataGridViewRow selectedRow in selectedRows)
                        {
                            // The track column holds a 1-based track number, so 1 is subtracted to
                            // get the project index; for example, a cell value of 3 refers to
                            // Tracks[2]. The take index comes from the B member of the row's
                            // EventTakePair.
                            int trackIndex = (int)selectedRow.Cells[IH.A(5965)].Value - 1;
                            int eventIndex = (int)selectedRow.Cells[IH.A(5976)].Value;
                            int takeIndex = ((EventTakePair)selectedRow.Cells[IH.A(5987)].Value).B;
                            // Rows whose track or event no longer exists in the project, for
                            // example after tracks were removed, are dropped from the saved
                            // selection.
                            if (trackIndex < global::A.BF.ano.Project.Tracks.Count)
                            {
                                Sony.Vegas.Track track = global::A.BF.ano.Project.Tracks[trackIndex];
                                if (eventIndex < track.Events.Count)
                                {
                                    Sony.Vegas.TrackEvent trackEvent = track.Events[eventIndex];
                                    Sony.Vegas.Take take = trackEvent.Takes[takeIndex];
                                    selection.Add(new SavedGridRow(track, trackEvent, take));
                                    selectedIndices.Add(selectedRow.Index);
                                }
                            }
                        }
                        selectedIndices.Reverse();
                        // Only refreshes while ef.ProjectState equals VegasEventMonitor.EventState.ProjectOpen; any other state
                        // leaves the grid bound to its previous table.
                        if (this.ef.ProjectState != VegasEventMonitor.EventState.ProjectOpen)
                        {
                            return;
                        }
                        this.qw.Enabled = hasTracks;
                        this.qx.Enabled = hasTracks;
                        if (!hasTracks)
                        {
                            this.qw.DataSource = null;
                            return;
                        }
                        try
                        {
                            // ff is true while the grid is rebound; the finally below restores the
                            // entry value even on the early returns that follow.
                            this.ff = true;
                            if (noScrolling)
                            {
                                int currentFirstRow = this.qw.FirstDisplayedScrollingRowIndex;
                            }
                            // With nothing selected in qx there is no source for the table, so the
                            // refresh stops here and leaves the old table bound.
                            if ((TrackItem)this.qx.SelectedItem == null)
                            {
                                return;
                            }
                            TrackItem selectedItem = (TrackItem)this.qx.SelectedItem;
                            Sony.Vegas.Track selectedTrack = (selectedItem.track != null) ? selectedItem.track : null;
                            // Video columns count only when the option at this key in dx is on and
                            // either the chosen track is video or, for an item without a track,
                            // AllVideoTracks is set.
                            bool showVideoColumns = (selectedTrack != null) ? (selectedTrack.IsVideo() && this.dx[IH.A(85544)].Default) : (selectedItem.AllVideoTracks && this.dx[IH.A(85544)].Default);
                            // BF.A receives the trimmed text of qt and the trimmed, lower-cased
                            // text of ql, along with du, dv, kc and ej. resetScroll and dx are
                            // passed by ref, so BF.A may set resetScroll, which later stops the
                            // old scroll offset from being restored, and may replace dx.
                            DataTable table = BF.A((TrackItem)this.qx.SelectedItem, this.qt.Text.Trim(), this.du, this.dv, this.kc, this.ql.Text.Trim().ToLower(), ref resetScroll, this.ej, ref this.dx);
                            try
                            {
                                // Unbinding first drops the old rows. Layout is suspended and
                                // scroll bars are off while the new table is attached; the
                                // filled-table path turns both back on below.
                                this.qw.DataSource = null;
                                this.qw.SuspendLayout();
                                this.qw.ScrollBars = ScrollBars.None;
                                this.qw.DataSource = table;
                                // Without columns the name lookups of the key columns below cannot
                                // succeed, so the refresh ends here.
                                if (this.qw.ColumnCount == 0)
                                {
                                    return;
                                }
                                // The track, event and take columns are looked up by name, since
                                // their positions depend on the bound table, and their indexes are
                                // stored in static fields of BF.
                                BF.aoe = this.qw.Columns[IH.A(5965)].Index;
                                BF.aof = this.qw.Columns[IH.A(5976)].Index;
                                BF.aog = this.qw.Columns[IH.A(5987)].Index;
                                this.NB();
                                // An empty result still gets its column visibility applied and
                                // layout resumed, but its scroll bars stay off and jp is disabled.
                                if (this.qw.DataSource == null || table.Rows.Count == 0)
                                {
                                    this.M(showVideoColumns);
                                    this.qw.ResumeLayout();
                                    this.qw.A();
                                    this.jp.Enabled = false;
                                    return;
                                }
                                this.jp.Enabled = true;
                                this.M(showVideoColumns);
                                this.qw.A();
                                this.qw.ScrollBars = ScrollBars.Both;
                                this.qw.ResumeLayout();
                                // fy holds one visibility flag per column and is rebuilt only when
                                // its length differs from the table's column count. For example, a
                                // 12-entry fy (upper bound 11) against a 14-column table is
                                // replaced by a 14-entry array filled from the grid's current
                                // column visibility.
                                if (this.fy.GetUpperBound(0) != table.Columns.Count - 1)
                                {
                                    this.fy = new bool[table.Columns.Count];
                                    foreach (DataGridViewColumn column in this.qw.Columns)
                                    {
                                        this.fy[column.Index] = column.Visible;
                                    }
                                }
                                // ff returns to the caller's value before the stored sort is
                                // applied, so the Sort and the NB call after it run with that
                                // value.
                                this.ff = wasUpdating;
                                if (this.cw != null)
                                {
                                    // Re-applies the previous sort column cw by name on the new
                                    // table; any cy other than Ascending, including
                                    // SortOrder.None, sorts descending.
                                    this.qw.Sort(this.qw.Columns[this.cw.Name], (this.cy == SortOrder.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending);
                                    this.NB();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while rebinding still turns scroll bars on and resumes
                                // layout, so qw is not left suspended without scroll bars.
                                BF.A(ex, IH.A(85694), ex.Message, "");
                                this.qw.ScrollBars = ScrollBars.Both;
                                this.qw.ResumeLayout();
                            }
                            // The old first visible row is restored when BF.A left resetScroll
                            // false and that row exists in the new table; then each saved entry is
                            // reselected by track, event and take.
                            if (noScrolling)
                            {
                                try
                                {
                                    bool found = false;
                                    int firstIndex = -1;
                                    if (!resetScroll && firstDisplayedScrollingRowIndex >= 0 && firstDisplayedScrollingRowIndex < table.Rows.Count)
                                    {
                                        this.qw.FirstDisplayedScrollingRowIndex = firstDisplayedScrollingRowIndex;
                                    }
                                    using (List<SavedGridRow>.Enumerator enumerator = selection.GetEnumerator())
                                    {
                                        while (enumerator.MoveNext())
                                        {
                                            SavedGridRow entry = enumerator.Current;
                                            DataGridViewRow row = this.A(entry.Track, entry.Evnt, entry.Take);
                                            if (row != null)
                                            {
                                                if (!found)
                                                {
                                                    firstIndex = row.Index;
                                                    found = true;
                                                    // Only for the first entry found: when its row is
                                                    // off screen or not already selected, its first
                                                    // visible cell becomes current, which scrolls the
                                                    // row into view.
                                                    if (firstIndex == -1 || (!this.qw.Rows[firstIndex].Displayed || !row.Selected))
                                                    {
                                                        DataGridViewCell cell = this.A(row);
                                                        if (cell != null)
                                                        {
                                                            this.qw.CurrentCell = cell;
                                                        }
                                                    }
                                                }
                                                // Every saved entry that still has a row is marked
                                                // selected, not only the first.
                                                row.Selected = true;
                                            }
                                        }
                                    }
                                    // When none of the saved rows survived the rebuild, the grid
                                    // scrolls to the top and its first visible cell becomes
                                    // current and selected.
                                    if (!found)
                                    {
                                        if (table.Rows.Count > 0)
                                        {
                                            this.qw.FirstDisplayedScrollingRowIndex = 0;
                                            DataGridViewCell firstCell = this.A(this.qw.Rows[0]);
                                            if (firstCell != null)
                                            {
                                                this.qw.CurrentCell = firstCell;
                                                this.qw.CurrentCell.Selected = true;
                                            }
                                        }
                                    }
                                    if (flashSelected)
                                    {
                                        this.enforceSelectedTriggered();
                                    }
                                    // Both selection branches end by calling P with null sender
                                    // and arguments.
                                    this.P(null, (EventArgs)null);
                                }
                                catch (Exception ex2)
                                {
                                    BF.A(ex2, IH.A(85805), ex2.Message, "");
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Without noScrolling only one row is selected: the one for
                                    // the first saved entry, found through the column-position
                                    // lookup, or row 0 when nothing was saved.
                                    int rowIndex = -1;
                                    if (selection.Count > 0)
                                    {
                                        SavedGridRow firstEntry = selection[0];
                                        rowIndex = this.A(this.qw, firstEntry);
                                    }
                                    else
                                    {
                                        rowIndex = 0;
                                    }
                                    // A lookup miss (-1) falls back to row 0, as does an index
                                    // beyond the new table's last row.
                                    if (rowIndex == -1 || rowIndex > table.Rows.Count - 1)
                                    {
                                        rowIndex = 0;
                                    }
                                    this.qw.Rows[rowIndex].Selected = true;
                                    if (!this.qw.Rows[rowIndex].Displayed)
                                    {
                                        // Making cell 0 current scrolls an off-screen row into
                                        // view.
                                        this.qw.CurrentCell = this.qw.Rows[rowIndex].Cells[0];
                                    }
                                    this.P(null, (EventArgs)null);
                                }
                                catch (Exception ex3)
                                {
                                    BF.A(ex3, IH.A(85932), ex3.Message, "");
                                }
                            }
                            // This flag controls only the final repaint of qw; the selection work
                            // above runs either way.
                            if (updateStatusStrip)
                            {
                                this.qw.Refresh();
                            }
                        }
                        catch (Exception ex4)
                        {
                            BF.A(ex4, IH.A(86043), ex4.Message, "");
                        }
                        finally
                        {
                            this.ff = wasUpdating;
                        }
                    }
                    // Reached only when the inner block finishes without an early return; PB and
                    // QB then run even if the rebuild itself threw and was caught.
                    this.PB();
                    this.QB();
                }
                catch (Exception ex5)
                {
                    BF.A(ex5, IH.A(86096), ex5.Message, "");
                }
            }
        }

        /// <summary>
        /// Finds a saved entry's row by cell position rather than column name. Cell 0 must equal
        /// TrackIdx + 1, the grid's 1-based track number, and cell 1 must equal EventIdx; the take
        /// is ignored. For example, TrackIdx 2 and EventIdx 5 match the first row whose first two
        /// cells hold 3 and 5. It returns -1 on no match or on any exception, such as a cell value
        /// that is not an int.
        /// </summary>
        public int A(DataGridView grid, SavedGridRow entry)
        {
            try
            {
                foreach (DataGridViewRow dataGridViewRow in grid.Rows)
                {
                    if ((int)dataGridViewRow.Cells[0].Value == entry.TrackIdx + 1 && (int)dataGridViewRow.Cells[1].Value == entry.EventIdx)
                    {
                        return dataGridViewRow.Index;
                    }
                }
            }
            catch
            {
            }
            return -1;
        }

        /// <summary>
        /// Returns the first event on track, in collection order, whose Selected flag is set. It
        /// returns null when the project has no tracks, track is null, no event is selected, or the
        /// scan throws.
        /// </summary>
        public Sony.Vegas.TrackEvent awz(Sony.Vegas.Track track)
        {
            Sony.Vegas.TrackEvent result = null;
            try
            {
                if (global::A.BF.ano.Project.Tracks.Count == 0)
                {
                    return result;
                }
                if (track == null)
                {
                    return null;
                }
                using (IEnumerator<Sony.Vegas.TrackEvent> enumerator = track.Events.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Sony.Vegas.TrackEvent trackEvent = enumerator.Current;
                        if (trackEvent.Selected)
                        {
                            result = trackEvent;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Returns the event BF.B yields for track with the arguments 0 and null, and copies that
        /// event's Index into eventIndex. When the result is null or the call throws, eventIndex
        /// keeps the caller's value and null is returned.
        /// </summary>
        public Sony.Vegas.TrackEvent A(Sony.Vegas.Track track, ref int eventIndex)
        {
            Sony.Vegas.TrackEvent result = null;
            if (track == null)
            {
                return null;
            }
            try
            {
                Sony.Vegas.Timecode cursorPosition = global::A.BF.ano.Transport.CursorPosition;
                result = global::A.BF.B(track, 0, null);
                if (result != null)
                {
                    eventIndex = result.Index;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Scans qw for the first row whose track number minus one, event index and take index
        /// equal track.Index, trackEvent.Index and take.Index, and returns null if no row matches.
        /// When take is omitted, the event's ActiveTake is used in its place.
        /// </summary>
        public DataGridViewRow A(Sony.Vegas.Track track, Sony.Vegas.TrackEvent trackEvent, Sony.Vegas.Take take = null)
        {
            DataGridViewRow result = null;
            foreach (DataGridViewRow row in this.qw.Rows)
            {
                int trackIndex = (int)row.Cells[IH.A(5965)].Value - 1;
                int eventIndex = (int)row.Cells[IH.A(5976)].Value;
                int takeIndex = ((EventTakePair)row.Cells[IH.A(5987)].Value).B;
                if (take == null)
                {
                    take = trackEvent.ActiveTake;
                    takeIndex = trackEvent.ActiveTake.Index;
                }
                if (eventIndex == trackEvent.Index && trackIndex == track.Index && takeIndex == take.Index)
                {
                    result = row;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Selects the grid row for the event chosen on ef's selected track and brings it into
        /// view. It does nothing while dj is true or when the option at this key in dx is off, and
        /// it changes nothing if the row is already selected. The event comes from A(track, ref
        /// eventIndex), its row is looked up with the active take, and any exception is swallowed.
        /// </summary>
        private void enforceSelectedTriggered()
        {
            if (this.dj)
            {
                return;
            }
            if (this.dx[IH.A(10084)].Default)
            {
                int eventIndex = 0;
                try
                {
                    Sony.Vegas.Track track = this.ef.SelectedTrack;
                    Sony.Vegas.TrackEvent trackEvent = this.A(track, ref eventIndex);
                    if (trackEvent != null)
                    {
                        DataGridViewRow dataGridViewRow = this.A(track, trackEvent, null);
                        if (dataGridViewRow != null)
                        {
                            if (!dataGridViewRow.Selected)
                            {
                                // NB runs before the row is selected, and only when the selection
                                // actually has to change.
                                this.NB();
                                dataGridViewRow.Selected = true;
                                this.qw.CurrentCell = dataGridViewRow.Cells[0];
                                if (!dataGridViewRow.Displayed)
                                {
                                    // A row that is still off screen becomes the first displayed
                                    // row.
                                    this.qw.FirstDisplayedScrollingRowIndex = dataGridViewRow.Index;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the path in BF.aob with ec and loads several kinds of stored state: option flags
        /// into dx, an external tool list into ed with two check boxes, beat detection presets into
        /// en, and a further section into mr, mu, mt and the fields fk, fl, fm and gq. Each
        /// GetValue call sits in its own try, so a bad or missing value leaves only its target
        /// unchanged and the rest still load.
        /// </summary>
        private void loadSettings()
        {
            try
            {
                // An empty BF.aob, or a false return from ec.O, goes to BF.A (the second with the
                // path appended), and nothing is loaded.
                if (string.IsNullOrEmpty(BF.aob))
                {
                    BF.A(null, IH.A(86123), IH.A(86160), "");
                }
                else if (!this.ec.O(BF.aob))
                {
                    BF.A(null, IH.A(86123), IH.A(86215) + BF.aob, "");
                }
                else
                {
                    IXmlItem section = this.ec.FindChild(IH.A(86274));
                    if (section != null)
                    {
                        using (List<CheckedOption>.Enumerator enumerator = this.dx.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                CheckedOption setting = enumerator.Current;
                                try
                                {
                                    // Each value is keyed by the option's ParameterValue, with the
                                    // current Default as fallback, so an absent entry keeps the
                                    // existing setting.
                                    setting.Default = section.GetValue<bool>(setting.ParameterValue, setting.Default);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    section = this.ec.FindChild(IH.A(86289));
                    if (section != null)
                    {
                        // ed is cleared only when this section exists, so without the section the
                        // previous tool list stays.
                        this.ed.Clear();
                        try
                        {
                            this.tc.Checked = section.GetValue<bool>(IH.A(63596), false);
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.td.Checked = section.GetValue<bool>(IH.A(63808), false);
                        }
                        catch
                        {
                        }
                        global::A.IXmlItemList toolList = null;
                        try
                        {
                            toolList = section.A();
                        }
                        catch
                        {
                        }
                        // Each entry becomes an ExternalTool. Title, Path and VideoTool are read
                        // without a fallback, so a missing one throws inside its own try and that
                        // property keeps the value ExternalTool starts with. MultiFileInput and
                        // KeystrokeEditor default to false.
                        foreach (global::A.IXmlItem entry in toolList)
                        {
                            try
                            {
                                ExternalTool tool = new ExternalTool();
                                try
                                {
                                    tool.Title = entry.GetValue<string>(IH.A(86316));
                                }
                                catch
                                {
                                }
                                try
                                {
                                    tool.Path = entry.GetValue<string>(IH.A(86327));
                                }
                                catch
                                {
                                }
                                try
                                {
                                    tool.VideoTool = entry.GetValue<bool>(IH.A(86336));
                                }
                                catch
                                {
                                }
                                try
                                {
                                    tool.MultiFileInput = entry.GetValue<bool>(IH.A(86351), false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    tool.KeystrokeEditor = entry.GetValue<bool>(IH.A(86372), false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    this.ed.Add(tool);
                                }
                                catch
                                {
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Beat detection presets are read from ec into en whether or not the earlier
                    // sections existed.
                    bool value = BeatDetectionPresetList.LoadMementos(this.ec, this.en);
                    section = this.ec.FindChild(IH.A(86403), true);
                    if (section != null)
                    {
                        try
                        {
                            this.mr.Checked = section.GetValue<bool>(IH.A(86418), false);
                        }
                        catch
                        {
                        }
                        // mu and mt are read only when the stored mr flag is on; otherwise they
                        // keep their current state. mt falls back to a fixed text when its value
                        // is absent.
                        if (this.mr.Checked)
                        {
                            try
                            {
                                this.mu.Checked = section.GetValue<bool>(IH.A(86435), false);
                            }
                            catch
                            {
                            }
                            try
                            {
                                this.mt.Text = section.GetValue<string>(IH.A(86448), IH.A(86465));
                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            // When their values are missing, fk falls back to 90, fl and fm to 0,
                            // and gq to true.
                            this.fk = section.GetValue<int>(IH.A(86472), 90);
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.fl = section.GetValue<int>(IH.A(86505), 0);
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.fm = section.GetValue<int>(IH.A(86534), 0);
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.gq = section.GetValue<bool>(IH.A(86559), true);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Without this section mr is unchecked, while fk, fl, fm, gq, mu and mt
                        // keep their current values.
                        try
                        {
                            this.mr.Checked = false;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other exception goes to BF.A with a message that includes ef.LocalPath.
                string message = IH.A(86586) + this.ef.LocalPath + IH.A(7893);
                BF.A(ex, message, ex.Message, "");
            }
        }

        /// <summary>
        /// Reads the tag file at fileName through eb in one of three modes and returns whether it
        /// did anything. existsOnly only checks that the file is there. applyToMedia merges the
        /// file's tags into the custom data of matching project media. The default mode refills ej
        /// from the file or from an alternate file beside it. False is returned when eb is null,
        /// the name is empty or its directory does not exist.
        /// </summary>
        private bool loadMediaTags(string fileName, bool applyToMedia = false, bool existsOnly = false)
        {
            bool result = false;
            try
            {
                if (this.eb == null || (string.IsNullOrEmpty(fileName) || !Directory.Exists(Path.GetDirectoryName(fileName))))
                {
                    // A null name becomes an empty string before the three checked conditions are
                    // reported through BF.A.
                    fileName = (string.IsNullOrEmpty(fileName) ? "" : fileName);
                    BF.A(null, IH.A(86627), (this.eb == null).ToString() + IH.A(15494) + string.IsNullOrEmpty(fileName) + IH.A(15494) + Directory.Exists(Path.GetDirectoryName(fileName)), "");
                    return result;
                }
                // In this mode nothing is read; the result is true only when the file exists.
                if (existsOnly)
                {
                    if (File.Exists(fileName))
                    {
                        result = true;
                    }
                    return result;
                }
                // In merge mode a missing file, tag section or entry list falls through to the
                // final return with false.
                if (applyToMedia)
                {
                    if (File.Exists(fileName))
                    {
                        bool loaded = this.eb.O(fileName);
                        IXmlItem section = this.eb.FindChild(IH.A(86676), true);
                        if (section != null)
                        {
                            IXmlItemList entries = section.A();
                            if (entries != null)
                            {
                                // All media changes sit inside one UndoBlock with a fixed label,
                                // so they form a single undo step.
                                using (new Sony.Vegas.UndoBlock(IH.A(86691)))
                                {
                                    using (new WaitCursorScope())
                                    {
                                        foreach (global::A.IXmlItem entry in entries)
                                        {
                                            string mediaPath = entry.GetValue<string>(IH.A(86327), "");
                                            string tagText = entry.GetValue<string>(IH.A(86736), "");
                                            // An entry's tags are split on commas, with empty
                                            // pieces dropped, and then sorted; for example, "b,,a"
                                            // yields [a, b].
                                            List<string> tags = new System.Collections.Generic.List<string>(tagText.Split(new char[]
                                            {
                                                ','
                                            }, StringSplitOptions.RemoveEmptyEntries));
                                            tags.Sort();
                                            Sony.Vegas.Media media = global::A.BF.ano.Project.MediaPool[mediaPath] as Sony.Vegas.Media;
                                            if (media != null)
                                            {
                                                Q.TagImportMerger tagState = new Q.TagImportMerger();
                                                bool changed = false;
                                                tagState.awf = new System.Collections.Generic.List<string>();
                                                // Existing tags are read from the media's custom
                                                // data under the key BF.anm and cast with as, so
                                                // anything that is not a StoredMediaTags gives null.
                                                tagState.awg = (media.CustomData.GetObject(global::A.BF.anm) as TimelineTools.StoredMediaTags);
                                                if (tagState.awg != null)
                                                {
                                                    // Each incoming tag goes to tagState.A. If awf then
                                                    // holds any tags, each of those goes to tagState.B
                                                    // and the media is marked changed.
                                                    tags.ForEach(new Action<string>(tagState.A));
                                                    if (tagState.awf.Count > 0)
                                                    {
                                                        tagState.awf.ForEach(new Action<string>(tagState.B));
                                                        changed = true;
                                                    }
                                                }
                                                else if (tags.Count > 0)
                                                {
                                                    // Media with no stored tags gets a new
                                                    // StoredMediaTags built from a non-empty incoming
                                                    // list. Each of its tags is then passed to E through
                                                    // the delegate wz, which is created once and reused.
                                                    changed = true;
                                                    tagState.awg = new TimelineTools.StoredMediaTags(tags);
                                                    if (wz == null)
                                                    {
                                                        wz = new Action<string>(E);
                                                    }
                                                    tagState.awg.Tags.ForEach(wz);
                                                }
                                                // Custom data is written back only for a changed
                                                // object that holds at least one tag.
                                                if (tagState.awg != null && tagState.awg.Tags.Count > 0 && changed)
                                                {
                                                    media.CustomData.SetObject(global::A.BF.anm, tagState.awg);
                                                }
                                            }
                                            // result turns true once any entry is processed, even
                                            // when no media matched its path or nothing changed.
                                            result = true;
                                        }
                                        // Returning inside the using blocks still disposes the
                                        // wait cursor scope and the undo block before leaving.
                                        return result;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without applyToMedia, eb loads fileName if it exists, otherwise a file whose
                    // name is built from fileName's directory, its name without extension and two
                    // fixed strings. If neither file exists, false is returned and ej is left
                    // untouched.
                    if (File.Exists(fileName))
                    {
                        bool loaded = this.eb.O(fileName);
                    }
                    else
                    {
                        string directory = Path.GetDirectoryName(fileName);
                        string alternateFile = directory + IH.A(738) + Path.GetFileNameWithoutExtension(fileName) + IH.A(86745);
                        if (File.Exists(alternateFile))
                        {
                            bool loaded = this.eb.O(alternateFile);
                        }
                        else
                        {
                            result = false;
                            return result;
                        }
                    }
                    IXmlItem tagSection = this.eb.FindChild(IH.A(86676), true);
                    if (tagSection != null)
                    {
                        // ej is cleared only once a tag section is found, so a file without one
                        // leaves the old list in place.
                        this.ej.Clear();
                        IXmlItemList tagEntries = tagSection.A();
                        foreach (global::A.IXmlItem entry in tagEntries)
                        {
                            string value = "";
                            // Each entry becomes a MediaTag, and each read has its own try, so a
                            // missing value leaves only that property at its initial value.
                            // IsVideo defaults to true and TakeIndex to 0, while the track and
                            // event indexes have no fallback.
                            TimelineTools.MediaTag mediaTag = new TimelineTools.MediaTag();
                            try
                            {
                                value = entry.GetValue<string>(IH.A(86327), "");
                                mediaTag.MediaPath = value;
                            }
                            catch
                            {
                            }
                            try
                            {
                                mediaTag.IsVideo = entry.GetValue<bool>(IH.A(86336), true);
                            }
                            catch
                            {
                            }
                            try
                            {
                                value = entry.GetValue<string>(IH.A(86736), "");
                                // Unlike merge mode, tags here are split on the fixed string
                                // IH.A(15494) rather than on a comma, then sorted.
                                mediaTag.Tags = new System.Collections.Generic.List<string>(value.Split(new string[]
                                {
                                    IH.A(15494)
                                }, StringSplitOptions.RemoveEmptyEntries));
                                mediaTag.Tags.Sort();
                            }
                            catch
                            {
                            }
                            try
                            {
                                mediaTag.EventTrackIndex = entry.GetValue<int>(IH.A(5965));
                            }
                            catch
                            {
                            }
                            try
                            {
                                mediaTag.EventIndex = entry.GetValue<int>(IH.A(5976));
                            }
                            catch
                            {
                            }
                            try
                            {
                                mediaTag.TakeIndex = entry.GetValue<int>(IH.A(5987), 0);
                            }
                            catch
                            {
                            }
                            // Only entries for which ej.A returns false are added, and result
                            // becomes true only when at least one entry is added.
                            if (!this.ej.A(mediaTag))
                            {
                                this.ej.Add(mediaTag);
                                result = true;
                            }
                        }
                    }
                    // The finishing calls and the MediaTagList.aim reset run even when no tag section was
                    // found.
                    this.ej.A();
                    this.ej.D();
                    global::A.MediaTagList.aim = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including those from the closing ej calls, go to BF.A with a message
                // that includes fileName, and result keeps whatever value it had reached.
                string message = IH.A(86586) + fileName;
                BF.A(ex, message, ex.Message, "");
            }
            return result;
        }
    }
}
