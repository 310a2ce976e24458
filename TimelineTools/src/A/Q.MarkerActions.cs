/*
 * Event handlers for a timeline UserControl that edit the open project's markers and regions and
 * open related windows. Clearing markers and shifting them are each wrapped in an UndoBlock, so
 * each action is a single undo step. Moves snap one selected marker or region to the cursor and
 * shift the rest of the selection by the same amount. The checked-list handler keeps pairs of
 * options exclusive, with the `hf` flag guarding against re-entry. Other handlers open windows,
 * build a table, apply report options and launch a process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using System.Runtime.InteropServices;
using Sony.Vegas;
using System.Xml.Serialization;

namespace A {
    public sealed partial class Q : UserControl {

        /// <summary>
        /// Removes every marker from the project reached through `BF.ano` inside one undo block,
        /// then refreshes the UI.
        /// </summary>
        private void LI(object sender, EventArgs args) {
            using (new UndoBlock(global::A.IH.A(33332))) {
                global::A.BF.ano.Project.Markers.Clear();
                global::A.BF.ano.UpdateUI();
            }
        }

        /// <summary>
        /// Handles ItemCheck for the option list `dy`, with the list key passed in. It does nothing
        /// unless `ef` reports an open project.
        /// </summary>
        private void C(string key, ItemCheckEventArgs args) {
            try {
                if (ef.ProjectState != global::A.VegasEventMonitor.EventState.ProjectOpen) return;
                // Re-entry guard: setting `Default` and calling `dy.Refresh()` below can raise
                // ItemCheck again. The `finally` resets the flag even when a branch returns early or throws.
                if (hf) return;
                hf = true;
                // Checking 10820 clears 10839 and checking 10839 clears 10820, so the two act like
                // radio options. Unchecking either leaves the other unchanged.
                if (key == global::A.IH.A(10820)) {
                    if (args.NewValue == CheckState.Checked) {
                        this.dy[global::A.IH.A(10839)].Default = false;
                        this.dy.Refresh();
                    }
                } else if (key == global::A.IH.A(10839)) {
                    if (args.NewValue == CheckState.Checked) {
                        this.dy[global::A.IH.A(10820)].Default = false;
                        this.dy.Refresh();
                    }
                } else if (key == global::A.IH.A(24537)) {
                    // This key stores only its own state and returns early, so it skips the shared
                    // update at the end and `PD` is not called.
                    this.dy[global::A.IH.A(24537)].Default = args.NewValue == CheckState.Checked;
                    return;
                } else if (key == global::A.IH.A(24514)) {
                    // Unchecking this key also forces 24537 off (`&=` can only clear it) and sets
                    // its `Enabled` to match. Checking it leaves 24537 as it was.
                    this.dy[global::A.IH.A(24537)].Default &= args.NewValue == CheckState.Checked;
                    this.dy[global::A.IH.A(24537)].Enabled = args.NewValue == CheckState.Checked;
                    this.dy[global::A.IH.A(24514)].Default = args.NewValue == CheckState.Checked;
                    this.dy.Refresh();
                    // `NC` runs only when 24514 ends up checked.
                    if (this.dy[global::A.IH.A(24514)].Default) this.NC();
                    return;
                } else if (key == global::A.IH.A(10276)) {
                    if (args.NewValue == CheckState.Checked) {
                        this.dy[global::A.IH.A(10291)].Default = false;
                        this.dy.Refresh();
                    }
                } else if (key == global::A.IH.A(10291)) {
                    if (args.NewValue == CheckState.Checked) {
                        this.dy[global::A.IH.A(10276)].Default = false;
                        this.dy.Refresh();
                    }
                }
                // Every key that did not return above reaches this line: its new state is stored
                // and `PD` runs.
                this.dy[key].Default = args.NewValue == CheckState.Checked;
                this.PD();
            } catch {
            } finally {
                hf = false;
            }
        }

        /// <summary>
        /// The sign of `direction` picks the snap rule: negative moves items back toward the
        /// cursor, positive moves them forward. `rd.Checked` chooses whether the selection is read
        /// as markers (`VD`) or regions (`XD`).
        /// </summary>
        private void D(int direction) {
            System.Windows.Forms.ListBox.SelectedObjectCollection selection = ro.SelectedItems;
            if (selection.Count == 0) {
                MessageBox.Show(global::A.IH.A(33379));
                return;
            }
            Timecode cursor = global::A.BF.ano.Transport.CursorPosition;
            Timecode shift = Timecode.FromFrames(0);
            switch (rd.Checked) {
                case true: //Markers
                    // Walks the selection in order and takes the first non-media marker on the
                    // correct side of the cursor. Example: with the cursor at frame 100 and
                    // direction -1, a marker at 130 gives a shift of -30. With direction 1, a
                    // marker at 70 gives +30.
                    foreach (VD mItem in selection) {
                        if (!mItem.IsMediaMarker) {
                            if (direction < 0) {
                                if (mItem.Marker.Position < cursor) continue;
                                shift = cursor - mItem.Marker.Position;
                                break;
                            } else {
                                if (mItem.Marker.Position > cursor) continue;
                                shift = cursor - mItem.Marker.Position;
                                break;
                            }
                        }
                    }
                    // A zero shift means no marker matched or the match already sits on the
                    // cursor. A message is shown and nothing is changed, so no undo block is
                    // opened.
                    if (shift.FrameCount == 0) {
                        DialogResult noMarkerMatch;
                        noMarkerMatch = MessageBox.Show(global::A.IH.A(33521));
                        return;
                    }
                    // The undo label gets one of two suffixes depending on direction.
                    UndoBlock markerUndo = new UndoBlock(global::A.IH.A(33482) + ((direction < 0) ? global::A.IH.A(15405) : global::A.IH.A(15394)));
                    try {
                        foreach (VD mItem in selection) {
                            if (!mItem.IsMediaMarker) {
                                try {
                                    // Each marker moves by the same shift. A marker that fails to
                                    // move is skipped so the rest still move.
                                    mItem.Marker.Position += shift;
                                } catch {}
                            }
                        }
                    } finally {
                        // Closing the undo block before `UpdateUI` groups all the moves into one
                        // undo step.
                        if (markerUndo != null) ((IDisposable)markerUndo).Dispose();
                    }
                    global::A.BF.ano.UpdateUI();
                break;
                case false: //Regions
                    // Regions use the same first-match rule as markers, with no media-marker
                    // filter.
                    foreach (XD mItem2 in selection) {
                        if (direction < 0) {
                            if (mItem2.Region.Position < cursor) continue;
                            shift = cursor - mItem2.Region.Position;
                            break;
                        } else {
                            if (mItem2.Region.Position > cursor) continue;
                            shift = cursor - mItem2.Region.Position;
                            break;
                        }
                    }
                    if (shift.FrameCount == 0) {
                        DialogResult noRegionMatch;
                        noRegionMatch = MessageBox.Show(global::A.IH.A(33667));
                        return;
                    }
                    UndoBlock regionUndo = new UndoBlock(global::A.IH.A(33628) + ((direction < 0) ? global::A.IH.A(15405) : global::A.IH.A(15394)));
                    try {
                        foreach (XD mItem2 in selection) {
                            try {
                                mItem2.Region.Position += shift;
                            } catch {}
                        }
                    } finally {
                        if (regionUndo != null) ((IDisposable)regionUndo).Dispose();
                    }
                    global::A.BF.ano.UpdateUI();
                break;
            }
        }

        /// <summary>
        /// Moves the selection backward to the cursor.
        /// </summary>
        private void MI(object sender, EventArgs args) {
            this.D(-1);
        }

        /// <summary>
        /// Moves the selection forward to the cursor.
        /// </summary>
        private void NI(object sender, EventArgs args) {
            this.D(1);
        }

        private void A(object sender, PopupEventArgs args) {
        }

        /// <summary>
        /// Exposes the rows currently selected in `qw`.
        /// </summary>
        public DataGridViewSelectedRowCollection SelectedGridRows { get { return qw.SelectedRows; } }

        /// <summary>
        /// Uses the first selected row of `qw`. With no selection, the index throws and the empty
        /// catch swallows it.
        /// </summary>
        private void OI(object sender, EventArgs args) {
            try {
                DataGridViewRow mRow = qw.SelectedRows[0];
                // The cell holds a 1-based track number, so 1 is subtracted to get the index into
                // `Tracks`. For example, a value of 3 gives index 2.
                int trackIdx = (Int32)mRow.Cells[global::A.IH.A(5965)].Value - 1;
                if (BF.ano.Project.Tracks[trackIdx].IsAudio()) {
                    MessageBox.Show(global::A.IH.A(33774));
                    return;
                }

                // Only non-audio tracks reach this point. The window is shown modeless and owned
                // by this control.
                Z mPreview = new Z();
                mPreview.aby = this.ec;
                mPreview.aca = this.ef;
                mPreview.Show(this);
            } catch {
            }
        }

        /// <summary>
        /// Unchecks every item in `dz`, then calls `HC` with null sender and arguments.
        /// </summary>
        private void PI(object sender, EventArgs args) {
            dz.AllUnchecked();
            this.HC(null, null);
        }

        private void QI(object sender, EventArgs args) {
            try {
                // A null or non-`TrackItem` selection throws here and is swallowed by the `catch`.
                Track cTrack = ((TrackItem)qx.SelectedItem).track;
                Dictionary<string,string> newGroupData = new Dictionary<string,string>();
                // `BF.A` fills the dictionary through `ref` before it is handed to the `I` window
                // along with the track and `fb`.
                BF.A(cTrack, ref newGroupData);
                I editWindow = new I();
                editWindow.ui_themes = this.ec;
                editWindow.curpath = this.fb;
                editWindow.action = newGroupData;
                editWindow.curtrack = cTrack;
                editWindow.Show(this);
            } catch {
            }
        }

        /// <summary>
        /// Builds a two-column table with a bool column and a string column. Each dictionary entry
        /// adds one row with true and the entry's value; the keys are not used.
        /// </summary>
        public System.Data.DataTable A(System.Collections.Generic.Dictionary<string, string> groups) {
            System.Data.DataTable table = null;
            DataColumn includeColumn;
            DataColumn groupColumn;
            Object[] newrow;
                table = new DataTable(global::A.IH.A(4505));
                includeColumn = table.Columns.Add(global::A.IH.A(14197), typeof(bool));
                groupColumn = table.Columns.Add(global::A.IH.A(5976), typeof(string));
                // One array is reused for every row. `Rows.Add` copies its values into a new row,
                // so later writes do not change earlier rows.
                newrow = new Object[table.Columns.Count];
                foreach (KeyValuePair<string,string> method in groups) {
                    newrow[0] = true;
                    newrow[1] = method.Value;
                    table.Rows.Add(newrow);
                }
            // An empty dictionary yields a table with both columns and no rows.
            return table;
        }

        /// <summary>
        /// Shows the options dialog modally, seeded with `ec`, `gq` and `gr`.
        /// </summary>
        private void RI(object sender, EventArgs args) {
            ReportOptionsDialog editGroups = new ReportOptionsDialog();
            editGroups.ad = this.ec;
            editGroups.af = this.gq;
            editGroups.ag = this.gr;

            DialogResult groupsResult = editGroups.ShowDialog(this);
            // On Cancel, `gq` and `gr` keep their previous values and no `BF` call runs.
            if (groupsResult == DialogResult.Cancel) return;           
            this.gq = editGroups.af;
            this.gr = editGroups.ag;
            editGroups.Close();
            using (new StatusTextScope(this.kc, global::A.IH.A(33887))) {
                // `gq` chooses which `BF` call is applied to `gr`; both run inside the `StatusTextScope`.
                if (this.gq) {
                    BF.B(this.gr, true);
                } else {
                    BF.A(this.gr, true);
                }
            }
        }

        /// <summary>
        /// Resets `nc` to its first entry and then loads points from source B. Any failure is
        /// passed to `BF.A` with its message instead of propagating.
        /// </summary>
        private void SI(object sender, EventArgs args) {
            try {
                nc.SelectedIndex = 0;
                this.A(global::A.Q.PointListSource.B);
            } catch (Exception ex) {
                BF.A(ex, global::A.IH.A(16522), ex.Message, "");
            }
        }

        /// <summary>
        /// Does the same as the handler above, but loads from source C.
        /// </summary>
        private void TI(object sender, EventArgs args) {
            try {
                nc.SelectedIndex = 0;
                this.A(global::A.Q.PointListSource.C);
            } catch (Exception ex) {
                BF.A(ex, global::A.IH.A(16522), ex.Message, "");
            }
        }

        private void UI(object sender, EventArgs args) {
            // Appends a fixed suffix to `BF.aoa`. The process argument wraps that path on both
            // sides with the same string.
            string outhelpPath = BF.aoa + global::A.IH.A(22475);
            Process.Start(global::A.IH.A(33968), global::A.IH.A(13397) + @outhelpPath + global::A.IH.A(13397));
        }

        /// <summary>
        /// `hg` is disposed only on an explicit dispose (`disposing` true), before the base control
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.hg != null)) {
                this.hg.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
