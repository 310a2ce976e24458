/*
 * Handles the lifecycle, event grid, search modes and export actions of a UserControl that works
 * on the open project through BF.ano. Shutdown saves state only for projects that have a file
 * path, and startup resolves the app data path before calling FullReload and ef.Start. Grid rows
 * identify timeline events through a cell holding a 1-based track number (keyed IH.A(5965)) and a
 * cell holding an event index (IH.A(5976)); the select, deselect, sum and go-to actions resolve
 * events through these cells. Programmatic grid changes set guard flags such as dj, dk, dl and ff,
 * and P returns early while any of them is set. P restarts the timer dt on each call, so FC runs
 * once after gw milliseconds without further calls.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;

namespace A
{
	public sealed partial class Q : UserControl
	{

		/// <summary>
		/// With Default set for the option, the per-project file next to the project is preferred,
		/// and useDefault falls back to a shared file in the same folder when the per-project file does
		/// not exist. Otherwise the shared file in ef.LocalPath is always used.
		/// </summary>
		private string A(string folder, bool useDefault = false)
		{
			string path = "";
			// Both branches build base folder + IH.A(738) + project file name without extension +
			// IH.A(9061); for a project file "Show.veg" the middle part is "Show". The fallback
			// path is not checked for existence.
			if (dx[IH.A(9026)].Default)
			{
				// A null or empty folder argument means the project's own folder is the base.
				if (string.IsNullOrEmpty(folder))
				{
					path = string.Concat(ef.ProjectFolder, IH.A(738), Path.GetFileNameWithoutExtension(ef.ProjectFilePath), IH.A(9061));
					if (!File.Exists(path) && useDefault)
					{
						path = string.Concat(ef.ProjectFolder, IH.A(9078));
					}
				}
				else
				{
					path = string.Concat(folder, IH.A(738), Path.GetFileNameWithoutExtension(ef.ProjectFilePath), IH.A(9061));
					if (!File.Exists(path) && useDefault)
					{
						path = string.Concat(folder, IH.A(9078));
					}
				}
			}
			else
			{
				path = string.Concat(ef.LocalPath, IH.A(9078));
			}
			return path;
		}

		/// <summary>
		/// The BeatDetect.Free call sits in its own try so that a failure there does not stop the
		/// rest of the shutdown.
		/// </summary>
		public void A(CancelEventArgs e, bool closing)
		{
			try
			{
				BeatDetect.Free();
			}
			catch
			{
			}
			gt.Dispose();
			ki.Enabled = false;
			gt.Dispose();
			try
			{
				// A project with no file path is marked shut down and left without saving notes or
				// settings. If reading the path throws, the method returns without setting dn or
				// ShutdownStateActive.
				if (string.IsNullOrEmpty(BF.ano.Project.FilePath))
				{
					dn = true;
					ef.ShutdownStateActive = true;
					return;
				}
			}
			catch
			{
				return;
			}
			// These saves run only for a project that has a file path; the awx path uses the
			// project's folder and name without extension.
			this.D(eo);
			this.SaveNotes();
			GD();
			if (dx[IH.A(7461)].Default)
			{
				string path = Path.GetDirectoryName(BF.ano.Project.FilePath) + IH.A(738) + Path.GetFileNameWithoutExtension(BF.ano.Project.FilePath) + IH.A(7492);
				awx(path, true);
			}
			// ek is set to null after Close, so a second shutdown does not close it again.
			if (ek != null)
			{
				ek.Close();
				ek = null;
			}
			// The shutdown flags are set only after all saving is done, matching the early-return
			// path for projects without a file path.
			dn = true;
			BF.anu = false;
			ef.ShutdownStateActive = true;
			this.EnableNotesEditor(false);
			qw.DataSource = null;
		}

		public void A(EventArgs e)
		{
			dn = false;
			// The path is stored in ef.AppLocalPath, BF.aoa and gs, and BF.aob is derived from it,
			// before FullReload runs, so the reload sees the new paths.
			gs = TG.deleteAppDataPath();
			ef.AppLocalPath = gs;
			BF.aoa = gs;
			BF.aob = BF.aoa + IH.A(7893);
			this.FullReload();
			ef.Start();
		}

		private void B(object sender, EventArgs e)
		{
		}

		public void D(bool shortText = false)
		{
			try
			{
				// IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, giving 64 or 32.
				int bits = IntPtr.Size * 8;
				Version version = new Version(this.ProductVersion);
				string text = IH.A(9121) + version.ToString();
				la.Text = text.Substring(0, text.Length - 2);
				if (!shortText)
				{
					la.Text = la.Text + IH.A(9138) + bits.ToString() + IH.A(9145);
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(9164), ex.ToString(), "");
			}
		}

		private void C(object sender, EventArgs e)
		{
			// Does nothing while di or wr is set.
			if (di || wr)
			{
				return;
			}
			Timecode cursor;
			using (new StatusTextScope(BF.ans, IH.A(9235)))
			{
				using (new WaitCursorScope())
				{
					// dj stays set while the list is rebuilt so that selection-change handlers
					// ignore the intermediate changes; it is cleared before enforceSelectedTriggered runs
					// with ff set instead.
					dj = true;
					// The transport cursor is captured before the rebuild, so dw.GoTo can restore
					// it afterwards unless ws is set.
					cursor = BF.ano.Transport.CursorPosition;
					if (((TrackItem)qx.SelectedItem).track != null)
					{
						ef.SelectedTrackIndex = ((TrackItem)qx.SelectedItem).track.Index;
					}
					else
					{
						eg.Clear();
					}
					// Selection is cleared under dk before the rebuild, so the rebuilt list starts
					// with no selected rows.
					this.NB();
					eg.Clear();
					this.E(false, false, true);
					CB();
					FC();
					if (!ws)
					{
						dw.GoTo(cursor);
					}
					dj = false;
					ff = true;
					this.enforceSelectedTriggered();
					ff = false;
				}
			}
		}

		public void NB()
		{
			// dk is set only for the duration of ClearSelection, so any P call made during the
			// clear returns early.
			dk = true;
			qw.ClearSelection();
			dk = false;
		}

		private void D(object sender, EventArgs e)
		{
			using (new StatusTextScope(BF.ans, IH.A(9235)))
			{
				using (new WaitCursorScope())
				{
					OB();
				}
			}
		}

		public void OB()
		{
			try
			{
				// The steps run in this fixed order; an exception in any one skips the rest,
				// including the final list rebuild, and is reported through BF.A.
				this.AD();
				KD();
				this.LD();
				this.D(-1, false);
				this.ND();
				OD();
				FC();
				this.E(true, false, true);
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(9300), ex.Message, "");
			}
		}

		public void E(bool refresh = true, bool keepSelection = false, bool scroll = true)
		{
			// The list is rebuilt only when the view states ProjectState and MonitorState are
			// ProjectOpen and MonitorActive; otherwise this call does nothing.
			if (ef.ProjectState == VegasEventMonitor.EventState.ProjectOpen && ef.MonitorState == VegasEventMonitor.EventState.MonitorActive)
			{
				N(refresh, keepSelection, scroll);
			}
		}

		private void E(object sender, EventArgs e)
		{
			using (new StatusTextScope(BF.ans, IH.A(9375)))
			{
				using (new WaitCursorScope())
				{
					// Mode A rebuilds the list even when the search text is blank.
					du = global::A.NameSearchMode.A;
					this.E(true, false, true);
					qw.Focus();
				}
			}
		}

		private void F(object sender, EventArgs e)
		{
			using (new StatusTextScope(BF.ans, IH.A(9448)))
			{
				using (new WaitCursorScope())
				{
					du = global::A.NameSearchMode.B;
					// Modes B and C are stored even when the text is blank, so a later Return in
					// the search box uses them; BF.anx is set only around this rebuild.
					if (qt.Text.Trim().Length > 0)
					{
						BF.anx = true;
						this.E(true, false, true);
						BF.anx = false;
					}
					qw.Focus();
				}
			}
		}

		private void G(object sender, EventArgs e)
		{
			using (new StatusTextScope(BF.ans, IH.A(9448)))
			{
				using (new WaitCursorScope())
				{
					du = global::A.NameSearchMode.C;
					if (qt.Text.Trim().Length > 0)
					{
						BF.anx = true;
						this.E(true, false, true);
						BF.anx = false;
					}
					qw.Focus();
				}
			}
		}

		private void H(object sender, EventArgs e)
		{
			using (new StatusTextScope(BF.ans, IH.A(9448)))
			{
				using (new WaitCursorScope())
				{
					// Mode D rebuilds without setting BF.anx, unlike modes B and C.
					du = global::A.NameSearchMode.D;
					if (qt.Text.Trim().Length > 0)
					{
						this.E(true, false, true);
					}
					qw.Focus();
				}
			}
		}

		private void A(object sender, DataGridViewRowsAddedEventArgs e)
		{
			this.PB();
		}

		private void A(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			this.PB();
		}

		private void PB()
		{
			string plural;
			// The suffix is added for every count except 1: 0 or 3 rows get IH.A(9534), 1 row gets
			// none.
			if (qw.Rows.Count != 1)
			{
				plural = IH.A(9534);
			}
			else
			{
				plural = "";
			}
			qh.Text = qw.Rows.Count.ToString() + IH.A(9523) + plural + IH.A(9537);
		}

		public void QB()
		{
			if (qw.Rows.Count == 0)
			{
				return;
			}
			// Rows whose track or event lookup throws, for example after the timeline changed, are
			// skipped silently and add nothing to the total. An empty grid returns early and
			// leaves the tool tip as it was.
			Timecode total = Timecode.FromFrames(0L);
			foreach (DataGridViewRow row in qw.Rows)
			{
				try
				{
					Track track = BF.ano.Project.Tracks[(int)row.Cells[IH.A(5965)].Value - 1];
					TrackEvent trackEvent = track.Events[(int)row.Cells[IH.A(5976)].Value];
					total += trackEvent.Length;
				}
				catch
				{
				}
			}
			vz.SetToolTip(qh, IH.A(9556) + total.ToPositionString());
		}

		private void F(bool toggle)
		{
			DataGridViewSelectedRowCollection selectedRows = qw.SelectedRows;
			if (selectedRows.Count == 0)
			{
				return;
			}
			// The whole loop runs in one UndoBlock, so it forms a single undo step. A failed
			// lookup leaves the outer try and stops the loop for the remaining rows. A failed
			// Selected assignment is caught per event, and the loop goes on.
			using (new UndoBlock(toggle ? IH.A(9682) : IH.A(9623)))
			{
				try
				{
					foreach (DataGridViewRow row in selectedRows)
					{
						Track track = BF.ano.Project.Tracks[(int)row.Cells[IH.A(5965)].Value - 1];
						TrackEvent trackEvent = track.Events[(int)row.Cells[IH.A(5976)].Value];
						if (toggle)
						{
							try
							{
								trackEvent.Selected = !trackEvent.Selected;
							}
							catch
							{
							}
							continue;
						}
						try
						{
							trackEvent.Selected = true;
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}
		}

		private void I(object sender, EventArgs e)
		{
			this.F(false);
			qw.Focus();
		}

		private void J(object sender, EventArgs e)
		{
			DataGridViewSelectedRowCollection selectedRows = qw.SelectedRows;
			if (selectedRows.Count == 0)
			{
				return;
			}
			// Same row-to-event lookup as F, clearing Selected on each event inside one undo step.
			using (new UndoBlock(IH.A(9749)))
			{
				try
				{
					foreach (DataGridViewRow row in selectedRows)
					{
						Track track = BF.ano.Project.Tracks[(int)row.Cells[IH.A(5965)].Value - 1];
						TrackEvent trackEvent = track.Events[(int)row.Cells[IH.A(5976)].Value];
						try
						{
							trackEvent.Selected = false;
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}
			qw.Focus();
		}

		private void K(object sender, EventArgs e)
		{
			// ff is raised around SelectAll so any P call it triggers returns early.
			ff = true;
			qw.SelectAll();
			qw.Focus();
			ff = false;
		}

		private void L(object sender, EventArgs e)
		{
			DataGridViewSelectedRowCollection selectedRows = qw.SelectedRows;
			if (selectedRows.Count == 0)
			{
				qw.Focus();
				return;
			}
			try
			{
				// The last selected row's lookups are replaced inside the loop, which breaks after
				// its first pass. The cursor move and tag update therefore use the first row in
				// SelectedRows order. If any lookup throws, the whole step is skipped silently.
				DataGridViewRow lastRow = selectedRows[selectedRows.Count - 1];
				int trackIndex = (int)lastRow.Cells[IH.A(5965)].Value - 1;
				int eventIndex = (int)lastRow.Cells[IH.A(5976)].Value;
				int takeIndex = ((EventTakePair)lastRow.Cells[IH.A(5987)].Value).B;
				Track track = BF.ano.Project.Tracks[trackIndex];
				TrackEvent trackEvent = track.Events[eventIndex];
				Take take = trackEvent.Takes[takeIndex];
				foreach (DataGridViewRow row in selectedRows)
				{
					track = BF.ano.Project.Tracks[(int)row.Cells[IH.A(5965)].Value - 1];
					trackEvent = track.Events[(int)row.Cells[IH.A(5976)].Value];
					takeIndex = ((EventTakePair)row.Cells[IH.A(5987)].Value).B;
					take = trackEvent.Takes[takeIndex];
					// The track index is assigned only when it differs from the current one.
					if (ef.SelectedTrackIndex != track.Index)
					{
						ef.SelectedTrackIndex = track.Index;
					}
					SavedPositionList.GoToEvent(trackEvent);
					break;
				}
				this.A(trackEvent, take);
			}
			catch
			{
			}
			qw.Focus();
		}

		public void A(TrackEvent trackEvent, Take take)
		{
			if (trackEvent == null)
			{
				return;
			}
			try
			{
				// Nothing happens unless the tag window is open. MediaTagList.ail chooses between
				// take-based entries and entries built by ej.A. The add call runs only when the
				// matching check call returns false; ej.A is called with false for the check and
				// true for the add.
				if (BF.ans.TagWindowOpen)
				{
					if (MediaTagList.ail)
					{
						if (!BF.ans.axj(take))
						{
							BF.ans.A(take);
						}
					}
					else if (!BF.ans.axi(ej.A(trackEvent, take, false)))
					{
						BF.ans.A(ej.A(trackEvent, take, true));
					}
				}
			}
			catch
			{
			}
		}

		private void M(object sender, EventArgs e)
		{
			dw.AddFromDataGridView(qw);
		}

		private void N(object sender, EventArgs e)
		{
			this.RB();
		}

		private void RB()
		{
			// Button2 (Cancel) is the default, so pressing Enter does not clear dw.
			if (MessageBox.Show(this, IH.A(9810), IH.A(9954), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
			{
				return;
			}
			dw.Clear();
		}

		public void A(KeyEventArgs e)
		{
			try
			{
				// Any Alt+Shift key returns here without reaching the plain-key cases. Up and Down
				// pass a relative step of -1 or 1 to B. Home and End pass absolute positions 0 and
				// dw.Count - 1, with the second argument true.
				if (e.Alt && e.Shift)
				{
					switch (e.KeyCode)
					{
					case Keys.Up:
						this.B(-1, false);
						e.Handled = true;
						break;
					case Keys.Down:
						this.B(1, false);
						e.Handled = true;
						break;
					case Keys.Home:
						this.B(0, true);
						e.Handled = true;
						break;
					case Keys.End:
						this.B(dw.Count - 1, true);
						e.Handled = true;
						break;
					}
					return;
				}
				switch (e.KeyCode)
				{
				case Keys.Space:
					dw.SwitchPosition();
					e.Handled = true;
					// SuppressKeyPress stops the space from also reaching the focused control as a
					// typed character.
					e.SuppressKeyPress = true;
					break;
				case Keys.Insert:
					dw.Commit(BF.ano.Transport.CursorPosition, ry.Text.Trim(), false);
					this.countUpdateBoardTriggered();
					qw.Focus();
					e.Handled = true;
					break;
				case Keys.Oemtilde:
					// The tilde key runs DC but does not mark the event handled.
					DC();
					break;
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(9991), ex.Message, "");
			}
		}

		private void A(object sender, MouseEventArgs e)
		{
			// A mouse press arms a single pass through O. P then clears gv and sets gu, so later O
			// calls are ignored until the next press.
			gv = true;
			gu = false;
		}

		private void O(object sender, EventArgs e)
		{
			if (!gv || gu)
			{
				return;
			}
			P(sender, e);
		}

		private void P(object sender, EventArgs e)
		{
			try
			{
				// Any raised guard flag makes this a no-op; the finally still clears dc in that
				// case.
				if (ff || df || dc || dg || dh || BF.anv || dk || dj || dl)
				{
					return;
				}
				if (gv)
				{
					gv = false;
					gu = true;
				}
				if (dx[IH.A(10084)].Default && qw.DataSource != null)
				{
					L(null, (EventArgs)null);
				}
				if (dx[IH.A(10115)].Default && qw.DataSource != null)
				{
					// This is a debounce: each call restarts dt, so FC runs once gw ms after the
					// last call. With gw = 300 and three calls 100 ms apart, FC fires about 300 ms
					// after the third call.
					if (dt == null)
					{
						dt = new System.Windows.Forms.Timer();
						dt.Interval = gw;
						dt.Tick += xa;
						dt.Enabled = true;
					}
					else
					{
						dt.Enabled = false;
						dt.Interval = gw;
						dt.Enabled = true;
					}
				}
			}
			catch
			{
			}
			finally
			{
				dc = false;
			}
		}

		private void xa(object sender, EventArgs e)
		{
			// While Shift, Ctrl or the left mouse button is held, the timer is restarted instead
			// of firing, which defers FC until the selection gesture ends.
			if (TG.KeyPress(Keys.ShiftKey) || TG.KeyPress(Keys.ControlKey) || MouseButtons == MouseButtons.Left)
			{
				dt.Enabled = false;
				dt.Interval = gw;
				dt.Enabled = true;
				return;
			}
			try
			{
				dt.Enabled = false;
				FC(null, null);
			}
			catch
			{
			}
			// dt is set to null so the next P call creates a fresh timer.
			dt = null;
		}

		private void A(object sender, KeyEventArgs e)
		{
			this.A(e);
		}

		private void R(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, IH.A(5216), IH.A(5454), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
			{
				return;
			}
			qw.C();
			qw.Focus();
		}

		private void B(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			// Tab and Return are both swallowed; no other key is handled here.
			if (keyCode != Keys.Tab)
			{
				if (keyCode != Keys.Return)
				{
					return;
				}
				string searchText = qt.Text.Trim();
				// Return searches only with non-blank text and a search mode other than the
				// default.
				if (searchText.Length > 0 && du != default(NameSearchMode))
				{
					using (new StatusTextScope(BF.ans, IH.A(9448)))
					{
						using (new WaitCursorScope())
						{
							// Each distinct search text is added to the autocomplete list once.
							if (!qt.AutoCompleteCustomSource.Contains(searchText))
							{
								qt.AutoCompleteCustomSource.Add(searchText);
							}
							BF.anx = true;
							try
							{
								this.E(true, false, true);
							}
							catch
							{
							}
							// BF.anx is reset even when the rebuild throws, because that exception
							// is caught just above.
							BF.anx = false;
						}
					}
				}
				e.Handled = true;
				e.SuppressKeyPress = true;
				return;
			}
			e.Handled = true;
			e.SuppressKeyPress = true;
		}

		private void S(object sender, EventArgs e)
		{
			try
			{
				// Same commit as the Insert key in A(KeyEventArgs), with failures swallowed.
				dw.Commit(BF.ano.Transport.CursorPosition, ry.Text.Trim(), false);
				this.countUpdateBoardTriggered();
				qw.Focus();
			}
			catch
			{
			}
		}

		private void T(object sender, EventArgs e)
		{
			using (new WaitCursorScope())
			{
				try
				{
					// The scroll position is saved before the rebuild and then restored. Because
					// keepSelection is true and dl is set, the rebuild keeps the selection and P
					// ignores it.
					int firstRow = qw.FirstDisplayedScrollingRowIndex;
					O(dz[IH.A(10156)].Default);
					dl = true;
					this.E(true, true, true);
					dl = false;
					// An index past the new last row falls back to 0: if row 40 was on top and
					// only 25 rows remain, the grid scrolls to the first row.
					qw.FirstDisplayedScrollingRowIndex = firstRow > qw.Rows.Count - 1 ? 0 : firstRow;
				}
				catch (Exception ex)
				{
					BF.A(ex, IH.A(10171), ex.Message, "");
				}
			}
		}

		private void U(object sender, EventArgs e)
		{
			string fileName = "";
			SaveFileDialog saveDialog = new SaveFileDialog();
			// Separator is the culture list separator plus IH.A(10258). The group separator is
			// removed from ExportName, so "1,234" becomes "1234" where "," is the group separator.
			string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator + IH.A(10258);
			string groupSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
			bool singleLine = dy[IH.A(10261)].Default;
			// When dy[IH.A(10276)] is set, no file dialog is shown and the selected items go to
			// MarkerClipboardExporter instead.
			if (!dy[IH.A(10276)].Default)
			{
				try
				{
					if (!dy[IH.A(10291)].Default)
					{
						// Both the suggested file name and the dialog's InitialDirectory come from
						// the project path with one of two extensions, chosen by dy[IH.A(10291)].
						fileName = Path.ChangeExtension(ef.ProjectFilePath, IH.A(741));
					}
					else
					{
						fileName = Path.ChangeExtension(ef.ProjectFilePath, IH.A(10306));
					}
					saveDialog.InitialDirectory = fileName;
					saveDialog.CheckPathExists = true;
					saveDialog.AddExtension = true;
					saveDialog.FilterIndex = 0;
					if (!dy[IH.A(10291)].Default)
					{
						saveDialog.DefaultExt = IH.A(741);
					}
					else
					{
						saveDialog.DefaultExt = IH.A(10306);
					}
					saveDialog.FileName = fileName;
					if (!dy[IH.A(10291)].Default)
					{
						saveDialog.Filter = IH.A(10325);
					}
					else
					{
						saveDialog.Filter = IH.A(10412);
					}
					if (saveDialog.ShowDialog(this) == DialogResult.Cancel)
					{
						return;
					}
					fileName = saveDialog.FileName;
				}
				catch (Exception ex)
				{
					BF.A(ex, IH.A(10527), ex.Message, "");
					return;
				}
				using (new WaitCursorScope())
				{
					try
					{
						// StreamWriter creates or truncates the file before the selection is
						// checked, so an empty selection still leaves an empty file behind.
						StreamWriter writer = new StreamWriter(fileName);
						string label = "";
						string lines = "";
						try
						{
							ListBox.SelectedObjectCollection selectedItems = ro.SelectedItems;
							if (selectedItems.Count == 0)
							{
								writer.Close();
								MessageBox.Show(this, IH.A(10650), IH.A(10733), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return;
							}
							bool withLabels = dy[IH.A(10768)].Default;
							// rd.Checked chooses marker items (VD) over region items (XD). Null
							// labels are written as empty strings.
							if (rd.Checked)
							{
								foreach (VD marker in selectedItems)
								{
									label = string.IsNullOrEmpty(marker.Marker.Label) ? "" : marker.Marker.Label;
									if (!singleLine)
									{
										if (!dy[IH.A(10291)].Default)
										{
											writer.WriteLine(marker.ExportName.Replace(groupSeparator, "") + (withLabels ? separator + label : ""));
										}
										else
										{
											writer.WriteLine(marker.Position.FrameCount.ToString() + IH.A(10787) + (withLabels ? label : "") + IH.A(8327));
										}
									}
									else if (!dy[IH.A(10291)].Default)
									{
										lines = lines + marker.ExportName.Replace(groupSeparator, "") + (withLabels ? separator + label : "") + IH.A(10802);
									}
									else
									{
										lines = lines + marker.Position.FrameCount.ToString() + IH.A(10805) + (withLabels ? label : "") + IH.A(10802);
									}
								}
							}
							else
							{
								foreach (XD region in selectedItems)
								{
									// _end and _length take the export settings only for this
									// item's ExportName and are reset to false after it is
									// written.
									region._end = dy[IH.A(10820)].Default;
									region._length = dy[IH.A(10839)].Default;
									label = string.IsNullOrEmpty(region.Region.Label) ? "" : region.Region.Label;
									if (!singleLine)
									{
										if (!dy[IH.A(10291)].Default)
										{
											writer.WriteLine(region.ExportName.Replace(groupSeparator, "") + (withLabels ? separator + label : ""));
										}
										else
										{
											writer.WriteLine(region.Region.Position.FrameCount.ToString() + IH.A(10787) + (withLabels ? label : "") + IH.A(8327));
										}
									}
									else if (!dy[IH.A(10291)].Default)
									{
										lines = lines + region.ExportName.Replace(groupSeparator, "") + (withLabels ? separator + label : "") + separator;
									}
									else
									{
										lines = lines + region.Region.Position.FrameCount.ToString() + IH.A(10805) + (withLabels ? label : "") + IH.A(10802);
									}
									region._end = false;
									region._length = false;
								}
							}
							if (singleLine)
							{
								// In single-line mode the text is written once, with its last
								// separator.Length characters dropped.
								writer.WriteLine(lines.Substring(0, lines.Length - separator.Length));
							}
						}
						catch (Exception ex)
						{
							kc.Text = IH.A(10858) + ex.Message;
							BF.A(ex, IH.A(10858), ex.Message, "");
						}
						// The writer is flushed and closed even after an item-level failure, which
						// is reported in kc and through BF.A.
						writer.Flush();
						writer.Close();
					}
					catch (Exception ex)
					{
						kc.Text = IH.A(10858) + ex.Message;
						BF.A(ex, IH.A(10858), ex.Message, "");
					}
				}
			}
			else
			{
				de = true;
				MarkerClipboardExporter exporter = new MarkerClipboardExporter();
				using (new WaitCursorScope())
				{
					exporter.A(rd.Checked, ro.SelectedItems);
				}
			}
		}

		private void V(object sender, EventArgs e)
		{
			// dm is raised during the bulk selection; the original TopIndex is restored in finally
			// so the list does not scroll.
			dm = true;
			int topIndex = ro.TopIndex;
			try
			{
				ro.BeginUpdate();
				for (int i = 0; i < ro.Items.Count; i++)
				{
					ro.SetSelected(i, true);
				}
			}
			catch
			{
			}
			finally
			{
				ro.EndUpdate();
				ro.TopIndex = topIndex;
				dm = false;
			}
		}

		private void W(object sender, EventArgs e)
		{
			dm = true;
			ro.ClearSelected();
			dm = false;
		}

		private void Z(object sender, EventArgs e)
		{
			try
			{
				// first is cleared only by an event whose start passes the BF.A check.
				bool first = true;
				TrackEvent lastEvent = null;
				if (ru.Items.Count == 0)
				{
					MessageBox.Show(this, IH.A(10929), IH.A(11081), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// A null track throws inside the try and is swallowed, and the refresh steps below
				// still run.
				Track track = ((TrackItem)ru.SelectedItem).track;
				using (new UndoBlock(IH.A(11126)))
				{
					foreach (TrackEvent trackEvent in track.Events)
					{
						lastEvent = trackEvent;
						if (!BF.A(trackEvent.Start))
						{
							// With rr checked the first qualifying start is skipped. Example:
							// starts at 0, 5 and 10 s give markers at 5 and 10. With rr unchecked
							// they give 0, 5 and 10, plus the end of the last event. All markers
							// form one undo step.
							if (first && rr.Checked)
							{
								first = false;
								continue;
							}
							first = false;
							BF.ano.Project.Markers.Add(new Marker(trackEvent.Start));
						}
					}
					if (!rr.Checked && lastEvent != null)
					{
						if (!BF.A(lastEvent.End))
						{
							BF.ano.Project.Markers.Add(new Marker(lastEvent.End));
						}
					}
				}
			}
			catch
			{
			}
			// These refresh calls run after both success and a swallowed exception, but not after
			// the empty-list return.
			this.PD();
			this.Refresh();
			BF.ano.UpdateUI();
		}
	}
}
