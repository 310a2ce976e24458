/*
 * Handles host project events and user actions for the Q user control. It maps grid rows to
 * timeline events and takes, finds the track and event under a timecode, and applies option
 * changes. It also keeps a per-project notes file with one backup copy, imports or gathers media
 * tags when a project opens, and compares the product version with one read from a web page. Most
 * handlers catch their exceptions and pass them to BF.A instead of rethrowing, and the busy ones
 * hold a WaitCursorScope until a finally block disposes it. Several boolean fields (df, dg, dh,
 * dm, dl, ff) are raised around a refresh step and lowered afterwards, mostly in finally blocks.
 * Project paths such as ew and ey are set in InitializeProject, before the notes and tag methods
 * read them.
 */
using System;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;

using System.Diagnostics;


using System.Security.AccessControl;


using System.Media;
using TimelineTools;


namespace A
{
    using Sony.Vegas;

    using System.Reflection;

    using Microsoft.VisualBasic;

    using System.Security;

    using System.Runtime.InteropServices;


    public sealed partial class Q : UserControl
    {
        /// <summary>
        /// Win32 PeekMessage: examines the calling thread's message queue for a message for hwnd in
        /// the range msgMin to msgMax, removes it when remove asks for that, and returns true if
        /// one was available.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PeekMessage", CharSet = CharSet.Auto)]
        private static extern bool PeekMessage([In, Out] ref NativeMessage msg, HandleRef hwnd, int msgMin, int msgMax, int remove);

        /// <summary>
        /// Fills events with one SelectedEventTake per selected grid row and returns true. With
        /// fewer than two rows selected, or on any exception while reading cells or indexing the
        /// project, events ends null and the result is false. Because events is assigned only after
        /// the loop, a failure on the third row discards the two entries already built.
        /// </summary>
        private bool GetSelectedEvents(ref SelectedEventTakeList events)
        {
            bool ret = false;
            events = null;
            DataGridViewSelectedRowCollection dgvrc;
            SelectedEventTakeList evnts;
            DataGridViewRow dgvr;
            int t, e, takeindex;
            Track track;
            TrackEvent evnt;
            Take takek;

            try
            {
                dgvrc = qw.SelectedRows;

                // A single selected row is treated like no selection, so callers get false and a
                // null list.
                if (dgvrc.Count < 2)
                {
                    return ret;
                }

                evnts = new SelectedEventTakeList();


                foreach (DataGridViewRow dgvr_loopVariable in dgvrc)
                {
                    dgvr = dgvr_loopVariable;
                    // The track cell is 1-based and converted to the 0-based Tracks index here.
                    // The take cell holds an EventTakePair whose B gives the take index.
                    t = (int)dgvr.Cells[global::A.IH.A(5965)].Value - 1;
                    e = (int)dgvr.Cells[global::A.IH.A(5976)].Value;
                    // The cells are cast directly, so a row whose track, event or take cell holds
                    // another type throws here and lands in the empty catch.
                    takeindex = ((EventTakePair)dgvr.Cells[global::A.IH.A(5987)].Value).B;

                    // Row values index straight into the live project: track cell 3 and event cell
                    // 5 read Tracks[2].Events[5]. The grid must therefore be in step with the
                    // project, and an index out of range ends in the empty catch.
                    track = global::A.BF.ano.Project.Tracks[t];
                    evnt = track.Events[e];
                    takek = evnt.Takes[takeindex];

                    evnts.Add(new SelectedEventTake(evnt, takek));
                }
                events = evnts;
                ret = true;
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Re-enables the control and runs HC, passing any exception to BF.A instead of rethrowing.
        /// </summary>
        private void EnableAndRefresh()
        {
            try
            {
                Enabled = true;
                HC();
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(5996), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Disposes gt before disabling the control and its ki and so members. Unlike
        /// DisposeAndDisable there is no catch, so an exception from Dispose reaches the caller
        /// before anything is disabled.
        /// </summary>
        private void DisableControls()
        {
            gt.Dispose();
            Enabled = false;
            ki.Enabled = false;
            so.Enabled = false;
        }
        /// <summary>
        /// Runs E, refills dw with false, runs countUpdateBoardTriggered and then RC, in that
        /// order. An exception stops the remaining steps and goes to BF.A.
        /// </summary>
        private void RefreshView()
        {
            try
            {
                E(true, false, true);
                dw.ReFill(false);
                countUpdateBoardTriggered();

                RC();
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6041), ex.ToString(), "");
            }
        }

        /// <summary>
        /// dl is true while E runs, the host UI updates and DoEvents pumps queued window messages,
        /// so handlers that run inside DoEvents see dl set.
        /// </summary>
        private void RefreshAndUpdateUI()
        {
            dl = true;
            E(true, false, true);
            global::A.BF.ano.UpdateUI();
            System.Windows.Forms.Application.DoEvents();
            dl = false;
        }

        /// <summary>
        /// Moves dw to el between two host UI updates, with a wait cursor held until the finally
        /// block disposes it.
        /// </summary>
        private void GoToCursor()
        {
            // The scope is created before the try and disposed in finally, the same pattern every
            // busy method here follows, so it is disposed even when the body throws.
            WaitCursorScope ss = new WaitCursorScope();

            try
            {
                global::A.BF.ano.UpdateUI();
                dw.GoTo(el);
                global::A.BF.ano.UpdateUI();

                ff = true;
                fg = true;
                fg = false;
                ff = false;
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6094), ex.Message, "");

            }
            finally
            {
                if (ss != null)
                {
                    ((IDisposable)ss).Dispose();
                }
            }
        }

