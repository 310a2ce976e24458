/*
 * Event handlers and helpers for a panel hosted in the editor: they move selections between the
 * grid qw, the pending list eg and the events of the track awo() returns, open settings dialogs
 * and copy their values back, run the autosave timer ki and back up the project file, edit and
 * select envelope points, and react to filter and tab changes. DC fills eg from grid rows, and EC
 * later selects exactly those events on the timeline and hands them to awr. Settings are read
 * through dx[...].Default, and every dialog's values are copied back only when it ends with OK.
 */
using System;
using System.IO;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;

namespace A
{
	public sealed partial class Q : UserControl
	{
		/// <summary>
		/// Collects the active-take events behind the selected grid rows and passes them to eg.axk.
		/// Each row holds the event index in one cell and an EventTakePair in another, whose B
		/// picks the take.
		/// </summary>
		public void DC()
		{
			try
			{
				Track track = ((TrackItem)this.qx.SelectedItem).track;
				if (track == null)
				{
					return;
				}
				track = this.awo();
				// With fewer than two events nothing is collected and focus just goes back to the
				// grid.
				if (track.Events.Count < 2)
				{
					bool flag = this.qw.Focus();
					return;
				}
				// eg is pointed at the current track before the rows are read, so the eg.A checks
				// below run against this track.
				this.eg.track = track;
				DataGridViewSelectedRowCollection selectedRows = this.qw.SelectedRows;
				if (selectedRows.Count == 0)
				{
					return;
				}
				TrackEventItemList pd = new TrackEventItemList(track);
				pd.Clear();
				foreach (DataGridViewRow dataGridViewRow in selectedRows)
				{
					TrackEvent trackEvent = track.Events[(int)dataGridViewRow.Cells[global::A.IH.A(5976)].Value];
					Take take = trackEvent.Takes[((EventTakePair)dataGridViewRow.Cells[global::A.IH.A(5987)].Value).B];
					// A row adds its event only when eg.A returns false for it and the take the
					// row names is active.
					if (!this.eg.A(trackEvent) && trackEvent.Takes.Count > 0 && take.IsActive)
					{
						TrackEventItem hd = new TrackEventItem(trackEvent);
						pd.Add(hd);
					}
				}
				// The list is reversed from the order SelectedRows enumerated the rows before
				// eg.axk receives it.
				pd.Reverse();
				bool flag2 = this.eg.axk(pd);
			}
			catch (Exception ex)
			{
				global::A.BF.A(ex, global::A.IH.A(18342), ex.Message, "");
			}
		}

		/// <summary>
		/// Runs EC under a wait cursor, then ej.B, then refocuses the grid, and calls BF.aoc.B only
		/// when BF.E is set.
		/// </summary>
		private void OnGE(object sender, EventArgs e)
		{
			using (new WaitCursorScope())
			{
				this.EC();
				this.ej.B();
				bool flag = this.qw.Focus();
				if (global::A.BF.E)
				{
					global::A.BF.aoc.B();
				}
			}
		}

