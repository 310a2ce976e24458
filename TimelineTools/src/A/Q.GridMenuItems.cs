/*
 * Handles the buttons, menus, grid and link of a user control that edits a timeline project. Its
 * actions split track events at selected markers or region edges, list grid rows or track events
 * in a dialog, and convert a text box between frames and seconds. Others replace an event's media
 * with a new take, import a media list onto a new audio track, edit per-event notes and style grid
 * cells by take state. Grid rows hold a 1-based track number and an event index, which handlers
 * resolve against BF.ano.Project.Tracks. Project edits run inside UndoBlock scopes, and failures
 * are swallowed or reported through BF.A.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Sony.Vegas;
using A;
using TimelineTools;

namespace A
{
    public sealed partial class Q : UserControl
    {

        /// <summary>
        /// Splits events on the track chosen in ru. When rd is checked it splits at each selected
        /// marker in ro; otherwise it splits at both edges of each selected region. Grouped events
        /// on other tracks that cover the same position are split too, so that linked pieces stay
        /// together.
        /// </summary>
        private void SplitButton_Click(object sender, EventArgs e)
        {
            bool storedChoice = this.dy[IH.A(29079)].Default;
            // Once the user answers Yes to the other-track prompt, this stays true for the rest of
            // the click, so later grouped members on unselected tracks are added without asking
            // again. A No only skips that one member.
            bool includeOtherTracks = false;
            try
            {
                // With no tracks listed, a warning is shown and the method leaves before any undo
                // block is opened.
                if (this.ru.Items.Count == 0)
                {
                    MessageBox.Show(this, IH.A(10929), IH.A(11081), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                Track track = ((TrackItem)this.ru.SelectedItem).track;
                // When the check this.A fails for the chosen track, a warning is shown and nothing
                // is split.
                if (!this.A(track))
                {
                    MessageBox.Show(this, IH.A(29102), IH.A(29308), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Cancel is the default button (Button2), so pressing Enter at this confirmation
                // cancels the whole split.
                if (MessageBox.Show(this, IH.A(29355), IH.A(29597), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                // All splits from this click form one undo step. An exception inside is caught
                // further down, so splits made before the failure remain in the project within
                // that step.
                using (new UndoBlock(IH.A(29684)))
                {
                    try
                    {
                        // The same selection list holds markers in marker mode and regions in
                        // region mode.
                        ListBox.SelectedObjectCollection selectedItems = this.ro.SelectedItems;
                        List<TrackEvent> groupedEvents = new List<TrackEvent>();
                        if (this.rd.Checked)
                        {
                            foreach (VD marker in selectedItems)
                            {
                                // The list is cleared for each marker so that members gathered for
                                // an earlier marker are not split a second time.
                                groupedEvents.Clear();
                                // A null result means no event on the chosen track lies at this
                                // marker, and the marker is skipped.
                                TrackEvent trackEvent = SavedPositionList.GetEventAtCursor(marker.Position, track);
                                if (trackEvent != null)
                                {
                                    if (trackEvent.IsGrouped)
                                    {
                                        foreach (TrackEvent member in trackEvent.Group)
                                        {
                                            // Only group members for which GetEventAtCursor2
                                            // returns true at the marker position are considered.
                                            if (SavedPositionList.GetEventAtCursor2(marker.Position, member))
                                            {
                                                // Members on the chosen track itself are left out
                                                // because that track's event is split directly
                                                // below.
                                                if (member.Track.Index != track.Index)
                                                {
                                                    if (includeOtherTracks || member.Track.Selected)
                                                    {
                                                        groupedEvents.Add(member);
                                                    }
                                                    else
                                                    {
                                                        // The user is asked once per member on an unselected
                                                        // track, until one answer is Yes.
                                                        if (MessageBox.Show(this, IH.A(29741), IH.A(29937), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                                        {
                                                            includeOtherTracks = true;
                                                            groupedEvents.Add(member);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Split takes an offset from the event's start, not an
                                    // absolute time. A marker at 10 s on an event that starts at 4
                                    // s splits 6 s into the event, and the call returns the
                                    // right-hand piece.
                                    TrackEvent rightPart = trackEvent.Split(marker.Position - trackEvent.Start);
                                    if (groupedEvents.Count > 0)
                                    {
                                        foreach (TrackEvent member in groupedEvents)
                                        {
                                            // Each grouped member on another track is split at the
                                            // same absolute position, and its right part joins the
                                            // group of the event's right part so the pieces stay linked.
                                            rightPart.Group.Add(member.Split(marker.Position - member.Start));
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Regions are visited from the last selected to the first. Entries
                            // that are not XD fail the as-cast and are skipped.
                            for (int index = selectedItems.Count - 1; index >= 0; index--)
                            {
                                XD regionItem = selectedItems[index] as XD;
                                if (regionItem != null)
                                {
                                    groupedEvents.Clear();
                                    // The start and end lookups may return the same event when the
                                    // region lies inside one event.
                                    TrackEvent startEvent = SavedPositionList.GetEventAtCursor(regionItem.Region.Position, track);
                                    TrackEvent endEvent = SavedPositionList.GetEventAtCursor(regionItem.Region.End, track);
                                    if (startEvent != null)
                                    {
                                        if (endEvent != null)
                                        {
                                            // When the region spans two different events, the user
                                            // chooses: No skips this region, Cancel leaves the
                                            // whole click (splits already made stay), and Yes goes
                                            // on to split both edges.
                                            if (startEvent.Index != endEvent.Index)
                                            {
                                                DialogResult answer = MessageBox.Show(this, IH.A(29978), IH.A(30178), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                                switch (answer)
                                                {
                                                    case DialogResult.No:
                                                        continue;
                                                    case DialogResult.Cancel:
                                                        return;
                                                }
                                            }
                                        }
                                    }
                                    // The end edge is split before the start edge. When both edges
                                    // fall in one event, splitting at the start first would leave
                                    // endEvent as the left piece, which no longer reaches
                                    // Region.End.
                                    if (endEvent != null)
                                    {
                                        if (endEvent.IsGrouped)
                                        {
                                            foreach (TrackEvent member in endEvent.Group)
                                            {
                                                if (SavedPositionList.GetEventAtCursor2(regionItem.Region.End, member))
                                                {
                                                    if (member.Track.Index != track.Index)
                                                    {
                                                        if (includeOtherTracks || member.Track.Selected)
                                                        {
                                                            groupedEvents.Add(member);
                                                        }
                                                        else
                                                        {
                                                            // At the end edge the user can be prompted for a
                                                            // member on an unselected track. At the start edge
                                                            // below there is no prompt.
                                                            if (MessageBox.Show(this, IH.A(30257), IH.A(29937), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                                            {
                                                                includeOtherTracks = true;
                                                                groupedEvents.Add(member);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Example: a region ending at 12 s inside an event that
                                        // starts at 8 s is split 4 s into that event.
                                        TrackEvent rightPart = endEvent.Split(regionItem.Region.End - endEvent.Start);
                                        if (groupedEvents.Count > 0)
                                        {
                                            foreach (TrackEvent member in groupedEvents)
                                            {
                                                rightPart.Group.Add(member.Split(regionItem.Region.End - member.Start));
                                            }
                                        }
                                    }
                                    // The cleared list starts the start-edge pass fresh, so
                                    // end-edge members are not split again at the region start.
                                    groupedEvents.Clear();
                                    if (startEvent != null)
                                    {
                                        if (startEvent.IsGrouped)
                                        {
                                            foreach (TrackEvent member in startEvent.Group)
                                            {
                                                if (SavedPositionList.GetEventAtCursor2(regionItem.Region.Position, member))
                                                {
                                                    if (member.Track.Index != track.Index)
                                                    {
                                                        // Members on unselected tracks are added here only
                                                        // if includeOtherTracks was already set by an
                                                        // earlier Yes.
                                                        if (includeOtherTracks || member.Track.Selected)
                                                        {
                                                            groupedEvents.Add(member);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Splitting at Region.Position - startEvent.Start. A
                                        // region starting at 5 s in an event that starts at 2 s
                                        // splits 3 s into the event.
                                        TrackEvent rightPart = startEvent.Split(regionItem.Region.Position - startEvent.Start);
                                        if (groupedEvents.Count > 0)
                                        {
                                            foreach (TrackEvent member in groupedEvents)
                                            {
                                                rightPart.Group.Add(member.Split(regionItem.Region.Position - member.Start));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error text is shown in kc and also passed to BF.A together with the
                        // exception.
                        this.kc.Text = IH.A(30449) + ex.Message;
                        BF.A(ex, IH.A(30449), ex.Message, "");
                    }
                }
            }
            catch
            {
            }
            // The early returns for an empty track list, a failed check, a cancelled confirmation
            // or a Cancel at a region prompt all skip this refresh.
            BF.ano.UpdateUI();
        }
        /// <summary>
        /// Builds a TrackEventItemList from the selected rows of grid qw and hands it to a KG
        /// dialog through its ara, arc and arb fields before showing it modally.
        /// </summary>
        private void ShowSelectedRowsButton_Click(object sender, EventArgs e)
        {
            AutoFitGridView grid = this.qw;
            DataGridViewSelectedRowCollection selectedRows = grid.SelectedRows;
            if (selectedRows.Count == 0)
            {
                MessageBox.Show(this, IH.A(30520), IH.A(30635), MessageBoxButtons.OK);
            }
            else
            {
                TrackEventItemList events = new TrackEventItemList();
                foreach (DataGridViewRow row in selectedRows)
                {
                    // The track cell holds a 1-based number: a value of 3 maps to Tracks[2]. The
                    // event cell is used as a direct index into that track's events. Both cells
                    // must hold boxed ints for the casts to succeed.
                    Track rowTrack = BF.ano.Project.Tracks[(int)row.Cells[IH.A(5965)].Value - 1];
                    TrackEvent rowEvent = rowTrack.Events[(int)row.Cells[IH.A(5976)].Value];
                    events.Add(new TrackEventItem(rowEvent));
                }
                if (events.Count != 0)
                {
                    KG dialog = new KG();
                    dialog.ara = IH.A(30660);
                    dialog.arc = this.ec;
                    dialog.arb = events;
                    dialog.ShowDialog(this);
                }
            }
        }
        /// <summary>
        /// Lists the selected events of the track returned by this.awo(). Nothing happens when that
        /// is null or the track has no events.
        /// </summary>
        private void ShowSelectedTrackEventsButton_Click(object sender, EventArgs e)
        {
            Track track = this.awo();
            if (track != null)
            {
                if (track.Events.Count != 0)
                {
                    TrackEventItemList events = new TrackEventItemList();
                    foreach (TrackEvent trackEvent in track.Events)
                    {
                        if (trackEvent.Selected)
                        {
                            events.Add(new TrackEventItem(trackEvent));
                        }
                    }
                    // A message is shown when the track has events but none of them is selected.
                    if (events.Count == 0)
                    {
                        MessageBox.Show(this, IH.A(30685), IH.A(30635), MessageBoxButtons.OK);
                    }
                    else
                    {
                        KG dialog = new KG();
                        dialog.ara = IH.A(30788);
                        dialog.arc = this.ec;
                        dialog.arb = events;
                        dialog.ShowDialog(this);
                    }
                }
            }
        }
        private void FramesToSecondsButton_Click(object sender, EventArgs e)
        {
            // The text is trimmed and parsed as an int. AllowDecimalPoint accepts "25.0"; text
            // with a non-zero fraction such as "25.5", or no text, is left as it is.
            int frames;
            if (!int.TryParse(this.sk.Text.Trim(), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out frames)) return;
            // The frame count becomes a Timecode, then milliseconds, then seconds through division
            // by 1000.0. The seconds are written back into the same box using the format string
            // IH.A(12534).
            this.sk.Text = string.Format(IH.A(12534), Timecode.FromFrames((long)frames).ToMilliseconds() / 1000.0);
            this.A(0.0);
        }
        private void SecondsToFramesButton_Click(object sender, EventArgs e)
        {
            double seconds;
            // The text is read as seconds. For example, "1.5" becomes 1500 ms, and the FrameCount
            // of that Timecode is written back with format IH.A(12547). Text that does not parse
            // leaves the box unchanged.
            if (!double.TryParse(this.sk.Text.Trim(), NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out seconds)) return;
            this.sk.Text = string.Format(IH.A(12547), Timecode.FromMilliseconds(seconds * 1000.0).FrameCount);
            this.A(0.0);
        }
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so each Enable gives exactly one tick.
            this.so.Enabled = false;
            // gn is true only while this.L(true) runs and is reset right after it.
            this.gn = true;
            this.L(true);
            this.gn = false;
        }
        private void AutoUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is stored in the shared flag BF.E, which also enables or disables
            // sq. Checking calls BF.aoc.B() and unchecking calls BF.aoc.A().
            BF.E = this.sr.Checked;
            this.sq.Enabled = BF.E;
            if (BF.E)
            {
                BF.aoc.B();
            }
            else
            {
                BF.aoc.A();
            }
        }
        private void UpdateButton_Click(object sender, EventArgs e)
        {
            // Update calls BF.aoc.B() before this.OB(); Refresh calls only this.OB().
            BF.aoc.B();
            this.OB();
        }
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            this.OB();
        }
        /// <summary>
        /// Opens an ApplyFXWindow for the PlugInOption in the selected tree node's Tag. The window
        /// gets the index of the track selected in md, the list ec, this control as owner and the
        /// option. It is shown modelessly, so the handler returns while the window stays open.
        /// </summary>
        private void EditNodeMenuItem_Click(object sender, EventArgs e)
        {
            if (this.mo.SelectedNode.Tag != null)
            {
                PlugInOption node = (PlugInOption)this.mo.SelectedNode.Tag;
                if (node != null)
                {
                    try
                    {
                        ApplyFXWindow editor = new ApplyFXWindow();
                        Track track = ((TrackItem)this.md.SelectedItem).track;
                        // dx and the node are passed by ref, so the window is given the variables
                        // themselves rather than copies of their values.
                        editor.Add(ref this.dx);
                        editor.trackindex = track.Index;
                        editor.reclist = this.ec;
                        editor.owner = this;
                        editor.Add(ref node);
                        editor.SelTrack = (TrackItem)this.md.SelectedItem;
                        editor.Show(this);
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void CopyNodeNameMenuItem_Click(object sender, EventArgs e)
        {
            // Assumes a selected node whose Tag is a PlugInOption; otherwise this throws.
            PlugInOption node = (PlugInOption)this.mo.SelectedNode.Tag;
            // The Name of the option's A member is copied as plain text.
            Clipboard.SetText(node.A.Name);
        }
        /// <summary>
        /// Replaces the media of the event in the first selected grid row. The event gets a new
        /// take from the chosen file's first stream, and the previously active take is dropped when
        /// it comes before the new one.
        /// </summary>
        private void ReplaceMediaMenuItem_Click(object sender, EventArgs e)
        {
            AutoFitGridView grid = this.qw;
            DataGridViewSelectedRowCollection selectedRows = grid.SelectedRows;
            TrackEvent selectedEvent = null;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = IH.A(30807);
            dialog.Filter = IH.A(30856);
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.InitialDirectory = this.ez;
            // ez serves as both the start folder and the preset file name, and it is updated after
            // a successful pick, so the next dialog opens at the last file chosen.
            dialog.FileName = this.ez;
            DialogResult result = dialog.ShowDialog(this);
            if (result != DialogResult.Cancel)
            {
                this.ez = dialog.FileName;
                try
                {
                    using (new UndoBlock(IH.A(30921)))
                    {
                        bool addedMedia = false;
                        // Media already in the pool is reused. Otherwise it is added, and
                        // addedMedia records this so the media can be removed again if the
                        // replacement is refused.
                        Media media = BF.ano.Project.MediaPool.Find(this.ez);
                        if (media == null)
                        {
                            // de is set before the new media is added, as it also is when a take
                            // cell is picked in EventsGrid_MouseDown.
                            this.de = true;
                            media = BF.ano.Project.MediaPool.AddMedia(this.ez);
                            if (media == null)
                            {
                                // Returning here still disposes the UndoBlock through the using
                                // statement.
                                return;
                            }
                            addedMedia = true;
                        }
                        // Only the first stream of the media is used for the new take.
                        MediaStream stream = media.Streams[0];
                        try
                        {
                            Track selectedTrack = null;
                            TrackItem trackItem = (TrackItem)this.qx.SelectedItem;
                            if (trackItem.track != null)
                            {
                                selectedTrack = trackItem.track;
                            }
                            if (selectedTrack != null)
                            {
                                // The event comes from the track selected in qx and the
                                // event-index cell of the first selected row; any other selected
                                // rows are ignored.
                                selectedEvent = selectedTrack.Events[(int)selectedRows[0].Cells[IH.A(5976)].Value];
                            }
                            // Video media cannot go on an audio event and audio media cannot go on
                            // a video event. A file with both audio and video is refused for
                            // either kind of event.
                            if (media.HasVideo() && selectedEvent.IsAudio() || media.HasAudio() && selectedEvent.IsVideo())
                            {
                                MessageBox.Show(this, IH.A(30970), IH.A(31110), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                if (addedMedia)
                                {
                                    BF.ano.Project.MediaPool.Remove(media);
                                }
                            }
                            else
                            {
                                int previousTakeIndex = -1;
                                if (selectedEvent.IsAudio())
                                {
                                    AudioEvent audioEvent = selectedEvent as AudioEvent;
                                    if (audioEvent != null)
                                    {
                                        previousTakeIndex = audioEvent.ActiveTake.Index;
                                        // Example: with take 0 active and the new take at index 2,
                                        // take 0 is removed and the new take moves to index 1.
                                        // When the new take's index is not greater, the old take
                                        // is kept.
                                        Take newTake = audioEvent.AddTake(stream, true);
                                        if (previousTakeIndex < newTake.Index)
                                        {
                                            audioEvent.Takes.RemoveAt(previousTakeIndex);
                                        }
                                    }
                                }
                                else
                                {
                                    if (selectedEvent.IsVideo())
                                    {
                                        VideoEvent videoEvent = selectedEvent as VideoEvent;
                                        if (videoEvent != null)
                                        {
                                            previousTakeIndex = videoEvent.ActiveTake.Index;
                                            Take newTake = videoEvent.AddTake(stream, true);
                                            if (previousTakeIndex < newTake.Index)
                                            {
                                                videoEvent.Takes.RemoveAt(previousTakeIndex);
                                            }
                                        }
                                    }
                                }
                                BF.ans.E();
                            }
                        }
                        catch (Exception replaceError)
                        {
                            BF.A(replaceError, IH.A(31151), replaceError.Message, "");
                        }
                    }
                }
                catch (Exception error)
                {
                    BF.A(error, IH.A(31151), error.Message, "");
                }
            }
        }
        /// <summary>
        /// Starts the program IH.A(31231) for the settings folder BF.aoa. When the file BF.aoa +
        /// IH.A(22475) exists, its path is passed after the prefix IH.A(31210). Otherwise the
        /// argument is BF.aoa + IH.A(738) with no prefix.
        /// </summary>
        private void OpenSettingsFolder_Click(object sender, EventArgs e)
        {
            using (WaitCursorScope waitCursor = new WaitCursorScope())
            {
                string arguments = IH.A(31210) + BF.aoa + IH.A(22475);
                if (!File.Exists(BF.aoa + IH.A(22475)))
                {
                    arguments = BF.aoa + IH.A(738);
                }
                Process.Start(IH.A(31231), arguments);
            }
        }
        private void OpenProgramFolder_Click(object sender, EventArgs e)
        {
            using (WaitCursorScope waitCursor = new WaitCursorScope())
            {
                // The same program and prefix are used with the full path of the executing
                // assembly.
                string arguments = IH.A(31210) + Assembly.GetExecutingAssembly().Location;
                Process.Start(IH.A(31231), arguments);
            }
        }
        private void OpenProjectFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens for a project that has no file path yet. Failures from starting
                // the process are swallowed.
                if (!string.IsNullOrEmpty(BF.ano.Project.FilePath))
                {
                    using (WaitCursorScope waitCursor = new WaitCursorScope())
                    {
                        string arguments = IH.A(31210) + BF.ano.Project.FilePath;
                        Process.Start(IH.A(31231), arguments);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Applies one of three styles per cell. The take column BF.aog is styled by its
        /// EventTakePair flags. The IH.A(14251) column is styled by whether the row's take has
        /// media effects. Any other cell has its background highlighted when BF.F is set and the
        /// row's event has more than one take.
        /// </summary>
        private void EventsGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Color highlightColor = Color.LightYellow;
            Color effectColor = Color.MediumVioletRed;
            if (e.ColumnIndex == this.qw.Columns[BF.aog].Index)
            {
                if (e.Value != null)
                {
                    try
                    {
                        EventTakePair takeInfo = e.Value as EventTakePair;
                        if (takeInfo != null)
                        {
                            // When flag C is set the cell is bold red on light yellow. Otherwise
                            // the cell only gets the yellow background, and only when the pair has
                            // multiple takes.
                            if (takeInfo.C)
                            {
                                e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                                e.CellStyle.ForeColor = Color.Red;
                                e.CellStyle.BackColor = highlightColor;
                            }
                            else
                            {
                                if (takeInfo.HasMultipleTakes)
                                {
                                    e.CellStyle.BackColor = highlightColor;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Returning here keeps the row-wide rule below from restyling a take cell. A
                    // take cell with a null value falls through to that rule instead.
                    return;
                }
            }
            if (e.ColumnIndex == this.qw.Columns[IH.A(14251)].Index)
            {
                if (e.Value != null)
                {
                    try
                    {
                        DataGridViewRow row = this.qw.Rows[e.RowIndex];
                        // The 1-based track number is turned into an index, so a cell value of 0
                        // gives -1 and the cell is left unstyled.
                        int trackIndex = (int)row.Cells[BF.aoe].Value - 1;
                        int eventIndex = (int)row.Cells[BF.aof].Value;
                        EventTakePair takeInfo = row.Cells[BF.aog].Value as EventTakePair;
                        if (takeInfo == null)
                        {
                            return;
                        }
                        // The take shown in this row is the one at the pair's B index on the
                        // event.
                        int takeIndex = takeInfo.B;
                        if (trackIndex >= 0)
                        {
                            if (eventIndex >= 0)
                            {
                                if (takeIndex >= 0)
                                {
                                    TrackEvent trackEvent = BF.ano.Project.Tracks[trackIndex].Events[eventIndex];
                                    if (trackEvent != null)
                                    {
                                        Take take = trackEvent.Takes[takeIndex];
                                        // A take whose media has effects gets bold MediumVioletRed
                                        // text. In both branches the yellow background is added
                                        // only when the pair has multiple takes and BF.F is set.
                                        if (take.Media.Effects.Count > 0)
                                        {
                                            e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                                            e.CellStyle.ForeColor = effectColor;
                                            if (takeInfo.HasMultipleTakes && BF.F)
                                            {
                                                e.CellStyle.BackColor = highlightColor;
                                            }
                                        }
                                        else
                                        {
                                            if (takeInfo.HasMultipleTakes && BF.F)
                                            {
                                                e.CellStyle.BackColor = highlightColor;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    return;
                }
            }
            // This rule covers every other column and is active only when BF.F is set.
            if (BF.F)
            {
                if (this.qw.Rows.Count > 0)
                {
                    try
                    {
                        DataGridViewRow row = this.qw.Rows[e.RowIndex];
                        int trackIndex = (int)row.Cells[BF.aoe].Value - 1;
                        int eventIndex = (int)row.Cells[BF.aof].Value;
                        // Indices are checked against the current project's track and event
                        // counts, so rows pointing outside them are left unstyled.
                        if (trackIndex >= 0)
                        {
                            if (trackIndex < BF.ano.Project.Tracks.Count)
                            {
                                if (eventIndex >= 0)
                                {
                                    if (eventIndex < BF.ano.Project.Tracks[trackIndex].Events.Count)
                                    {
                                        TrackEvent trackEvent = BF.ano.Project.Tracks[trackIndex].Events[eventIndex];
                                        if (trackEvent.Takes.Count > 1)
                                        {
                                            e.CellStyle.BackColor = highlightColor;
                                        }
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
        }
        private void WebsiteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.tf.LinkVisited = true;
            // The link is marked visited before IH.A(31256) is passed to Process.Start.
            Process.Start(IH.A(31256));
        }
        /// <summary>
        /// Loads a media list file and lays its entries end to end, starting at zero, as audio
        /// events on one new audio track, all inside a single undo step. Entries whose media has no
        /// stream, or that throw, are removed from the pool, and their paths are listed at the end.
        /// </summary>
        private void ImportListMenuItem_Click(object sender, EventArgs e)
        {
            string failedFiles = "";
            Media media = null;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.CheckPathExists = true;
            dialog.Filter = IH.A(31327);
            dialog.FilterIndex = 0;
            dialog.Title = IH.A(31561);
            DialogResult result = dialog.ShowDialog(this);
            if (result == DialogResult.Cancel)
            {
                return;
            }
            string fileName = dialog.FileName.Trim();
            MediaListFile list = new MediaListFile(fileName);
            if (list != null)
            {
                try
                {
                    // If loading the list with B() throws, the exception message is shown and
                    // nothing is imported.
                    list.B();
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    MessageBox.Show(message, IH.A(31620), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            if (list.Count <= 0)
            {
                return;
            }
            // When list.A is false, the text list.C is shown and the user can cancel the import.
            if (!list.A)
            {
                if (MessageBox.Show(list.C, IH.A(31675), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                {
                    return;
                }
            }
            using (new UndoBlock(IH.A(31807)))
            {
                bool trackCreated = false;
                bool hasStream = false;
                // The position moves forward by each stream's length. Streams of 3 s and 5 s give
                // events at 0 s and 3 s, and the next would start at 8 s.
                Timecode position = Timecode.FromFrames(0L);
                AudioTrack audioTrack = null;
                using (WaitCursorScope waitCursor = new WaitCursorScope())
                {
                    foreach (MediaListEntry item in list)
                    {
                        try
                        {
                            // Entries not marked Found are skipped without being reported as
                            // failed.
                            if (!item.Found)
                            {
                                continue;
                            }
                            media = BF.ano.Project.MediaPool.Find(item.FilePath);
                            if (media == null)
                            {
                                media = BF.ano.Project.MediaPool.AddMedia(item.FilePath);
                                if (media == null)
                                {
                                    // When AddMedia returns null the entry is skipped and not
                                    // reported.
                                    continue;
                                }
                            }
                            if (media.Streams.Count > 0)
                            {
                                MediaStream stream = media.Streams[0];
                                hasStream = true;
                                if (hasStream)
                                {
                                    // The track is created only when the first entry with a stream
                                    // is reached, so an import that places nothing adds no track.
                                    if (!trackCreated)
                                    {
                                        trackCreated = true;
                                        audioTrack = new AudioTrack();
                                        BF.ano.Project.Tracks.Add(audioTrack);
                                    }
                                }
                                // Each event is named after the entry and is as long as its first
                                // stream, which then becomes its take.
                                AudioEvent audioEvent = new AudioEvent(position, stream.Length, item.Name);
                                audioTrack.Events.Add(audioEvent);
                                audioEvent.AddTake(stream);
                                position += stream.Length;
                            }
                            else
                            {
                                // Media without streams is removed from the pool by path, and the
                                // path is appended with the separator IH.A(8327).
                                BF.ano.Project.MediaPool.Remove(item.FilePath);
                                failedFiles += item.FilePath + IH.A(8327);
                            }
                        }
                        catch
                        {
                            // A failing entry gets the same cleanup and report, and the loop goes
                            // on to the next entry.
                            BF.ano.Project.MediaPool.Remove(item.FilePath);
                            failedFiles += item.FilePath + IH.A(8327);
                        }
                    }
                }
            }
            // The UI is refreshed after the undo block closes; the earlier cancel and error
            // returns skip this.
            BF.ano.UpdateUI();
            if (failedFiles.Length > 0)
            {
                MessageBox.Show(failedFiles, IH.A(31868), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void EventsGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // Only acts when dp is set or TG.KeyPress(Keys.ControlKey) returns true.
            if (this.dp || TG.KeyPress(Keys.ControlKey))
            {
                DataGridView.HitTestInfo hit = this.qw.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    EventTakePair cell = this.qw.Rows[hit.RowIndex].Cells[hit.ColumnIndex].Value as EventTakePair;
                    if (cell != null)
                    {
                        // Only a take cell of an event with several takes, whose take is not the
                        // active one, is stored in gt.A, with de set. A click outside any cell
                        // clears gt.A. A click on another kind of cell leaves it unchanged.
                        if (cell.HasMultipleTakes)
                        {
                            if (!cell.take.IsActive)
                            {
                                this.de = true;
                                this.gt.A = cell;
                            }
                        }
                    }
                }
                else
                {
                    this.gt.A = null;
                }
            }
        }
        /// <summary>
        /// Edits the note stored in the CustomData of the event under key BF.anl. It acts only when
        /// exactly one row is selected.
        /// </summary>
        private void EditNoteMenuItem_Click(object sender, EventArgs e)
        {
            AutoFitGridView grid = this.qw;
            DataGridViewSelectedRowCollection selectedRows = grid.SelectedRows;
            GridRowTakeList rows = new GridRowTakeList(selectedRows, false, false);
            if (rows.Count == 1)
            {
                EventNoteDialog noteDialog = null;
                try
                {
                    TrackEvent trackEvent = rows[0].aju;
                    if (trackEvent != null)
                    {
                        // Missing or non-string data becomes an empty note.
                        string note = trackEvent.CustomData.GetObject(BF.anl) as string;
                        if (string.IsNullOrEmpty(note))
                        {
                            note = "";
                        }
                        noteDialog = new EventNoteDialog();
                        noteDialog.av = this.ec;
                        noteDialog.at = note;
                        if (noteDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            note = noteDialog.at.Trim();
                            using (new UndoBlock(IH.A(2027)))
                            {
                                // The text is trimmed first, so a blank or whitespace-only note
                                // deletes the stored data instead of saving an empty string.
                                if (note.Length > 0)
                                {
                                    trackEvent.CustomData.SetObject(BF.anl, note);
                                }
                                else
                                {
                                    trackEvent.CustomData.DeleteData(BF.anl);
                                }
                            }
                            // this.E(true, false, true) is called only after the user confirms
                            // with OK.
                            this.E(true, false, true);
                        }
                    }
                }
                catch
                {
                }
                // The dialog is closed after the try, including when an exception was swallowed
                // inside it.
                if (noteDialog != null)
                {
                    noteDialog.Close();
                }
            }
        }
    }
}