        private void NoAction1()
        {
        }

        /// <summary>
        /// Turns on all of le's controls and hides its find/replace strip, load button, word-wrap
        /// button and word-wrap separator.
        /// </summary>
        private void ConfigureNotesEditor()
        {
            le.AllControlsEnabled = true;
            le.FindReplaceToolStripVisible = false;
            le.GroupWordWrapSeparator = false;
            le.LoadVisible = false;
            le.WordWrapVisible = false;
        }

        private void NoAction2()
        {
        }

        private void RefreshSelectedTrack()
        {

            try
            {
                if (de)
                {
                    de = false;
                    return;
                }
                dg = true;
                E(true, true, true);

                G(true);
                I(false);
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6159), ex.ToString(), "");
            }
            finally
            {
                dg = false;
            }
        }

        /// <summary>
        /// Runs the same G/I pair as RefreshSelectedTrack, without the de check, the dg flag or the
        /// catch.
        /// </summary>
        private void RefreshTrackViews()
        {
            G(true);
            I(false);
        }

        private void RefreshControls()
        {
            E(true, false, true);
        }

        /// <summary>
        /// Returns the first selected track, in project order, whose kind matches video and whose
        /// first event starts at or before tc and whose last event ends at or after tc. Returns
        /// null when none matches or on an exception. Only the outer bounds are checked, so a tc in
        /// a gap still matches: events at 0–10 s and 20–30 s with tc at 15 s return that track.
        /// </summary>
        public Track A(Timecode tc, bool video)
        {
            // selected track whose events span the timecode
            Track ret = null;


            try
            {
                foreach (Track track in global::A.BF.ano.Project.Tracks)
                {
                    if (track.IsVideo() == video)
                    {
                        // Tracks with no events are skipped before Events[0] is read.
                        if (track.Selected && track.Events.Count > 0)
                        {
                            if (track.Events[0].Start <= tc)
                            {
                                if (track.Events[track.Events.Count - 1].End >= tc)
                                {
                                    ret = track;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6208), ex.Message, "");
            }

            return ret;
        }


        /// <summary>
        /// Selects the grid row for the event under tc, but only when the dx option keyed here is
        /// on. The grid is focused at the end whether or not the option is on, though not after the
        /// early return for a missing or empty track.
        /// </summary>
        private void SelectEventAt(Timecode tc, ref bool found)
        {
            if (dx[global::A.IH.A(6321)].Default)
            {
                // qx.SelectedItem is cast and dereferenced directly; when its track is null,
                // SavedPositionList.LastTrack is used instead.
                Track track = ((TrackItem)qx.SelectedItem).track;

                if (track == (Track)null)
                {
                    track = global::A.SavedPositionList.LastTrack;
                }


                if (track == (Track)null || track.Events.Count < 1)
                {
                    return;
                }


                // The first event with Start ≤ tc ≤ End wins. When one event ends exactly at tc
                // and the next starts there, the earlier one in list order is chosen.
                TrackEventItemList events = new TrackEventItemList(track);
                int index = -1;

                foreach (TrackEventItem evnt in events)
                {
                    if (evnt.Evnt.Start <= tc)
                    {
                        if (evnt.Evnt.End >= tc)
                        {
                            index = evnt.Evnt.Index;
                            break;
                        }
                    }
                }


                // index stays -1 when tc lies outside every event, and then no row is touched.
                if (index >= 0)
                {
                    foreach (DataGridViewRow dgvr in qw.Rows)
                    {
                        // The track cell is 1-based, so a row showing 3 matches track.Index 2.
                        if ((int)dgvr.Cells[global::A.IH.A(5965)].Value - 1 == track.Index)
                        {
                            // The event cell is parsed as text with AllowDecimalPoint, so "4" and
                            // "4.0" both match index 4. A non-zero fraction such as "4.5" throws
                            // OverflowException.
                            if (int.Parse(dgvr.Cells[global::A.IH.A(5976)].Value.ToString(), System.Globalization.NumberStyles.AllowDecimalPoint).Equals(index))
                            {
                                // ff is raised only around the SelectedTrackIndex update and the
                                // row selection, then lowered before the loop breaks.
                                ff = true;
                                ef.SelectedTrackIndex = track.Index;
                                NB();
                                dgvr.Selected = true;
                                qw.CurrentCell = dgvr.Cells[0];
                                ff = false;
                                break;
                            }
                        }
                    }
                }
            }

            bool dummy = qw.Focus();
        }


        /// <summary>
        /// Re-enables the control, sets dc and calls the CG handler with a null sender and null
        /// arguments.
        /// </summary>
        private void EnableAndReload()
        {
            Enabled = true;
            dc = true;

            CG(null, null);
        }

        /// <summary>
        /// Failures from disposing gt go to BF.A, and the control is disabled afterwards either
        /// way.
        /// </summary>
        private void DisposeAndDisable()
        {
            try
            {
                gt.Dispose();
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6376), ex.ToString(), "");
            }
            Enabled = false;
        }

        private void OnOptionItemChecked(string n, ItemCheckEventArgs e)
        {
            // Option changes are applied only while ef is in state ProjectOpen; in any other state
            // they are ignored.
            if (ef.ProjectState != global::A.VegasEventMonitor.EventState.ProjectOpen)
            {
                return;
            }

            // Both centering options are copied together whenever either one changes, so
            // SavedPositionList receives the pair as dx holds it.
            if (n == global::A.IH.A(6423) || n == global::A.IH.A(6452))
            {
                global::A.SavedPositionList.CenterInEvent = dx[global::A.IH.A(6452)].Default;
                global::A.SavedPositionList.CenterInWindow = dx[global::A.IH.A(6423)].Default;
            }
            else if (n == global::A.IH.A(6487))
            {
                // e.NewValue is the state this check event is applying, so the notes editor
                // follows the new state; notes are reloaded only when it turns on.
                EnableNotesEditor(e.NewValue == System.Windows.Forms.CheckState.Checked);

                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    LoadNotes();
                }
            }
            else if (n == global::A.IH.A(6512))
            {
                // This option is copied into BF.F before E runs, so E sees the new value.
                global::A.BF.F = dx[global::A.IH.A(6512)].Default;
                E(true, false, true);
            }
            else if (n == global::A.IH.A(6537))
            {
                // dp only takes the new value; no refresh runs for this option.
                dp = dx[global::A.IH.A(6537)].Default;
            }
            else
            {
                // Any other option name just triggers E.
                E(true, false, true);
            }
        }

        /// <summary>
        /// dm is true for the duration of PD and is cleared in finally even if PD throws.
        /// </summary>
        private void UpdateGrid()
        {
            // update grid
            try
            {
                dm = true;
                PD();
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6572), ex.ToString(), "");
            }
            finally
            {
                dm = false;
            }
        }

        private void UpdateControls()
        {
            // update other controls
            try
            {
                df = true;
                E(true, false, true);
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6617), ex.ToString(), "");
            }
            finally
            {
                df = false;
            }
        }

        /// <summary>
        /// Clears ry, then, with df set, runs E and shows the event returned by awz(awo()) with its
        /// active take. Nothing is shown when that event is null.
        /// </summary>
        private void UpdatePreview()
        {
            TrackEvent evnt;
            WaitCursorScope busy = new WaitCursorScope();

            try
            {
                ry.Text = "";
                df = true;
                E(true, true, true);
                evnt = awz(awo());

                if (evnt != (TrackEvent)null)
                {
                    A(evnt, evnt.ActiveTake);
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6666), ex.ToString(), "");
            }
            finally
            {
                df = false;
                if (busy != null)
                {
                    ((IDisposable)busy).Dispose();
                }
            }
        }

        /// <summary>
        /// Works like UpdatePreview but uses dh instead of df, leaves ry as it is, and runs eg.B,
        /// ej.A and ej.D between E and the preview.
        /// </summary>
        private void UpdatePreviewAndTags()
        {
            TrackEvent evnt;

            WaitCursorScope busy = new WaitCursorScope();
            try
            {
                dh = true;
                E(true, true, true);
                eg.B();
                ej.A();
                ej.D();
                evnt = awz(awo());
                if (evnt != (TrackEvent)null)
                {
                    A(evnt, evnt.ActiveTake);
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6717), ex.ToString(), "");
            }
            finally
            {
                dh = false;
                if (busy != null)
                {
                    ((IDisposable)busy).Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the eg/ej steps of UpdatePreviewAndTags and then the preview, without E, flags, a
        /// wait cursor or a catch.
        /// </summary>
        private void RefreshTags()
        {
            eg.B();
            ej.A();
            ej.D();
            ShowEventPreview();
        }

        private void ShowEventPreview()
        {
            TrackEvent evnt = awz(awo());

            if (evnt != (TrackEvent)null)
            {
                A(evnt, evnt.ActiveTake);
            }
        }

        /// <summary>
        /// E is called first with qx's selected index and then with the three flags; df covers both
        /// calls.
        /// </summary>
        private void SelectTrackFilter()
        {
            WaitCursorScope busy = new WaitCursorScope();

            try
            {
                df = true;
                E(qx.SelectedIndex);
                E(true, true, true);
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6768), ex.ToString(), "");
            }
            finally
            {
                df = false;
                if (busy != null)
                {
                    ((IDisposable)busy).Dispose();
                }
            }
        }

        /// <summary>
        /// A fills wd by reference and C consumes it, so the two calls must stay in this order.
        /// InitializeSettings uses the same pair with different flags.
        /// </summary>
        private void ReloadTracks()
        {
            int wd;

            TrackEvent evnt;

            WaitCursorScope busy = new WaitCursorScope();
            try
            {
                global::A.SavedPositionList.Lock = true;
                wd = 0;
                A(true, false, ref wd);
                C(wd, false);
                FC();
                eg.B();
                ej.A();
                ej.D();
                evnt = awz(awo());
                if (evnt != (TrackEvent)null)
                {
                    A(evnt, evnt.ActiveTake);
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6819), ex.ToString(), "");
            }
            finally
            {
                // SavedPositionList's flag is reset and JD runs in finally, so a failure while reloading does not
                // leave the flag set.
                global::A.SavedPositionList.Lock = false;
                JD();
                if (busy != null)
                {
                    ((IDisposable)busy).Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the whole startup chain in a fixed order. loadSettings runs before dx is read, and
        /// dx.Update comes before the option values are copied into SavedPositionList and BF.F. An
        /// exception at any step skips the rest, including enabling ok, ou and lg.
        /// </summary>
        private void FullReload()
        {
            try
            {
                FD();
                ED();
                DD();
                loadSettings();
                HD();
                MD();
                QD();
                D(false);
                K(false);
                PC();
                QC();
                A(false, -1);

                ok.Enabled = true;
                ou.Enabled = true;
                lg.Enabled = true;
                dx.Update();
                global::A.SavedPositionList.CenterInEvent = dx[global::A.IH.A(6452)].Default;
                global::A.SavedPositionList.CenterInWindow = dx[global::A.IH.A(6423)].Default;
                global::A.BF.F = dx[global::A.IH.A(6512)].Default;
                countUpdateBoardTriggered();

                // BeatDetect.Initialize receives the running assembly's directory as its third
                // argument; its result is not used.
                bool dummy = BeatDetect.Initialize(global::A.IH.A(6870), global::A.IH.A(6909), System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(6942), ex.Message, "");
            }
        }

        /// <summary>
        /// While the status scope on kc is open, passes a message to BF.A with a null exception,
        /// clears BF.anu and calls MB, which may start the delayed version check.
        /// </summary>
        private void UpdateUserInterface()
        {
            try
            {
                using (new StatusTextScope(kc, global::A.IH.A(7005)))
                {
                    WaitCursorScope z = new WaitCursorScope();
                    try
                    {
                        string s = global::A.IH.A(7040);

                        global::A.BF.A((Exception)null, "", s, "");

                        global::A.BF.anu = false;
                        MB();
                    }
                    finally
                    {
                        if (z != null)
                        {
                            ((IDisposable)z).Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(7065), global::A.IH.A(7102), "");
            }
        }

        /// <summary>
        /// Rebuilds qm's filter list: ten fixed kinds, then seven more when qx selects all video
        /// tracks or a video track, then two final kinds. The previous index is restored if it is
        /// still in range, otherwise 0 is used. With a video track there are 19 items; switching to
        /// an audio track leaves 12, so a previous index of 15 falls back to 0.
        /// </summary>
        public void CB()
        {
            // combobox  - trackselector

            try
            {
                int si = qm.SelectedIndex;

                qm.Items.Clear();




                int all = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.B));
                int lt = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.C));
                int fe = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.D));
                int nf = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.E));
                int aud = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.R));
                int vid = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.S));
                int busses = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.F));
                int fprj = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.N));
                int other1 = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.M));
                int other2 = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.O));

                TrackItem sel_track = (TrackItem)qx.SelectedItem;
                if (sel_track != null)
                {
                    if (sel_track.AllVideoTracks || (sel_track.track != null && sel_track.track.IsVideo()))
                    {
                        int hnf = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.G));
                        int nfe = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.H));
                        int nfs = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.I));

                        int nsp = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.J));
                        int nnf = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.K));
                        int ds = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.L));
                        int vidBusses = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.P));
                    }
                }
                // Restoring works by position, not by kind: these last two kinds sit at 17 and 18
                // with the video block and at 10 and 11 without it.
                int audBusses = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.Q));
                int selBusses = qm.Items.Add(new EventFilterItem(global::A.EventFilterItem.EventFilterKind.T));
                qm.DisplayMember = global::A.IH.A(1);
                // Both sides of | are evaluated; -1 means nothing was selected before the clear.
                // Any exception in this method is swallowed by the empty catch.
                qm.SelectedIndex = (si == -1) | (si >= qm.Items.Count) ? 0 : si;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the notes editor to ew only when the notes option is on, keeping one earlier copy
        /// at a backup path built from ew's directory and file name. An empty ew is passed to BF.A
        /// and nothing is written.
        /// </summary>
        private void SaveNotes()
        {
            if (dx[global::A.IH.A(6487)].Default)
            {
                if (string.IsNullOrEmpty(ew))
                {
                    global::A.BF.A((Exception)null, global::A.IH.A(7183), global::A.IH.A(7224), "");
                    return;
                }

                string path = System.IO.Path.GetDirectoryName(ew) + global::A.IH.A(738) + System.IO.Path.GetFileNameWithoutExtension(ew) + global::A.IH.A(7269);

                try
                {
                    // When a backup and the notes file both exist, the old backup is deleted and
                    // the current notes file is moved into its place, so one previous version is
                    // kept; with the notes file missing, the backup stays as it is. If the delete
                    // fails, Move throws on the existing target and the catch reports it.
                    if (System.IO.File.Exists(path))
                    {
                        if (System.IO.File.Exists(ew))
                        {
                            try
                            {
                                System.IO.File.Delete(path);
                            }
                            catch
                            {
                            }
                            System.IO.File.Move(ew, path);
                        }
                    }
                    else
                    {
                        // With no backup yet, the editor content itself is written to the backup
                        // path, so after the first save both files hold the same text.
                        bool dummy = le.SaveFile(path);
                    }

                    // path is switched to ew before the main save so the error message names the
                    // file the failing step was writing: the backup path for the backup step, ew
                    // for the final save.
                    path = ew;
                    bool dummy2 = le.SaveFile(ew);
                }
                catch (Exception ex)
                {
                    // The message box text is the exception message and its caption is whatever
                    // BF.A returns; the dialog result is unused.
                    DialogResult result = System.Windows.Forms.MessageBox.Show(ex.Message, global::A.BF.A(ex, global::A.IH.A(7286), global::A.IH.A(7297) + path, ""), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads ew into the editor when it exists, otherwise the backup path built the same way as
        /// in SaveNotes; with neither file present the editor keeps its content. The empty-ew check
        /// runs before the option check, so an empty ew is passed to BF.A even when notes are off.
        /// </summary>
        private void LoadNotes()
        {
            try
            {
                if (string.IsNullOrEmpty(ew))
                {
                    global::A.BF.A((Exception)null, global::A.IH.A(7360), global::A.IH.A(7224), "");
                    return;
                }

                if (dx[global::A.IH.A(6487)].Default)
                {
                    if (System.IO.File.Exists(ew))
                    {
                        bool dummy = le.LoadFile(ew);
                    }
                    else
                    {
                        string path = System.IO.Path.GetDirectoryName(ew) + global::A.IH.A(738) + System.IO.Path.GetFileNameWithoutExtension(ew) + global::A.IH.A(7269);

                        if (System.IO.File.Exists(path))
                        {
                            bool dummy = le.LoadFile(path);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(7286), ex.Message, "");
            }
        }

        /// <summary>
        /// Enabling points le at ew; disabling clears the text and leaves FullFilePath unchanged.
        /// </summary>
        private void EnableNotesEditor(bool enabled)
        {
            bool enable = enabled;
            if (enable)
            {
                System.Windows.Forms.Control a = (System.Windows.Forms.Control)le;
                a.Enabled = true;
                le.FullFilePath = ew;
                return;
            }

            le.ResetText();
            System.Windows.Forms.Control b = (System.Windows.Forms.Control)le;
            b.Enabled = false;
        }

        /// <summary>
        /// Disposes gt and passes any failure to BF.A, leaving the control's enabled state
        /// unchanged.
        /// </summary>
        private void DisposeResources()
        {

            try
            {
                gt.Dispose();
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(7401), ex.ToString(), "");
            }
        }

        private void NoAction3()
        {
        }

        /// <summary>
        /// Returns at once when gn or dn is set. Otherwise it disposes gt, runs D on A's result for
        /// gn_file, saves the notes and runs GD. It then runs two optional steps controlled by dx
        /// options and ends with GC.
        /// </summary>
        private void LoadMediaTagFile(string gn_file)
        {
            try
            {
                if (gn || dn)
                {
                    return;
                }

                string msg;

                WaitCursorScope PTA = new WaitCursorScope();
                try
                {
                    gt.Dispose();

                    D(A(gn_file, false));

                    SaveNotes();
                    GD();

                    if (dx[global::A.IH.A(7440)].Default)
                    {
                        if (!string.IsNullOrEmpty(gr))
                        {
                            // gq picks BF.B over BF.A for gr; a null or empty gr skips both.
                            if (gq)
                            {
                                global::A.BF.B(gr, false);
                            }
                            else
                            {
                                global::A.BF.A(gr, false);
                            }
                        }
                    }

                    if (dx[global::A.IH.A(7461)].Default)
                    {
                        // The file name is built from the project's directory and base name plus a
                        // fixed suffix, and is passed to awx with true.
                        msg = System.IO.Path.GetDirectoryName(global::A.BF.ano.Project.FilePath) + global::A.IH.A(738) + System.IO.Path.GetFileNameWithoutExtension(global::A.BF.ano.Project.FilePath) + global::A.IH.A(7492);
                        awx(msg, true);
                    }
                    eh.Text = global::A.IH.A(7527);

                    GC();
                }
                finally
                {
                    if (PTA != null)
                    {
                        ((IDisposable)PTA).Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(7554), ex.ToString(), "");
            }
        }

        /// <summary>
        /// Sets up a newly opened project: derives its paths, loads notes and refreshes state. It
        /// then either imports media tags from the ey file or, once the project is marked, gathers
        /// tags from the media. BF.anv is true for the whole run and is cleared in finally, also on
        /// the early return for dn.
        /// </summary>
        private void InitializeProject()
        {
            bool imported;
            object data;
            TimelineTools.MediaTagsImported marker;
            WaitCursorScope busy = new WaitCursorScope();

            try
            {
                // The shutdown flag is cleared before the dn check, so it is reset even when setup
                // is skipped.
                ef.ShutdownStateActive = false;
                if (dn)
                {
                    return;
                }

                global::A.BF.anv = true;
                eo = A((string)null, true);
                ez = string.Concat(System.IO.Path.GetDirectoryName(eo), global::A.IH.A(7595));
                try
                {
                    // Failures of C on eo are ignored so that path setup continues.
                    C(eo);
                }
                catch
                {
                }
                // A is called again here with the same arguments used to set eo.
                eu = string.Concat(System.IO.Path.GetDirectoryName(A((string)null, true)), global::A.IH.A(738));
                ev = ef.ProjectFilePath;
                ev = System.IO.Path.ChangeExtension(ev, global::A.IH.A(7604));
                ex = System.IO.Path.GetDirectoryName(ev);
                ew = ef.ProjectFilePath;
                ew = System.IO.Path.ChangeExtension(ew, global::A.IH.A(7613));
                ey = ef.ProjectFilePath;
                // ey is derived from ew, not from the fresh ef.ProjectFilePath value, so it follows
                // whatever ew's extension change produced. Any change to ew's derivation moves ey
                // with it.
                ey = System.IO.Path.ChangeExtension(ew, global::A.IH.A(7622));
                // Every path above is set before LoadNotes, which reads ew.
                le.FullFilePath = ew;
                LoadNotes();
                JD();
                LB();
                HC();
                UpdateDependentCheckBox();
                E(false, false, false);

                imported = false;
                data = null;
                try
                {
                    // A missing or unreadable project entry under BF.C leaves data null, which
                    // counts as not imported.
                    data = global::A.BF.ano.Project.CustomData.GetObject(global::A.BF.C);
                }
                catch
                {
                }
                imported = data != null;
                global::A.MediaTagList.ail = false;

                if (!imported)
                {
                    // This first call passes true as its last argument; a false result marks the
                    // tags as imported, so the undoable load below is skipped.
                    if (!loadMediaTags(ey, false, true))
                    {
                        imported = true;
                    }
                }

                // The marker is written after the decision and before the load, whatever the
                // outcome. On the next open the project therefore counts as imported, and tags are
                // gathered from the media instead.
                marker = new TimelineTools.MediaTagsImported();
                marker.Imported = true;
                try
                {
                    global::A.BF.ano.Project.CustomData.SetObject(global::A.BF.C, marker);
                }
                catch
                {
                }

                if (!imported)
                {
                    // The load runs inside an UndoBlock. ail is false during the load and is set
                    // true after ej has been refreshed and BF.anr taken from ej.ain.
                    using (new UndoBlock(global::A.IH.A(7631)))
                    {
                        global::A.MediaTagList.ail = false;
                        bool loaded = loadMediaTags(ey, false, false);
                        ej.D();
                        ej.C();
                        global::A.BF.anr = ej.ain;
                        global::A.MediaTagList.ail = true;
                    }
                }
                else
                {
                    // collect the tags stored with the project's media
                    global::A.BF.anr.Clear();
                    foreach (Track track in global::A.BF.ano.Project.Tracks)
                    {
                        foreach (TrackEvent evnt in track.Events)
                        {
                            foreach (Take tk in evnt.Takes)
                            {
                                try
                                {
                                    Media media = tk.Media;
                                    if (media != (Media)null)
                                    {
                                        TimelineTools.StoredMediaTags stored = media.CustomData.GetObject(global::A.BF.anm) as TimelineTools.StoredMediaTags;
                                        if (stored != null)
                                        {
                                            foreach (string tag in stored.Tags)
                                            {
                                                // Key and value are the same tag, and the
                                                // ContainsValue check keeps each tag once across all
                                                // media: a tag stored on five clips is added one
                                                // time.
                                                if (!global::A.BF.anr.ContainsValue(tag))
                                                {
                                                    global::A.BF.anr.Add(tag, tag);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception err)
                                {
                                    // A failure on one take is passed to BF.A, and the loops
                                    // continue with the next take.
                                    global::A.BF.A(err, global::A.IH.A(7692), err.ToString(), "");
                                }
                            }
                        }
                    }
                    global::A.MediaTagList.ail = true;
                }

                global::A.BF.anw = true;
                E(false, false, true);
                eh.Text = global::A.IH.A(7781);
                ry.Text = "";
            }
            catch (Exception err)
            {
                // On failure, eh shows the error message between two fixed texts, and the full
                // exception goes to BF.A.
                eh.Text = string.Concat(global::A.IH.A(7810), err.Message, global::A.IH.A(7825));
                global::A.BF.A(err, global::A.IH.A(7850), err.ToString(), "");
            }
            finally
            {
                global::A.BF.anv = false;
                if (busy != null)
                {
                    ((IDisposable)busy).Dispose();
                }
            }
        }

        /// <summary>
        /// pa is usable only while pn is checked. Unchecking pn also unchecks pa, while checking pn
        /// leaves pa's state as it was.
        /// </summary>
        private void UpdateDependentCheckBox()
        {
            pa.Enabled = pn.Checked;
            pa.Checked = pn.Checked ? pa.Checked : false;
        }

        /// <summary>
        /// Returns early when dn is set. Otherwise it sets the app data path from
        /// TG.deleteAppDataPath into ef and BF.aoa, derives BF.aob from it, runs A and C with the
        /// value handed between them, and sets up the notes editor and dp from dx.
        /// </summary>
        private void InitializeSettings()
        {
            int value;
            WaitCursorScope busy = new WaitCursorScope();

            try
            {
                if (dn)
                {
                    return;
                }

                value = 0;
                gs = TG.deleteAppDataPath();
                ef.AppLocalPath = gs;
                global::A.BF.aoa = gs;
                global::A.BF.aob = global::A.BF.aoa + global::A.IH.A(7893);
                A(true, true, ref value);
                C(value, true);
                EnableNotesEditor(dx[global::A.IH.A(6487)].Default);
                eh.Text = global::A.IH.A(7944);
                dp = dx[global::A.IH.A(6537)].Default;
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(7975), ex.ToString(), "");
            }
            finally
            {
                if (busy != null)
                {
                    ((IDisposable)busy).Dispose();
                }
            }
        }

        /// <summary>
        /// The finally block sets eh's text even on the early return for dn.
        /// </summary>
        private void CloseTool(string reason)
        {
            try
            {
                if (dn)
                {
                    return;
                }

                ki.Enabled = false;
                gt.Dispose();
                // ek is closed only when it is set.
                if (ek != null)
                {
                    ek.Close();
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(8020), ex.ToString(), "");
            }
            finally
            {
                eh.Text = global::A.IH.A(8065);
            }
        }

        /// <summary>
        /// A runs here with false as its first argument, the counterpart of the call in
        /// InitializeSettings. Whatever happens, the finally block passes a message to BF.A and
        /// sets ef.ShutdownStateActive.
        /// </summary>
        private void PrepareShutdown()
        {
            try
            {
                if (!dn)
                {
                    int value = 0;
                    A(false, true, ref value);
                    EnableNotesEditor(false);
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(8104), ex.ToString(), "");
            }
            finally
            {
                string s = global::A.IH.A(8147);
                global::A.BF.A((Exception)null, "", s, "");
                ef.ShutdownStateActive = true;
            }
        }

        /// <summary>
        /// Reads the project's video width, height and pixel aspect ratio and sets es = er * ep /
        /// eq. For example, 720 × 480 with pixel aspect 0.9091 gives about 1.364, and 1920 × 1080
        /// with 1.0 gives about 1.778.
        /// </summary>
        public void LB()
        {
            ep = global::A.BF.ano.Project.Video.Width;
            eq = global::A.BF.ano.Project.Video.Height;
            er = global::A.BF.ano.Project.Video.PixelAspectRatio;
            es = er * ep / eq;
        }

        /// <summary>
        /// When the dx option is on, creates a WinForms timer that fires after 500 * 10 = 5000 ms.
        /// Each call to MB with the option on makes a new timer.
        /// </summary>
        public void MB()
        {
            if (dx[global::A.IH.A(8188)].Default)
            {
                da = new System.Windows.Forms.Timer();
                da.Interval = (500 * 10);
                da.Tick += UpdateCheckTimer_Tick;
                da.Enabled = true;
            }
        }

        /// <summary>
        /// The tick disables the timer first, so the check runs once per timer. It passes false, so
        /// no message appears when the version is current.
        /// </summary>
        private void UpdateCheckTimer_Tick(object sender, System.EventArgs e)
        {
            da.Enabled = false;
            C(false);
        }

        /// <summary>
        /// Reads the web page for wo, strips two fixed strings, finds a prefix followed by the
        /// version pattern, then extracts the version from that match and compares it with
        /// ProductVersion. A newer online version prompts to open wo; otherwise a confirmation
        /// appears only when dt is true. An empty page returns silently.
        /// </summary>
        public void C(bool dt)
        {
            try
            {
                Regex reg = null;
                string page = "";
                string pattern = global::A.IH.A(8225);

                using (new StatusTextScope(global::A.BF.ans, global::A.IH.A(8264)))
                {
                    try
                    {
                        // ks is disabled for the duration of the check and re-enabled in finally,
                        // including after the early return for an empty page.
                        ks.Enabled = false;

                        WebPageReader getPage = new WebPageReader(wo);
                        page = getPage.A(kc);

                        if (page.Length == 0)
                        {
                            return;
                        }

                        page = page.Replace(global::A.IH.A(8327), "");
                        page = page.Replace(global::A.IH.A(8330), "");

                        reg = new Regex(global::A.IH.A(8333) + pattern, RegexOptions.IgnoreCase);

                        Match m = reg.Match(page);


                        if (m.Success)
                        {
                            float n = 0;
                            float onlinev2 = 0;
                            char[] myCharVal = new char[1];
                            myCharVal[0] = '.';
                            System.Version myVersion = new System.Version(ProductVersion);

                            string substr = m.ToString();
                            string compareString;

                            // The first regex finds the labelled match, and this second one, using
                            // the pattern alone, pulls the version text out of it.
                            reg = new Regex(pattern, RegexOptions.IgnoreCase);
                            {
                                m = reg.Match(substr);
                                if (m.Success)
                                {
                                    compareString = m.ToString();
                                    string v0 = myVersion.ToString();

                                    v0 = v0.Substring(0, v0.Length - 2);

                                    string[] parts = compareString.Split(myCharVal, StringSplitOptions.RemoveEmptyEntries);
                                    // Each version becomes major × 100 + minor × 10 + build ×
                                    // 0.001. Online "2.3.45" gives 200 + 30 + 0.045 = 230.045, and
                                    // a local 2.3.40 gives 230.040, so the online one counts as
                                    // newer. The local revision is not part of the value.
                                    onlinev2 = float.Parse(parts[0]) * 100f + float.Parse(parts[1]) * 10f + float.Parse(parts[2]) * 0.001f;

                                    n = myVersion.Major * 100f + myVersion.Minor * 10f + myVersion.Build * 0.001f;
                                    string lhz;

                                    lhz = "";


                                    if (onlinev2 > n)
                                    {
                                        DialogResult l = System.Windows.Forms.MessageBox.Show(this, string.Concat(new string[] { global::A.IH.A(8372), v0, lhz, global::A.IH.A(8407), compareString, global::A.IH.A(8456) }), global::A.IH.A(8712), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                                        if (l == DialogResult.Yes)
                                        {
                                            // Answering Yes opens wo through Process.Start.
                                            System.Diagnostics.Process proc = System.Diagnostics.Process.Start(wo);
                                        }
                                    }
                                    else
                                    {
                                        if (dt)
                                        {
                                            DialogResult l = System.Windows.Forms.MessageBox.Show(this, string.Concat(new string[] { global::A.IH.A(8372), v0, lhz, global::A.IH.A(8407), compareString, global::A.IH.A(8805) }), global::A.IH.A(8900), MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        ks.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                global::A.BF.A(ex, global::A.IH.A(8963), ex.Message, "");
            }
        }
    }

}