		private void EC()
		{
			// All selection changes and the awr call share one undo block, so they undo as a
			// single step.
			using (new UndoBlock(global::A.IH.A(18447)))
			{
				try
				{
					Track track = this.awo();
					if (track == null || track.Events.Count == 0)
					{
						return;
					}
					// Every event is deselected first, so afterwards only the events held in eg
					// are selected.
					foreach (TrackEvent trackEvent in track.Events)
					{
						trackEvent.Selected = false;
					}
					foreach (TrackEventItem hd in this.eg)
					{
						hd.Evnt.Selected = true;
					}
					// eg is emptied only when awr(true) returns true; otherwise it keeps its
					// items.
					if (this.awr(true))
					{
						this.eg.Clear();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Adds each selected event of the current track to eg, skipping any for which eg.A returns
		/// true, so calling it again does not re-add those.
		/// </summary>
		private void HE(object sender, EventArgs e)
		{
			Track track = this.awo();
			if (track == null || track.Events.Count == 0)
			{
				return;
			}
			foreach (TrackEvent current in track.Events)
			{
				if (current.Selected && !this.eg.A(current))
				{
					TrackEventItem item = new TrackEventItem(current);
					this.eg.Add(item);
				}
			}
		}

		private void IE(object sender, EventArgs e)
		{
			this.FC();
		}

		/// <summary>
		/// Makes the track pickers follow the current track when qx has items and qb is checked, by
		/// matching each picker entry's track index against the current track's index.
		/// </summary>
		private void FC()
		{
			try
			{
				if (this.qx.Items.Count == 0 || !this.qb.Checked)
				{
					return;
				}
				Track track = this.awo();
				if (track == null || track.Events.Count == 0)
				{
					return;
				}
				// oi and md are synced only for video tracks; pz, ru and ob are synced for any
				// track.
				if (track.IsVideo())
				{
					// Each loop stops at the first match; with no match that picker keeps its old
					// selection.
					foreach (object obj in this.oi.Items)
					{
						TrackItem rE = (TrackItem)obj;
						int index = rE.track.Index;
						if (index.Equals(track.Index))
						{
							this.oi.SelectedItem = rE;
							break;
						}
					}
					foreach (object obj2 in this.md.Items)
					{
						TrackItem rE2 = (TrackItem)obj2;
						int index = rE2.track.Index;
						if (index.Equals(track.Index))
						{
							this.md.SelectedItem = rE2;
							break;
						}
					}
				}
				foreach (object obj3 in this.pz.Items)
				{
					TrackItem rE3 = (TrackItem)obj3;
					int index = rE3.track.Index;
					if (index.Equals(track.Index))
					{
						this.pz.SelectedItem = rE3;
						break;
					}
				}
				foreach (object obj4 in this.ru.Items)
				{
					TrackItem rE4 = (TrackItem)obj4;
					int index = rE4.track.Index;
					if (index.Equals(track.Index))
					{
						this.ru.SelectedItem = rE4;
						break;
					}
				}
				foreach (object obj5 in this.ob.Items)
				{
					TrackItem rE5 = (TrackItem)obj5;
					int index = rE5.track.Index;
					if (index.Equals(track.Index))
					{
						this.ob.SelectedItem = rE5;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				global::A.BF.A(ex, global::A.IH.A(18506), ex.Message, "");
			}
		}

		/// <summary>
		/// Text that parses as a double is rewritten through a fixed format string; other text is
		/// left as typed.
		/// </summary>
		private void JE(object sender, EventArgs e)
		{
			double num;
			if (!double.TryParse(this.lu.Text.Trim(), out num))
			{
				return;
			}
			this.lu.Text = string.Format(global::A.IH.A(18587), num);
		}

		private void OnKE(object sender, EventArgs e)
		{
			this.SC();
		}

		private void LE(object sender, EventArgs e)
		{
			bool @checked = this.lr.Checked;
			this.K(@checked);
			// The button stays enabled while PlugInOption entries exist, otherwise it follows the checkbox.
			this.me.Enabled = ((this.he.Count <= 0) ? this.lr.Checked : true);
			// If both to and lk end up unchecked, lk is checked so that one of the two stays on.
			if (!this.to.Checked && !this.lk.Checked)
			{
				this.lk.Checked = true;
			}
		}

		/// <summary>
		/// The seven option controls are enabled or disabled together from e.
		/// </summary>
		private void K(bool e)
		{
			try
			{
				this.to.Enabled = e;
				this.lq.Enabled = e;
				this.lp.Enabled = e;
				this.lm.Enabled = e;
				this.ll.Enabled = e;
				this.lk.Enabled = e;
				this.lo.Enabled = e;
			}
			catch (Exception ex)
			{
				global::A.BF.A(ex, global::A.IH.A(18598), ex.Message, "");
			}
		}

		/// <summary>
		/// Opens the export dialog S seeded with the stored export settings; with no current track
		/// it returns before the dialog is shown.
		/// </summary>
		private void ME(object sender, EventArgs e)
		{
			S s = new S();
			s.ParentForm = this;
			s.txtProfile = this.eh;
			s.XmlWrapper = this.eb;
			s.SelectedTrack = this.awo();
			if (s.SelectedTrack == null)
			{
				return;
			}
			s.ExportPath = this.eu;
			s.BatchPath = this.ev;
			s.BatchLocation = this.ex;
			s.DataGrid = this.qw;
			s.VisibleCols = this.fy;
			s.IncludeHdr = this.fz;
			s.IncludeGenMedia = this.ga;
			s.OpenWhenDone = this.gb;
			s.DelimSelect = this.gc;
			s.DelimChar = this.gd;
			DialogResult dialogResult = s.ShowDialog(this);
			// Only on OK are the nine settings copied back, so a cancel keeps the earlier values.
			if (s.DialogResult == DialogResult.OK)
			{
				this.eu = s.ExportPath;
				this.ev = s.BatchPath;
				this.ex = s.BatchLocation;
				this.fy = s.VisibleCols;
				this.fz = s.IncludeHdr;
				this.ga = s.IncludeGenMedia;
				this.gc = s.DelimSelect;
				this.gd = s.DelimChar;
				this.gb = s.OpenWhenDone;
			}
			s.Close();
		}

		/// <summary>
		/// On Delete, a selected node tagged with a PlugInOption is removed by its text through
		/// he.A and RC is called; the key is marked handled even when nothing is removed.
		/// </summary>
		private void I(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode != Keys.Delete)
			{
				return;
			}
			e.Handled = true;
			if (this.mh.SelectedNode == null)
			{
				return;
			}
			PlugInOption zD = this.mh.SelectedNode.Tag as PlugInOption;
			if (zD == null)
			{
				return;
			}
			this.he.A(this.mh.SelectedNode.Text);
			this.RC();
		}

		private void NE(object sender, EventArgs e)
		{
			this.mh.ExpandAll();
		}

		/// <summary>
		/// After collapsing, the first root node is expanded again so the top level stays open;
		/// this reads Nodes[0], so the tree needs at least one root.
		/// </summary>
		private void OE(object sender, EventArgs e)
		{
			this.mh.CollapseAll();
			this.mh.Nodes[0].Expand();
		}

		private void PE(object sender, EventArgs e)
		{
			this.mo.ExpandAll();
		}

		private void QE(object sender, EventArgs e)
		{
			this.mo.CollapseAll();
		}

		private void RE(object sender, EventArgs e)
		{
			this.mx.ExpandAll();
		}

		private void SE(object sender, EventArgs e)
		{
			this.mx.CollapseAll();
			this.mx.Nodes[0].Expand();
		}

		/// <summary>
		/// Clears the group of the event tagged on mx's selected node inside one undo block, then
		/// calls I(false). A node without an EventGroupNodeTag changes nothing, and any exception
		/// ends the call silently.
		/// </summary>
		private void TE(object sender, EventArgs e)
		{
			try
			{
				TreeNode selectedNode = this.mx.SelectedNode;
				EventGroupNodeTag yC = selectedNode.Tag as EventGroupNodeTag;
				if (yC == null)
				{
					return;
				}
				TrackEvent trackEvent = yC.Event;
				using (new UndoBlock(global::A.IH.A(18681)))
				{
					trackEvent.Group.Clear();
					this.I(false);
				}
			}
			catch
			{
			}
		}

		private void UE(object sender, EventArgs e)
		{
			this.RB();
		}

		private void OnVE(object sender, EventArgs e)
		{
			this.CC();
		}

		/// <summary>
		/// Opens ClipListEditor on eg and the current track; if its arv is null the method returns
		/// at once and skips the refocus at the end.
		/// </summary>
		private void WE(object sender, EventArgs e)
		{
			try
			{
				DataGridViewSelectedRowCollection selectedRows = this.qw.SelectedRows;
				ClipListEditor sG = new ClipListEditor(this.eg, this.awo());
				if (sG.arv == null)
				{
					return;
				}
				sG.aru = this;
				sG.art = this.ec;
				DialogResult dialogResult = sG.ShowDialog(this);
				sG.Close();
				// After the dialog closes, the rows selected beforehand are selected again by
				// their row index, and de is set.
				foreach (DataGridViewRow dataGridViewRow in selectedRows)
				{
					this.qw.Rows[dataGridViewRow.Index].Selected = true;
				}
				this.de = true;
			}
			catch
			{
			}
			bool flag = this.qw.Focus();
		}

		private void OnXE(object sender, EventArgs e)
		{
			this.HC();
		}

		/// <summary>
		/// When mu is checked, reads mt as whole seconds, raises anything under 60 to 60, and sets
		/// ki's interval in milliseconds: "90" gives 90000, "30" gives 60000.
		/// </summary>
		public void GC()
		{
			try
			{
				if (!this.mu.Checked)
				{
					return;
				}
				// AllowDecimalPoint accepts "90.0" but throws for "90.5" or a sign, and the empty
				// catch then leaves the interval as it was.
				int num = int.Parse(this.mt.Text.Trim(), NumberStyles.AllowDecimalPoint);
				if (num < 60)
				{
					num = 60;
				}
				this.ki.Interval = num * 1000;
				// so is enabled only while this dx setting's Default is true.
				if (this.dx[global::A.IH.A(18716)].Default)
				{
					this.so.Enabled = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Validates mt and applies it to ki. A value under 60 resets the text and throws a fixed
		/// message, which the catch swaps for another text; any other exception shows its own
		/// message.
		/// </summary>
		public void HC()
		{
			try
			{
				int value = int.Parse(this.mt.Text.Trim(), NumberStyles.AllowDecimalPoint);
				if (value < 60)
				{
					this.mt.Text = global::A.IH.A(18745);
					throw new Exception(global::A.IH.A(18750));
				}
				this.ki.Interval = value * 1000;
				this.ki.Enabled = this.mu.Checked;
				// The text is rewritten from the parsed value, so "120.0" becomes "120" with an
				// interval of 120000.
				this.mt.Text = value.ToString();
			}
			catch (Exception ex)
			{
				// Any failure turns off both mu and ki, and the error is shown beside mt through
				// ta.
				this.mu.Checked = false;
				this.ki.Enabled = false;
				string description = ex.Message.Equals(global::A.IH.A(18750)) ? global::A.IH.A(18763) : ex.Message;
				this.ta.SetError(this.mt, description);
				return;
			}
			this.ta.Clear();
		}

		private void YE(object sender, EventArgs e)
		{
			this.HC();
		}

		private void ZE(object sender, EventArgs e)
		{
			this.L(false);
		}

		/// <summary>
		/// Backs up the project file. A set go consumes one call: it is reset and nothing else
		/// runs.
		/// </summary>
		public void L(bool forceBackup = false)
		{
			try
			{
				if (this.go)
				{
					this.go = false;
					return;
				}
				if (string.IsNullOrEmpty(global::A.BF.ano.Project.FilePath))
				{
					return;
				}
				// The call also ends when the project has no file path, when ans.A reports
				// TagEditState.B, or when any of these checks throws.
				global::A.PanelEventHub.TagEditState pC = global::A.PanelEventHub.TagEditState.A;
				global::A.BF.ans.A(ref pC);
				if (pC == global::A.PanelEventHub.TagEditState.B)
				{
					return;
				}
			}
			catch
			{
				return;
			}
			// With no unsaved changes and no forced request, nothing is backed up; only the
			// companion write may still run, depending on the two MediaTagList flags.
			if (!global::A.BF.ano.Project.IsModified && !forceBackup)
			{
				if (!global::A.MediaTagList.ail && global::A.MediaTagList.aim)
				{
					this.awx(this.ey, false);
				}
				return;
			}
			using (new StatusTextScope(this.kc, global::A.IH.A(18836)))
			{
				try
				{
					string filePath = global::A.BF.ano.Project.FilePath;
					// The backup name joins the project's folder, its base name, a fixed marker
					// and the file's last write time formatted and with some characters replaced,
					// so each saved state gets its own name.
					string text = string.Concat(new string[]
					{
						Path.GetDirectoryName(filePath),
						global::A.IH.A(738),
						Path.GetFileNameWithoutExtension(filePath),
						global::A.IH.A(18875),
						File.GetLastWriteTime(filePath).ToString(global::A.IH.A(18880)).Replace(global::A.IH.A(18925), global::A.IH.A(18928)).Replace(global::A.IH.A(18931), global::A.IH.A(18928)).Replace(global::A.IH.A(10258), global::A.IH.A(18934))
					});
					// Forced backups get an extra suffix, and a fixed ending is always appended
					// last.
					if (forceBackup)
					{
						text += global::A.IH.A(18937);
					}
					text += global::A.IH.A(18962);
					// text2 is the companion file beside the project and text3 the matching
					// companion beside the backup, built from the same suffix.
					string text2 = Path.GetDirectoryName(filePath) + global::A.IH.A(738) + Path.GetFileNameWithoutExtension(filePath) + global::A.IH.A(7492);
					string text3 = Path.GetDirectoryName(text) + global::A.IH.A(738) + Path.GetFileNameWithoutExtension(text) + global::A.IH.A(7492);
					// The handle from BF.A() is passed back to BF.A(intPtr) after either branch;
					// an exception skips that call and goes to the report.
					IntPtr intPtr = global::A.BF.A();
					// A forced backup copies the project, plus the companion when this dx setting
					// is on and it exists, leaving the originals in place; File.Copy throws if the
					// backup name already exists.
					if (forceBackup)
					{
						File.Copy(filePath, text);
						if (this.dx[global::A.IH.A(7461)].Default && File.Exists(text2))
						{
							File.Copy(text2, text3);
						}
					}
					else
					{
						// With the setting on, an existing companion is moved beside the backup
						// before awx is called with the original companion path.
						if (File.Exists(text2))
						{
							if (this.dx[global::A.IH.A(7461)].Default)
							{
								File.Move(text2, text3);
							}
						}
						if (this.dx[global::A.IH.A(7461)].Default)
						{
							this.awx(text2, true);
						}
						// The project file is moved to the backup name and SaveProject then writes
						// the project again, so the backup keeps the last written state.
						File.Move(filePath, text);
						// gn is true only while the save and the D, SaveNotes and GD calls run.
						this.gn = true;
						bool flag = global::A.BF.ano.SaveProject();
						this.D(this.eo);
						this.SaveNotes();
						GD();
						this.gn = false;
					}
					global::A.BF.A(intPtr);
					global::A.BF.ans.A();
				}
				catch (Exception ex)
				{
					global::A.BF.A(ex, global::A.IH.A(18973), ex.Message, "");
				}
			}
		}

		/// <summary>
		/// Enter applies the interval through HC and is suppressed, so the key press goes no
		/// further.
		/// </summary>
		private void J(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode != Keys.Return)
			{
				return;
			}
			this.HC();
			e.Handled = true;
			e.SuppressKeyPress = true;
		}

		private void AF(object sender, EventArgs e)
		{
			this.ND();
		}

		private void OnBF(object sender, EventArgs e)
		{
			this.IC();
		}

		private void CF(object sender, EventArgs e)
		{
			this.IC();
		}

		/// <summary>
		/// Reformats lo: with ll checked it uses one format on the double; otherwise the value is
		/// cast to int, so 2.7 becomes 2. Text that fails to parse is left unchanged.
		/// </summary>
		private void IC()
		{
			try
			{
				double num = double.Parse(this.lo.Text.Trim());
				this.lo.Text = this.ll.Checked ? string.Format(global::A.IH.A(15481), num) : string.Format(global::A.IH.A(12547), (int)num);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Opens EnvelopeLevelDialog for the selected events of the current track; with none
		/// selected it shows a message and stops.
		/// </summary>
		private void DF(object sender, EventArgs e)
		{
			bool flag = false;
			Track track = this.awo();
			if (track == null || track.Events.Count == 0)
			{
				return;
			}
			foreach (TrackEvent trackEvent in track.Events)
			{
				if (trackEvent.Selected)
				{
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				MessageBox.Show(this, global::A.IH.A(19060), global::A.IH.A(19185), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The stored dialog state goes in here and comes back only on OK, after which the UI
			// is refreshed.
			EnvelopeLevelDialog v = new EnvelopeLevelDialog();
			v.ownerControl = this;
			v.settings = this.ec;
			v.lastTrack = this.ge;
			v.lastEnvelope = this.gf;
			v.eventName = this.gg;
			v.autoLang = this.gi;
			v.ec160 = this.gj;
			v.eventDuration = this.gh;
			v.forceEvent = this.gk;
			v.keepTimeSel = this.gl;
			v.ecWhole = this.gm;
			v.events.track = track;
			foreach (TrackEvent trackEvent2 in track.Events)
			{
				if (trackEvent2.Selected)
				{
					TrackEventItem item = new TrackEventItem(trackEvent2);
					v.events.Add(item);
				}
			}
			if (v.events.Count > 0 && v.ShowDialog(this) == DialogResult.OK)
			{
				this.ge = v.lastTrack;
				this.gf = v.lastEnvelope;
				this.gg = v.eventName;
				this.gi = v.autoLang;
				this.gj = v.ec160;
				this.gh = v.eventDuration;
				this.gk = v.forceEvent;
				this.gl = v.keepTimeSel;
				this.gm = v.ecWhole;
				global::A.BF.ano.UpdateUI();
			}
			v.Close();
		}

		/// <summary>
		/// The delete item th (EF) shows while the point list nx has selected points.
		/// </summary>
		private void PointsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.th.Visible = this.nx.SelectedItems.Count > 0;
		}

		/// <summary>
		/// Deletes the selected envelope points in one undo step. The first point (Index 0) is
		/// never removed; its Y is set to 0 instead.
		/// </summary>
		private void EF(object sender, EventArgs e)
		{
			int index = this.nx.SelectedIndex;
			ListBox.SelectedObjectCollection selectedItems = this.nx.SelectedItems;
			EnvelopeListItem qE = (EnvelopeListItem)this.nz.SelectedItem;
			Envelope envelope = qE.envelope;
			if (selectedItems.Count <= 0)
			{
				return;
			}
			this.nc.SelectedIndex = 0;
			using (new UndoBlock(global::A.IH.A(19222)))
			{
				try
				{
					List<int> list = new List<int>();
					foreach (object obj in selectedItems)
					{
						EnvelopePointItem le = (EnvelopePointItem)obj;
						EnvelopePoint point = le.point;
						if (point.Index == 0)
						{
							point.Y = 0.0;
						}
						else
						{
							list.Add(point.Index);
						}
					}
					if (list.Count > 0)
					{
						// SelectedItems enumerates in list order, so reversing removes higher
						// indices first: with points 2 and 5 selected, removing 5 and then 2 keeps
						// index 2 valid, while the reverse order would have shifted 5 to 4.
						list.Reverse();
						foreach (int current in list)
						{
							int num = current;
							try
							{
								if (num > 0)
								{
									envelope.Points.RemoveAt(num);
								}
							}
							catch
							{
							}
						}
					}
				}
				catch (Exception ex)
				{
					global::A.BF.A(ex, global::A.IH.A(19277), ex.Message, "");
				}
				// After the edit the UI is refreshed, XB and G(true) run, and the earlier selected
				// index is restored if the list is still long enough.
				global::A.BF.ano.UpdateUI();
				this.XB();
				this.G(true);
				if (this.nx.Items.Count > index)
				{
					this.nx.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Selects, on the ob picker's track, the events found at the times of the selected
		/// envelope points.
		/// </summary>
		private void FF(object sender, EventArgs e)
		{
			Track track = null;
			try
			{
				track = ((TrackItem)this.ob.SelectedItem).track;
				if (track == null)
				{
					// A BusTrackItem entry has no track; the dialog supplies one, and a cancel or no track
					// ends the call.
					BusTrackItem se = (BusTrackItem)this.ob.SelectedItem;
					if (se == null)
					{
						return;
					}
					BusTrackPickerDialog dialog = new BusTrackPickerDialog();
					dialog.o = this.ec;
					dialog.n = se.bustrack;
					DialogResult shown = dialog.ShowDialog(this);
					track = dialog.p;
					DialogResult dialogResult = dialog.q;
					dialog.Close();
					if (dialogResult == DialogResult.Cancel || track == null)
					{
						return;
					}
				}
			}
			catch
			{
				return;
			}
			// With no points selected the call ends before any event is touched.
			ListBox.SelectedIndexCollection selectedIndices = this.nx.SelectedIndices;
			if (selectedIndices.Count == 0)
			{
				return;
			}
			using (new UndoBlock(global::A.IH.A(19338)))
			{
				try
				{
					// Every event on the target track is deselected first, so only events under
					// selected points remain selected.
					foreach (TrackEvent trackEvent in track.Events)
					{
						trackEvent.Selected = false;
					}
					foreach (object obj in selectedIndices)
					{
						int num = (int)obj;
						EnvelopePointItem obj2 = (EnvelopePointItem)this.nx.Items[num];
						EnvelopePoint envelopePoint = obj2.point;
						// Each selected point selects the clip SavedPositionList.GetEventAtCursor finds at the point's time; a
						// point with no clip there is skipped.
						TrackEvent trackEvent = global::A.SavedPositionList.GetEventAtCursor(envelopePoint.X, track);
						if (trackEvent != null)
						{
							trackEvent.Selected = true;
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Selects each point in nx whose X lies between the Start and End of an event in a
		/// TrackEventItemList built with filter A; both ends are inclusive, so a point exactly on
		/// an event boundary counts.
		/// </summary>
		private void GF(object sender, EventArgs e)
		{
			Track track = this.awo();
			if (track == null || track.Events.Count == 0)
			{
				return;
			}
			this.nx.ClearSelected();
			this.nx.TopIndex = 0;
			TrackEventItemList pd = new TrackEventItemList(track, true, global::TimelineTools.TrackEventItemList.EventLockFilter.A);
			foreach (TrackEventItem current in pd)
			{
				Timecode start = current.Evnt.Start;
				Timecode end = current.Evnt.End;
				for (int i = 0; i < this.nx.Items.Count; i++)
				{
					EnvelopePointItem le = this.nx.Items[i] as EnvelopePointItem;
					if (le != null && le.point.X >= start && le.point.X <= end)
					{
						this.nx.SetSelected(i, true);
					}
				}
			}
			// The list scrolls to the first selected index; with none selected TopIndex stays 0.
			foreach (int num in this.nx.SelectedIndices)
			{
				this.nx.TopIndex = num;
				break;
			}
		}

		/// <summary>
		/// nl and nd are enabled only while nc's first entry is chosen, and G(true) runs on every
		/// change.
		/// </summary>
		private void HF(object sender, EventArgs e)
		{
			bool flag = this.nc.SelectedIndex.Equals(0);
			this.nl.Enabled = flag;
			this.nd.Enabled = flag;
			this.G(true);
		}

		/// <summary>
		/// Returns a fixed prefix followed by the cursor position in the transport's
		/// position-string form.
		/// </summary>
		private string awp()
		{
			return global::A.IH.A(19435) + global::A.BF.ano.Transport.CursorPosition.ToPositionString();
		}

		/// <summary>
		/// When the named tab is selected and this dx setting is on, a 50 ms timer is started; IF
		/// stops and drops it on the first tick and then calls le.SetDocFocus, so focus moves about
		/// 50 ms after the tab switch.
		/// </summary>
		private void A(object sender, TabControlEventArgs e)
		{
			if (e.TabPage.Name.Equals(global::A.IH.A(19464)))
			{
				if (this.dx[global::A.IH.A(6487)].Default)
				{
					this.ds = new Timer();
					this.ds.Interval = 50;
					this.ds.Tick += this.IF;
					this.ds.Enabled = true;
				}
			}
		}

		private void IF(object sender, EventArgs e)
		{
			try
			{
				this.ds.Enabled = false;
				this.ds = null;
				this.le.SetDocFocus();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Checks shape only: the trimmed text must be 10 or 11 characters long and contain the
		/// current culture's time separator, for example "00:00:05;12" under a colon separator. Its
		/// digits are never checked.
		/// </summary>
		private bool awu(string position)
		{
			bool result = false;
			string text = position.Trim();
			DateTimeFormatInfo instance = DateTimeFormatInfo.GetInstance(CultureInfo.CurrentCulture);
			if (text.Length >= 10 && text.Length <= 11 && text.Contains(instance.TimeSeparator))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Moves the transport cursor to the parsed timecode and returns true whenever
		/// Timecode.FromString does not throw.
		/// </summary>
		private bool awv(string position)
		{
			Timecode cursorPosition = Timecode.FromString(position.Trim());
			global::A.BF.ano.Transport.CursorPosition = cursorPosition;
			return true;
		}

		private void JF(object sender, EventArgs e)
		{
			this.ZB();
		}

		/// <summary>
		/// pa is enabled only when both pn and pr are checked; unchecking pn also unchecks pa,
		/// while checking it keeps pa's state.
		/// </summary>
		private void KF(object sender, EventArgs e)
		{
			this.pa.Enabled = (this.pn.Checked ? this.pr.Checked : false);
			this.pa.Checked = (this.pn.Checked ? this.pa.Checked : false);
		}

		/// <summary>
		/// Records the clicked column, the grid's SortedColumn at that moment and the clicked
		/// column's sort glyph direction.
		/// </summary>
		private void A(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.cw = this.qw.Columns[e.ColumnIndex];
			this.cx = this.qw.SortedColumn;
			if (this.cw != null)
			{
				this.cy = this.cw.HeaderCell.SortGlyphDirection;
			}
		}

		/// <summary>
		/// Applies the filter chosen in qm. A(gx) runs with the previous filter kind before gx is
		/// updated, and A(dv) runs with the new one near the end.
		/// </summary>
		private void LF(object sender, EventArgs e)
		{
			using (new StatusTextScope(global::A.BF.ans, global::A.IH.A(19481)))
			{
				using (new WaitCursorScope())
				{
					this.dv = ((EventFilterItem)this.qm.SelectedItem).Filter;
					this.A(gx);
					// Tooltip delays reset to 5000/1000 first; only the Q, T, O and G–P cases
					// lengthen AutoPopDelay.
					this.cv.AutoPopDelay = 5000;
					this.cv.InitialDelay = 1000;
					this.sp.Visible = false;
					switch (this.dv)
					{
					// R only shows sp and leaves qk and ql as they were.
					case global::A.EventFilterItem.EventFilterKind.R:
						this.sp.Visible = true;
						break;
					case global::A.EventFilterItem.EventFilterKind.Q:
						this.qk.Text = global::A.IH.A(19544);
						this.ql.Enabled = true;
						this.qk.Enabled = true;
						this.cv.AutoPopDelay = 9000;
						this.cv.SetToolTip(this.ql, global::A.IH.A(19609));
						break;
					case global::A.EventFilterItem.EventFilterKind.T:
						this.qk.Text = global::A.IH.A(20185);
						this.ql.Enabled = true;
						this.qk.Enabled = true;
						this.cv.AutoPopDelay = 7000;
						this.cv.SetToolTip(this.ql, global::A.IH.A(20252));
						break;
					case global::A.EventFilterItem.EventFilterKind.O:
						this.qk.Text = global::A.IH.A(20396);
						this.ql.Enabled = true;
						this.qk.Enabled = true;
						this.cv.AutoPopDelay = 7000;
						this.cv.SetToolTip(this.ql, global::A.IH.A(20469));
						break;
					case global::A.EventFilterItem.EventFilterKind.G:
					case global::A.EventFilterItem.EventFilterKind.H:
					case global::A.EventFilterItem.EventFilterKind.I:
					case global::A.EventFilterItem.EventFilterKind.J:
					case global::A.EventFilterItem.EventFilterKind.K:
					case global::A.EventFilterItem.EventFilterKind.L:
					case global::A.EventFilterItem.EventFilterKind.P:
						// P gets its own label; the other kinds in this group share one.
						this.qk.Text = ((this.dv == global::A.EventFilterItem.EventFilterKind.P) ? global::A.IH.A(20739) : global::A.IH.A(20806));
						this.ql.Enabled = true;
						this.qk.Enabled = true;
						this.cv.AutoPopDelay = 15000;
						this.cv.SetToolTip(this.ql, global::A.IH.A(20873));
						break;
					// Any other kind clears and disables both qk and ql.
					default:
						this.qk.Text = "";
						this.ql.Text = "";
						this.ql.Enabled = false;
						this.qk.Enabled = false;
						break;
					}
					gx = this.dv;
					// BF.anx is set only around E(true, false, true) and only when du is nonzero,
					// and it is always reset to false afterwards.
					if (this.du != 0)
					{
						global::A.BF.anx = true;
					}
					this.E(true, false, true);
					global::A.BF.anx = false;
					this.A(this.dv);
					this.JC();
				}
			}
		}
	}
}
