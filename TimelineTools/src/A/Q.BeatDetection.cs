/*
 * Handles the user-interface events of the Q control: project file dialogs, keyboard routing,
 * marker and region import from text, CD track regions built from audio events, and beat detection
 * that places markers on a chosen track. The beat-detection settings live in the fields fr, fs,
 * ft, fu, fv, fw and fx. The slider, checkbox and text handlers keep these fields in step with the
 * controls, and presets held in en save and restore them. Project edits run inside UndoBlock
 * scopes, and most handlers then call PD or UpdateUI so the lists and view show the change. Key
 * presses reach B through ProcessKeyPreview before the focused control sees them.
 */
namespace A {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Sony.Vegas;
    using TimelineTools;

    public sealed partial class Q : UserControl {

        /// <summary>
        /// Asks for a save path, seeded with the project file's name without its extension, and
        /// passes the chosen path to awx. Cancelling returns before anything is written, and any
        /// exception from the dialog or from awx is swallowed, so a failed save gives no message.
        /// </summary>
        private void LH(object sender, EventArgs e) {
            try {
                using (SaveFileDialog dialog = new SaveFileDialog()) {
                    string path = Path.GetFileNameWithoutExtension(BF.ano.Project.FilePath) + "";
                    dialog.FileName = path;
                    dialog.Title = "";
                    dialog.AddExtension = true;
                    dialog.DefaultExt = "";
                    dialog.Filter = "";
                    dialog.ShowHelp = false;
                    dialog.CheckPathExists = true;
                    dialog.FilterIndex = 0;
                    dialog.InitialDirectory = Path.GetDirectoryName(path);
                    if (dialog.ShowDialog(this) == DialogResult.Cancel) { return; }
                    path = dialog.FileName;
                    awx(path, true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks for a file to open and passes it to loadMediaTags, then calls BF.ans.E. As with the
        /// save handler, cancelling does nothing and any failure is swallowed silently.
        /// </summary>
        private void MH(object sender, EventArgs e) {
            try {
                using (OpenFileDialog dialog = new OpenFileDialog()) {
                    string path = Path.GetFileNameWithoutExtension(BF.ano.Project.FilePath) + "";
                    dialog.FileName = path;
                    dialog.Title = "";
                    dialog.AddExtension = true;
                    dialog.DefaultExt = "";
                    dialog.Filter = "";
                    dialog.ShowHelp = false;
                    dialog.CheckPathExists = true;
                    dialog.FilterIndex = 0;
                    dialog.InitialDirectory = Path.GetDirectoryName(path);
                    if (dialog.ShowDialog(this) == DialogResult.Cancel) { return; }
                    path = dialog.FileName;
                    this.loadMediaTags(path, true, false);
                    BF.ans.E();
                }
            }
            catch { }
        }

        /// <summary>
        /// Unticks to and turns three-state mode off on lq and lp. The CheckState is fixed first
        /// because a box left Indeterminate reports Checked as true, so it settles to Checked
        /// rather than keeping a state that two-state mode cannot show.
        /// </summary>
        private void NH(object sender, EventArgs e) {
            to.Checked = false;
            lq.CheckState = lq.Checked ? CheckState.Checked : CheckState.Unchecked;
            lp.CheckState = lp.Checked ? CheckState.Checked : CheckState.Unchecked;
            lq.ThreeState = false;
            lp.ThreeState = false;
        }

        /// <summary>
        /// Mirror of NH: unticks lk and allows lq and lp to take the indeterminate state again.
        /// </summary>
        private void OH(object sender, EventArgs e) {
            lk.Checked = false;
            lq.ThreeState = true;
            lp.ThreeState = true;
        }

        /// <summary>
        /// Tab is swallowed so focus stays put. Enter runs LD when nc has its first entry selected
        /// and G(true) otherwise, and is then marked handled so the control does not also act on
        /// it.
        /// </summary>
        private void O(object sender, KeyEventArgs e) {
            Keys key = e.KeyCode;
            if (key == Keys.Tab) {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if (key != Keys.Enter) return;
            if (nc.SelectedIndex.Equals(0)) this.LD(null, null);
            else this.G(true);
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Runs before the focused child sees a key, so shortcuts in B work whatever control has
        /// focus.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m) {
            KeyEventArgs keyArgs = null;
            // Messages 258, 262 and 646 pass straight to the base handler without being checked
            // against the shortcuts.
            if (m.Msg == 258 || m.Msg == 262 || m.Msg == 646) return base.ProcessKeyPreview(ref m);
            // The key code from WParam is combined with the modifier keys held now, so B can test
            // Control, Shift and Alt on keyArgs.
            keyArgs = new KeyEventArgs((Keys)(long)m.WParam | ModifierKeys);
            // Only messages 256 and 260 go through B. For any other message keyArgs keeps Handled
            // false and falls through to the base handler.
            if (m.Msg == 256 || m.Msg == 260) this.B(keyArgs);
            if (keyArgs.SuppressKeyPress) {
                TC(258, 258);
                TC(262, 262);
                TC(646, 646);
            }
            if (!keyArgs.Handled) return base.ProcessKeyPreview(ref m);
            // At this point Handled is true, so the message is reported as consumed.
            return keyArgs.Handled;
        }

        /// <summary>
        /// Ctrl+Shift+P shows the selected track's events and Ctrl+Alt+P shows the selected rows.
        /// Each shortcut marks the key handled and suppressed, which makes ProcessKeyPreview
        /// consume the message.
        /// </summary>
        private void B(KeyEventArgs e) {
            if (e.Control && e.Shift && e.KeyCode == Keys.P) {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.ShowSelectedTrackEventsButton_Click(null, null);
                return;
            }
            if (e.Control && e.Alt && e.KeyCode == Keys.P) {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.ShowSelectedRowsButton_Click(null, null);
            }
        }

        /// <summary>
        /// Puts the option checkboxes back to one setup in which only pr is ticked, sets the three
        /// text fields to 16, and selects the Sharp curve type in pl.
        /// </summary>
        private void PH(object sender, EventArgs e) {
            pn.Checked = false;
            tz.Checked = false;
            tv.Checked = false;
            pr.Checked = true;
            tn.Checked = false;
            pb.Checked = false;
            pa.Checked = false;
            pc.Checked = false;
            sn.Checked = false;
            pd.Checked = false;
            sm.Checked = false;
            sl.Checked = false;
            pj.Text = "16";
            pq.Text = "16";
            oy.Text = "16";
            pl.SelectedIndex = BF.A(pl, CurveType.Sharp.ToString());
        }

        /// <summary>
        /// Precondition check for the CD-track builder. It fills item and track from the selection
        /// in ru and returns true only for an audio track. An empty list or a non-audio track shows
        /// a warning and returns false, and no selection returns false without a message.
        /// </summary>
        private bool A(ref TrackItem item, ref Track track) {
            if (ru.Items.Count == 0) {
                MessageBox.Show(this, "", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            item = (ru.SelectedItem as TrackItem);
            if (item == null) {
                return false;
            }
            track = item.track;
            if (!track.IsAudio()) {
                MessageBox.Show(this, "", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replaces every CD track in the project with one region per event on the selected audio
        /// track, in event order, inside a single undo block.
        /// </summary>
        private void QH(object sender, EventArgs e) {
            TrackItem item = null;
            Track track = null;
            try {
                if (!this.A(ref item, ref track)) return;
                bool first;
                using (UndoBlock undo = new UndoBlock("")) {
                    // The old CD tracks are cleared first, so running this again rebuilds the list
                    // instead of adding duplicates.
                    BF.ano.Project.CDTracks.Clear();
                    first = true;
                    foreach (TrackEvent trackEvent in track.Events) {
                        // Each region runs one frame shorter than its event. Every region after
                        // the first also starts one frame later, which leaves a gap from the
                        // region before it. For example, an event at frame 100 with length 50
                        // gives, if it is not the first, a region starting at frame 101 with
                        // length 49.
                        Timecode start = Timecode.FromFrames(trackEvent.Start.FrameCount);
                        Timecode length = Timecode.FromFrames(trackEvent.Length.FrameCount - 1L);
                        if (!first) start = Timecode.FromFrames(trackEvent.Start.FrameCount + 1L);
                        else first = false;
                        // Names get a three-digit running number taken from the current count, so
                        // the first region is 001 followed by the take name.
                        CDRegion region = new CDRegion(start, length, (BF.ano.Project.CDTracks.Count + 1).ToString("000") + ": " + trackEvent.ActiveTake.Name);
                        BF.ano.Project.CDTracks.Add(region);
                    }
                }
            }
            catch {
            }
            // The refresh runs even if building the regions threw, so the view matches whatever
            // was added before the failure.
            PD();
            Refresh();
            BF.ano.UpdateUI();
        }
        /// <summary>
        /// The mouse handlers below act only on the right button and each opens its own follow-up
        /// action.
        /// </summary>
        private void F(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            KD();
        }
        private void G(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            OD();
        }

        private void H(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            OD();
        }
        private void I(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            this.AD();
        }
        private void J(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            this.ND();
        }
        private void K(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            this.D(-1, false);
        }
        /// <summary>
        /// RH and SH both just rebuild the list through PD.
        /// </summary>
        private void RH(object sender, EventArgs e) {
            this.PD();
        }
        private void SH(object sender, EventArgs e) {
            this.PD();
        }
        /// <summary>
        /// KB runs before SB, so SB works on the state KB leaves.
        /// </summary>
        private void TH(object sender, EventArgs e) {
            KB(null, null);
            this.SB();
        }
        private void A(ref List<string> lines, Timecode offset, double shift) {
            Timecode position = null;
            try {
                foreach (string line in lines) {
                    double seconds = 0.0;
                    if (double.TryParse(line, out seconds)) {
                        position = Timecode.FromSeconds(seconds) + offset + Timecode.FromSeconds(shift);
                        Marker marker = new Marker(position);
                        if (!BF.A(position)) 
                        BF.ano.Project.Markers.Add(marker);
                    }
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Same as the seconds version, but each line is read as a whole frame count. Lines such as
        /// 12.5 fail int parsing and are skipped.
        /// </summary>
        private void B(ref List<string> lines, Timecode offset, double shift) {
            Timecode position = null;
            try {
                foreach (string line in lines) {
                    int frames = 0;
                    if (int.TryParse(line, out frames)) {
                        position = Timecode.FromFrames(frames) + offset + Timecode.FromSeconds(shift);
                        Marker marker = new Marker(position);
                        if (!BF.A(position)) BF.ano.Project.Markers.Add(marker);
                    }
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Imports markers or regions from a text file, one per line, moving each by the offset
        /// typed into ty.
        /// </summary>
        private void UH(object sender, EventArgs e) {
            string offsetText = ty.Text.Trim();
            double offset = 0.0;
            try {
                offset = Convert.ToDouble(offsetText);
            }
            catch (Exception ex) {
                string message = ((ex.InnerException == null) ? "" : (ex.InnerException.Message + " : "));
                message += ex.Message;
                ta.SetError(ty, message);
                return;
            }
            // Clears any earlier error on ty once the offset is valid.
            ta.SetError(ty, "");
            // The dialog starts in the folder used last time (fa) and falls back to the project
            // file's folder when none has been used yet.
            OpenFileDialog dialog = new OpenFileDialog {
                Filter = "",
                AddExtension = true,
                DefaultExt = ".txt",
                CheckFileExists = true,
                CheckPathExists = true,
                InitialDirectory = (string.IsNullOrEmpty(fa) ? Path.GetDirectoryName(ef.ProjectFilePath) : fa),
                FileName = ""
            };
            DialogResult result = dialog.ShowDialog(this);
            if (result == DialogResult.Cancel) return;
            string fileName = dialog.FileName;
            // Remembers the folder so the next import opens there.
            fa = Path.GetDirectoryName(fileName);
            List<string> lines = null;
            try {
                lines = new List<string>(File.ReadAllLines(fileName));
            }
            catch (Exception ex) {
                string message = (ex.InnerException == null) ? "" : (ex.InnerException.Message + " : ");
                message += ex.Message;
                MessageBox.Show(this, message, "");
                return;
            }
            // An empty file makes no undo entry and changes nothing.
            if (lines.Count > 0) {
                using (UndoBlock undo = new UndoBlock("")) {
                    string filter = ra.Text.Trim();
                    try {
                        using (WaitCursorScope wait = new WaitCursorScope()) {
                            // rd chooses the import type: lines are parsed as markers when it is
                            // ticked and as regions otherwise. Lines the parser rejects come back
                            // null and are skipped.
                            if (rd.Checked) {
                                foreach (string line in lines) {
                                    Marker marker = VD.ParseMarker(line);
                                    if (marker != null) {
                                        BF.ano.Project.Markers.Add(marker);
                                        // The offset is applied after the object is added to the
                                        // project, so the project holds it at the moved position.
                                        marker.Position += Timecode.FromSeconds(offset);
                                    }
                                }
                            }
                            else {
                                foreach (string line in lines) {
                                    Region region = XD.ParseRegion(line);
                                    if (region != (Region)null) {
                                        BF.ano.Project.Regions.Add(region);
                                        region.Position += Timecode.FromSeconds(offset);
                                    }
                                }
                            }
                        }
                    }
                    catch {
                    }
                    // PD runs inside the undo block even when parsing threw part way, so the list
                    // shows whatever was imported.
                    PD();
                }
            }
        }
        /// <summary>
        /// Rebuilds the preset box uy from en and chooses which preset to select: the last one when
        /// e is true, the first when m is -1, and otherwise m clamped to the valid range. With
        /// three presets and m set to 5 the selection is index 2.
        /// </summary>
        public void A(bool e=false, int m = -1) {
            uy.SuspendLayout();
            // Autocomplete is turned off before its source is cleared and turned back on only when
            // presets exist, so the box is not left suggesting from an empty or half-built list.
            uy.AutoCompleteMode = AutoCompleteMode.None;
            uy.AutoCompleteSource = AutoCompleteSource.None;
            uy.AutoCompleteCustomSource.Clear();
            uy.Items.Clear();
            foreach (BeatDetectionPreset preset in en) {
                int itemIndex = uy.Items.Add(preset);
                int sourceIndex = uy.AutoCompleteCustomSource.Add(preset._Name);
            }
            if (uy.Items.Count > 0) {
                uy.DisplayMember = "DisplayText";
                if (e) uy.SelectedIndex = uy.Items.Count - 1;
                else if (m == -1) uy.SelectedIndex = 0;
                else uy.SelectedIndex = BF.A<int>(m, 0, uy.Items.Count - 1);
                uy.AutoCompleteMode = AutoCompleteMode.Suggest;
                uy.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
            uy.ResumeLayout();
        }
        /// <summary>
        /// Classifies a key for the numeric fields. Editing keys (Back, Home, End, arrows, Delete),
        /// the Ctrl clipboard, select-all and undo shortcuts, and the decimal separator return 0,
        /// and so do digit keys whose value is 0. Other digit keys return their value and anything
        /// else returns -1.
        /// </summary>
        private int awy(KeyEventArgs e) {
            int result = 0;
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Home || e.KeyCode == Keys.End || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Delete) return result;
            if (e.Control && (e.KeyCode == Keys.A || e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.Z)) return result;
            NumberFormatInfo format = new NumberFormatInfo();
            string separator = format.NumberDecimalSeparator;
            // The separator is taken from a new NumberFormatInfo and compared with the character
            // the key produces.
            if (separator.Equals(TG.virtualKeyCodeToChar(e).ToString())) return result;
            // Numeric keypad keys 0 to 9 map to 0 to 9. For example, NumPad7 gives 7.
            if (e.KeyValue >= (int)Keys.NumPad0 && e.KeyValue <= (int)Keys.NumPad9) return e.KeyValue - (int)Keys.NumPad0;
            // Top-row digit keys map the same way. D3 gives 3.
            if (e.KeyValue >= (int)Keys.D0 && e.KeyValue <= (int)Keys.D9) return e.KeyValue - (int)Keys.D0;
            return -1;
        }
        /// <summary>
        /// Blocks any key that awy rejects. Only -1 blocks, so both digits and editing keys get
        /// through.
        /// </summary>
        private void P(object sender, KeyEventArgs e) {
            int digit = this.awy(e);
            if (digit == -1) e.SuppressKeyPress = true;
        }
        /// <summary>
        /// When uk is ticked the range fields and their controls are disabled, because relative
        /// mode ignores them. va is enabled only when at least one preset exists and is listed in
        /// uy.
        /// </summary>
        private void UC() {
            bool enabled = !uk.Checked;
            ug.Enabled = enabled;
            uf.Enabled = enabled;
            ui.Enabled = enabled;
            uh.Enabled = enabled;
            ux.Enabled = enabled;
            va.Enabled = (en.Count > 0) && (uy.Items.Count > 0);
        }
        /// <summary>
        /// Copies the checkbox states and both range fields into the stored settings. A field that
        /// does not parse keeps its previous stored value.
        /// </summary>
        private void VH(object sender, EventArgs e) {
            this.UC();
            fx = vg.Checked;
            fu = uk.Checked;
            double value;
            if (double.TryParse(ug.Text.Trim(), out value)) fv = value;
            if (double.TryParse(uf.Text.Trim(), out value)) fw = value;
            fx = vg.Checked;
        }
        /// <summary>
        /// Puts the stored settings back into the controls. The percentages are rounded to whole
        /// numbers for the sliders, and XC then sets which controls are enabled.
        /// </summary>
        private void WH(object sender, EventArgs e) {
            this.UC();
            uv.Value = Convert.ToInt32(fr);
            uu.Value = Convert.ToInt32(fs);
            ut.Value = Convert.ToInt32(ft);
            uo.Text = uv.Value.ToString() + " %";
            un.Text = uu.Value.ToString() + " %";
            um.Text = ut.Value.ToString() + " %";
            uk.Checked = fu;
            uj.Checked = !fu;
            vg.Checked = fx;
            ug.Text = fv.ToString();
            uf.Text = fw.ToString();
            this.XC();
        }
        /// <summary>
        /// Runs beat detection on each event of the track chosen in ue and adds a marker at each
        /// detected point that lies inside its event.
        /// </summary>
        private void XH(object sender, EventArgs e) {
            bool isRelative = true;
            double start = 0.0;
            double length = 0.0;
            Track track = (ue.SelectedItem as TrackItem).track;
            // A track with no events returns before the settings are read or checked.
            if (track.Events.Count == 0) return;
            fr = uv.Value;
            fs = uu.Value;
            ft = ut.Value;
            isRelative = uk.Checked;
            // Both range fields are parsed even in relative mode, so a bad value there still stops
            // the run with an error on that field.
            ta.Clear();
            try {
                start = double.Parse(ug.Text.Trim());
            }
            catch {
                ta.SetError(ug, "");
                return;
            }
            try {
                length = double.Parse(uf.Text.Trim());
            }
            catch {
                ta.SetError(uf, "");
                return;
            }
            try {
                BeatDetect.audioFilePath = "";
                BeatDetect.minBPM = fr;
                BeatDetect.maxBPM = fs;
                BeatDetect.passes = ft;
                // In relative mode the range is the fixed 0 to 3600; otherwise the typed start and
                // length are used. The second value is written to analysisEnd.
                double rangeStart = 0.0;
                double rangeLength = 3600.0;
                if (!isRelative) {
                    rangeStart = start;
                    rangeLength = length;
                }
                BeatDetect.analysisStart = rangeStart;
                BeatDetect.analysisEnd = rangeLength;
                // All markers from one run share a single undo block, so one undo removes the
                // whole result.
                using (WaitCursorScope wait = new WaitCursorScope())
                using (StatusTextScope progress = new StatusTextScope(BF.ans, ""))
                using (UndoBlock undo = new UndoBlock("")) {
                    foreach (TrackEvent trackEvent in track.Events) {
                        TrackEventItem wrapper = new TrackEventItem(trackEvent);
                        // When uc is ticked, only selected events are analysed.
                        if (uc.Checked && !trackEvent.Selected) continue;
                        Timecode eventStart = wrapper.Evnt.Start;
                        try {
                            BeatDetect.Extract(wrapper.Evnt.ActiveTake.MediaPath);
                            List<double> points = BeatDetect.beats;
                            if (points.Count > 0) {
                                // vg adds an extra marker at each event's start, but only for
                                // events where at least one beat was found.
                                if (vg.Checked) {
                                    Timecode position = wrapper.Evnt.Start;
                                    if (!BF.A(position)) BF.ano.Project.Markers.Add(new Marker(position));
                                }
                                foreach (double seconds in points) {
                                    // Detected points are times in the media file, so they are
                                    // moved by the take offset onto the event. A point at 2.5 s in
                                    // an event starting at 10 s with no offset gives a marker at
                                    // 12.5 s; points outside the event get none.
                                    Timecode markerPosition = eventStart + Timecode.FromSeconds(seconds) - wrapper.Evnt.ActiveTake.Offset;
                                    if (markerPosition < eventStart || markerPosition > wrapper.Evnt.End) continue;
                                    if (!BF.A(markerPosition))
                                        BF.ano.Project.Markers.Add(new Marker(markerPosition));
                                }
                            }
                            // Refreshes the view after each event so markers appear while later
                            // events are still being analysed.
                            BF.ano.UpdateUI();
                        }
                        catch (Exception ex) {
                            // The first event that fails shows its error and stops the run.
                            // Markers already added stay, inside the same undo block.
                            MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex) {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Resets the three sliders to 10, 90 and 20. Their change handlers then update the stored
        /// settings and labels.
        /// </summary>
        private void YH(object sender, EventArgs e) {
            uv.Value = 10;
            uu.Value = 90;
            ut.Value = 20;
        }
        /// <summary>
        /// Applies the preset selected in uy to every beat-detection control and also writes its
        /// values straight into the stored settings, so they match even if a change handler does
        /// not fire.
        /// </summary>
        private void ZH(object sender, EventArgs e) {
            BeatDetectionPreset preset = uy.SelectedItem as BeatDetectionPreset;
            if (preset != null) {
                uv.Value = Convert.ToInt32(preset.X);
                uu.Value = Convert.ToInt32(preset.Y);
                ut.Value = Convert.ToInt32(preset.Z);
                uk.Checked = preset._Optimise;
                uj.Checked = !preset._Optimise;
                ug.Text = preset._InFrame.ToString();
                uf.Text = preset._OutFrame.ToString();
                vg.Checked = preset._UseSlope;
                fr = preset.X;
                fs = preset.Y;
                ft = preset.Z;
                fu = preset._Optimise;
                fx = preset._UseSlope;
                fv = preset._InFrame;
                fw = preset._OutFrame;
            }
        }
        /// <summary>
        /// Saves the current settings as a preset named from the text in uy. Both range fields must
        /// parse first, and the error is shown on the field that fails.
        /// </summary>
        private void AI(object sender, EventArgs e) {
            fr = uv.Value;
            fs = uu.Value;
            ft = ut.Value;
            fu = uk.Checked;
            fx = vg.Checked;
            double start;
            double length;
            if (!double.TryParse(ug.Text.Trim(), out start)) {
                ta.SetError(ug, "");
                return;
            }
            if (!double.TryParse(uf.Text.Trim(), out length)) {
                ta.SetError(uf, "");
                return;
            }
            fv = start;
            fw = length;
            BeatDetectionPreset preset = new BeatDetectionPreset(uy.Text.Trim(), fr, fs, ft, fu, fv, fw, fx);
            // Nothing else happens when en.Add returns false. On success the box is rebuilt with
            // the new preset selected as the last item, and GD runs afterward.
            if (en.Add(preset, false)) {
                this.A(true, -1);
                this.UC();
                uy.SelectionStart = 0;
                uy.SelectionLength = 0;
                GD();
            }
        }
        /// <summary>
        /// Deletes the preset whose name matches the text in uy. The selection then moves to the
        /// same position, clamped to the shorter list; removing index 3 of four leaves three
        /// presets, so index 2 is selected.
        /// </summary>
        private void BI(object sender, EventArgs e) {
            int index = 0;
            BeatDetectionPreset preset = en.GetItem(uy.Text.Trim(), out index);
            if (preset != null && en.Remove(preset._Name, false)) {
                uy.Text = "";
                int selection = BF.A<int>(index, 0, en.Count - 1);
                this.A(false, selection);
                this.UC();
                uy.SelectionStart = 0;
                uy.SelectionLength = 0;
            }
        }
        private void CI(object sender, EventArgs e) {
            fr = uv.Value;
            uo.Text = uv.Value.ToString() + " %";
        }
        private void DI(object sender, EventArgs e) {
            fs = uu.Value;
            un.Text = uu.Value.ToString() + " %";
        }
        private void EI(object sender, EventArgs e) {
            ft = ut.Value;
            um.Text = ut.Value.ToString() + " %";
        }
        /// <summary>
        /// Removes the items selected in ro from the project in one undo block. They are read as
        /// markers when rd is ticked and as regions otherwise, so rd must match what ro currently
        /// lists.
        /// </summary>
        public void VC() {
            System.Windows.Forms.ListBox.SelectedObjectCollection selected = ro.SelectedItems;
            string name = "";
            name += (rd.Checked ? "" : "");
            using (UndoBlock undo = new UndoBlock(name)) {
                if (rd.Checked) {
                    foreach (VD item in selected) 
                    BF.ano.Project.Markers.Remove(item.Marker);
                }
                else 
                foreach (XD item in selected)
                BF.ano.Project.Regions.Remove(item.Region);
            }
        }
        private void FI(object sender, EventArgs e) {
            this.VC();
        }
        private void GI(object sender, EventArgs e) {
            this.VC();
        }
        /// <summary>
        /// Delete removes the selected items, refreshes the view and calls NC. Shift+Left and
        /// Shift+Right call D with -1 and 1; without Shift the arrow keys reach the list as normal.
        /// </summary>
        private void xa(object sender, KeyEventArgs e) {
            Keys key = e.KeyCode;
            if (key == Keys.Delete) {
                e.Handled = true;
                e.SuppressKeyPress = true;
                this.VC();
                BF.ano.UpdateUI();
                this.NC();
                return;
            }
            if (key == Keys.Left) {
                if (e.Shift) {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.D(-1);
                }
            }
            else if (key == Keys.Right) {
                if (e.Shift) {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.D(1);
                }
            }
        }
        private void L(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right) return;
            this.LD();
        }
        private void C(object sender, LinkLabelLinkClickedEventArgs e) {
            System.Diagnostics.Process process = System.Diagnostics.Process.Start("");
        }
        private void HI(object sender, EventArgs e) {
            this.W(null, null);
        }

        private void II(object sender, EventArgs e) {
            this.WC();
        }

        private void JI(object sender, EventArgs e) {
            this.WC();
        }

        /// <summary>
        /// Sets the selection of every item in ro from index first (avp) onward, with a period of
        /// avo plus 2. Items where the running count is a multiple of that period end up unselected
        /// and the rest selected. With avo 1 the period is 3, so the 1st, 4th and 7th items from
        /// first are deselected and the others selected. A negative first changes nothing.
        /// </summary>
        private void WC() {
            SelectEveryNthDialog dialog = new SelectEveryNthDialog();
            dialog.avn = rd.Checked;
            DialogResult result = dialog.ShowDialog(this);
            if (result == DialogResult.Cancel) {
                return;
            }
            int step = dialog.avo;
            int first = dialog.avp;
            dialog.Close();
            if (first >= 0) {
                int topIndex = ro.TopIndex;
                using (WaitCursorScope wait = new WaitCursorScope()) {
                    try {
                        int count;
                        int index;
                        int counter;
                        step += 2;
                        // Updates are suspended during the loop. The finally block resumes them
                        // and restores the scroll position even if selecting throws.
                        ro.BeginUpdate();
                        count = ro.Items.Count;
                        index = first;
                        counter = 0;
                        for (index = first; index < count; index++) {
                            ro.SetSelected(index, !(counter % step == 0));
                            counter++;
                        }
                    }
                    catch {
                    }
                    finally {
                        ro.EndUpdate();
                        ro.TopIndex = topIndex;
                    }
                }
            }
        }

        private void KI(object sender, EventArgs e) {
            this.XC();
        }
        /// <summary>
        /// Enables every beat-detection control only when ue lists at least one track, so a run
        /// cannot start without a track to analyse.
        /// </summary>
        public void XC() {
            bool enabled = ue.Items.Count > 0;
            uy.Enabled = enabled;
            vb.Enabled = enabled;
            va.Enabled = enabled;
            vg.Enabled = enabled;
            uc.Enabled = enabled;
            ui.Enabled = enabled;
            uh.Enabled = enabled;
            ug.Enabled = enabled;
            uf.Enabled = enabled;
            uk.Enabled = enabled;
            uj.Enabled = enabled;
            us.Enabled = enabled;
            uv.Enabled = enabled;
            ur.Enabled = enabled;
            uu.Enabled = enabled;
            uq.Enabled = enabled;
            ut.Enabled = enabled;
            ul.Enabled = enabled;
            va.Enabled = enabled;
            up.Enabled = enabled;
        }
    }
}
