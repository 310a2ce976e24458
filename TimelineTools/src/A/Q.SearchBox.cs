/*
 * Handles the search box, the event grid and the marker and region list of control Q. JC loads the
 * search box's auto-complete entries from the history list for the current filter kind gx, and
 * A(kind) writes them back, so the two must agree on which list each kind uses. Pressing Return in
 * the search box records the text and runs the search. Other handlers open a tag dialog for the
 * selected grid row, build and play the marker and region list, and route keyboard shortcuts,
 * including keys forwarded by BF.ans while that dialog is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sony.Vegas;
using System.Linq;
using System.Xml.Linq;
using TimelineTools;

namespace A
{
	public sealed partial class Q : UserControl
	{


		/// <summary>
		/// Clears ql's auto-complete source, then refills it from the history list that matches gx;
		/// exceptions are passed to BF.A instead of being thrown.
		/// </summary>
		private void JC()
		{
			try
			{
				ql.AutoCompleteCustomSource.Clear();
				List<string> suggestions = new List<string>();
				ql.AutoCompleteMode = AutoCompleteMode.Suggest;
				ql.AutoCompleteSource = AutoCompleteSource.CustomSource;
				// Kind Q uses ha plus tag values, O uses gy, and G to L and P all share gz. For
				// example, gx = H loads the same entries as gx = G.
				switch (gx)
				{
					case EventFilterItem.EventFilterKind.Q:
						// Assigns the history list itself rather than a copy, so the tag values
						// added below are appended to ha. A later A(EventFilterItem.EventFilterKind.Q) clears and rebuilds
						// ha from the suggestion source.
						suggestions = ha;
						// MediaTagList.ail picks the tag dictionary here, and A(kind) makes the
						// same choice when it filters the tag values back out.
						if (MediaTagList.ail)
						{
							foreach (string tag in BF.anr.Values)
							{
								suggestions.Add(tag);
							}
						}
						else
						{
							foreach (string tag in ej.ain.Values)
							{
								suggestions.Add(tag);
							}
						}
						break;
					case EventFilterItem.EventFilterKind.O:
						suggestions = gy;
						break;
					case EventFilterItem.EventFilterKind.G:
					case EventFilterItem.EventFilterKind.H:
					case EventFilterItem.EventFilterKind.I:
					case EventFilterItem.EventFilterKind.J:
					case EventFilterItem.EventFilterKind.K:
					case EventFilterItem.EventFilterKind.L:
					case EventFilterItem.EventFilterKind.P:
						suggestions = gz;
						break;
					// Any kind not listed returns here, so the source stays empty because it was
					// cleared above.
					default:
						return;
				}
				foreach (string suggestion in suggestions)
				{
					ql.AutoCompleteCustomSource.Add(suggestion);
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(21927), ex.Message, "");
			}
		}

		/// <summary>
		/// Saves the current suggestion source back into the list for mode e, mirroring JC. EventFilterItem.EventFilterKind.N
		/// keeps no history, so it returns at once.
		/// </summary>
		private void A(EventFilterItem.EventFilterKind e)
		{
			if (e == EventFilterItem.EventFilterKind.N)
			{
				return;
			}
			switch (e)
			{
				case EventFilterItem.EventFilterKind.Q:
				{
					ha.Clear();
					// JC fills the suggestion source with the saved history and the tag values,
					// so the tag values from the same source JC uses are skipped here.
					Dictionary<string, string> tags = MediaTagList.ail ? BF.anr : ej.ain;
					// For example, if the source holds "intro" and "drums" and "drums" is a tag
					// value, ha ends up as just "intro". A typed entry that equals a tag value is
					// dropped as well.
					foreach (string item in ql.AutoCompleteCustomSource)
					{
						if (!tags.ContainsValue(item))
						{
							ha.Add(item);
						}
					}
					break;
				}
				case EventFilterItem.EventFilterKind.O:
				{
					gy.Clear();
					foreach (string item in ql.AutoCompleteCustomSource)
					{
						gy.Add(item);
					}
					break;
				}
				case EventFilterItem.EventFilterKind.G:
				case EventFilterItem.EventFilterKind.H:
				case EventFilterItem.EventFilterKind.I:
				case EventFilterItem.EventFilterKind.J:
				case EventFilterItem.EventFilterKind.K:
				case EventFilterItem.EventFilterKind.L:
				case EventFilterItem.EventFilterKind.P:
				{
					// All seven kinds share gz, so saving under any one of them replaces the
					// history for the rest.
					gz.Clear();
					foreach (string item in ql.AutoCompleteCustomSource)
					{
						gz.Add(item);
					}
					break;
				}
			}
		}

		/// <summary>
		/// Acts only on Return; every other key passes through unchanged.
		/// </summary>
		private void K(object e, KeyEventArgs m)
		{
			switch (m.KeyCode)
			{
				case Keys.Return:
				{
					// Text that is empty or only spaces is not added to the history, but the
					// search below still runs.
					string text = ql.Text.Trim();
					using (new StatusTextScope(BF.ans, IH.A(22008)))
					{
						using (new WaitCursorScope())
						{
							if (text.Length > 0)
							{
								// The Contains check stops the same query from being listed twice.
								if (!ql.AutoCompleteCustomSource.Contains(text))
								{
									ql.AutoCompleteCustomSource.Add(text);
								}
							}
							// BF.anx is true only while E runs. Because exceptions from E are
							// caught, the flag is always cleared again afterwards.
							BF.anx = true;
							try
							{
								this.E(true, false, true);
							}
							catch
							{
							}
							BF.anx = false;
						}
					}
					// Marking the key handled and suppressed stops the text box from processing
					// Return itself.
					m.Handled = true;
					m.SuppressKeyPress = true;
					break;
				}
			}
		}

		/// <summary>
		/// Acts as a toggle. If the tag dialog ek is open, it is closed and KC does the cleanup;
		/// otherwise a dialog is opened for the last selected grid row. With no row selected, focus
		/// just moves to the grid.
		/// </summary>
		private void MF(object e, EventArgs m)
		{
			if (ek != null)
			{
				ek.Close();
				return;
			}
			DataGridViewSelectedRowCollection selectedRows = qw.SelectedRows;
			if (selectedRows.Count == 0)
			{
				qw.Focus();
				return;
			}
			ek = new XG();
			ek.DialogClosed += new XG.WG(KC);
			// A handler A is attached to BF.ans.KeyForwarded only while the dialog is open, and KC
			// removes it together with the DialogClosed handler.
			BF.ans.KeyForwarded += new PanelEventHub.TC(this.A);
			// The track column is one-based, which is why 1 is subtracted: a cell value of 3 gives
			// Tracks[2]. The event column is used as stored, and the take index comes from
			// EventTakePair.B.
			int trackIndex = (int)selectedRows[selectedRows.Count - 1].Cells[IH.A(5965)].Value - 1;
			int eventIndex = (int)selectedRows[selectedRows.Count - 1].Cells[IH.A(5976)].Value;
			int takeIndex = ((EventTakePair)selectedRows[selectedRows.Count - 1].Cells[IH.A(5987)].Value).B;
			Track track = BF.ano.Project.Tracks[trackIndex];
			TrackEvent trackEvent = track.Events[eventIndex];
			Take take = trackEvent.Takes[takeIndex];
			// With ail set, the dialog gets the tag dictionary by ref and the take; otherwise it
			// gets a MediaTag that ej builds for this event and take.
			if (MediaTagList.ail)
			{
				ek.A(ref BF.anr);
				ek.aus = ec;
				ek.auu = true;
				ek.MediaTags = ej;
				ek.Take = take;
			}
			else
			{
				TimelineTools.MediaTag mediaTag = ej.A(trackEvent, take, true);
				ek.aus = ec;
				ek.aut = mediaTag;
				ek.MediaTags = ej;
				ek.auu = false;
			}
			ek.Show(this);
		}

		/// <summary>
		/// Forwards navigation keys to grid qw. It builds a modifier prefix from Shift, Control and
		/// Alt, adds the key string, focuses the grid, sends the keys, then gives focus back to m
		/// if m is given.
		/// </summary>
		private void A(KeyEventArgs e, Control m)
		{
			int rowCount = qw.Rows.Count;
			DataGridViewSelectedRowCollection selectedRows = qw.SelectedRows;
			List<int> selectedIndices = new List<int>();
			// The last selected row decides the bounds. Up and PageUp are skipped when it is row
			// 0.
			int lastIndex = selectedRows[selectedRows.Count - 1].Index;
			foreach (DataGridViewRow row in selectedRows)
			{
				selectedIndices.Add(row.Index);
			}
			switch (e.KeyCode)
			{
				case Keys.Down:
					if (lastIndex < rowCount)
					{
						try
						{
							string modifiers = "";
							if (e.Shift)
							{
								modifiers += IH.A(22093);
							}
							if (e.Control)
							{
								modifiers += IH.A(22096);
							}
							if (e.Alt)
							{
								modifiers += IH.A(22099);
							}
							string keys = modifiers + IH.A(22102);
							// The grid must have focus before SendWait so the sent keys reach it.
							// SendWait waits for them to be processed before focus moves back to
							// m.
							qw.Focus();
							SendKeys.SendWait(keys);
							if (m != null)
							{
								m.Focus();
							}
						}
						catch
						{
						}
					}
					break;
				case Keys.Next:
					if (lastIndex < rowCount)
					{
						try
						{
							string modifiers = "";
							if (e.Shift)
							{
								modifiers += IH.A(22093);
							}
							if (e.Control)
							{
								modifiers += IH.A(22096);
							}
							if (e.Alt)
							{
								modifiers += IH.A(22099);
							}
							string keys = modifiers + IH.A(22115);
							qw.Focus();
							SendKeys.SendWait(keys);
							if (m != null)
							{
								m.Focus();
							}
						}
						catch
						{
						}
					}
					break;
				case Keys.Up:
					if (lastIndex > 0)
					{
						string modifiers = "";
						if (e.Shift)
						{
							modifiers += IH.A(22093);
						}
						if (e.Control)
						{
							modifiers += IH.A(22096);
						}
						if (e.Alt)
						{
							modifiers += IH.A(22099);
						}
						string keys = modifiers + IH.A(22128);
						qw.Focus();
						SendKeys.SendWait(keys);
						if (m != null)
						{
							m.Focus();
						}
					}
					break;
				case Keys.Prior:
					if (lastIndex > 0)
					{
						string modifiers = "";
						if (e.Shift)
						{
							modifiers += IH.A(22093);
						}
						if (e.Control)
						{
							modifiers += IH.A(22096);
						}
						if (e.Alt)
						{
							modifiers += IH.A(22099);
						}
						string keys = modifiers + IH.A(22137);
						qw.Focus();
						SendKeys.SendWait(keys);
						if (m != null)
						{
							m.Focus();
						}
					}
					break;
			}
		}

		/// <summary>
		/// Undoes the subscriptions made in MF and clears ek so that the next MF call opens a new
		/// dialog, then calls ej.D().
		/// </summary>
		private void KC()
		{
			ek.DialogClosed -= new XG.WG(KC);
			BF.ans.KeyForwarded -= new PanelEventHub.TC(this.A);
			ek = null;
			ej.D();
		}

		private void NF(object e, EventArgs m)
		{
			LC();
		}

		/// <summary>
		/// Makes the grid row for the first selected event on awo()'s track the current row. A row
		/// matches when its track cell minus 1 equals track.Index and its event cell equals the
		/// event index. Only the first selected event is looked for, even when no row matches it.
		/// </summary>
		public void LC()
		{
			Track track = awo();
			foreach (TrackEvent trackEvent in track.Events)
			{
				if (trackEvent.Selected)
				{
					foreach (DataGridViewRow row in qw.Rows)
					{
						if ((int)row.Cells[IH.A(5965)].Value - 1 == track.Index)
						{
							int eventIndex = (int)row.Cells[IH.A(5976)].Value;
							if (eventIndex.Equals(trackEvent.Index))
							{
								qw.CurrentCell = row.Cells[0];
								break;
							}
						}
					}
					break;
				}
			}
		}

		/// <summary>
		/// Runs before the plug-in tree's context menu opens and only sets the visibility of jw, ss
		/// and kp. m.Cancel is never set.
		/// </summary>
		private void F(object e, CancelEventArgs m)
		{
			try
			{
				if (mo.SelectedNode != null)
				{
					// The effect options are shown only for FX and transition plug-in nodes, and
					// only while ef.ProjectState is ProjectOpen. Every other case hides them.
					if (mo.SelectedNode.Tag != null && ef.ProjectState == VegasEventMonitor.EventState.ProjectOpen)
					{
						PlugInNode plugInNode = ((PlugInOption)mo.SelectedNode.Tag).A;
						switch (((PlugInOption)mo.SelectedNode.Tag).OptionType)
						{
							case PlugInOption.PlugInOptionType.otFX:
							case PlugInOption.PlugInOptionType.otTransition:
								jw.Visible = true;
								ss.Visible = true;
								kp.Visible = true;
								return;
							default:
								jw.Visible = false;
								ss.Visible = false;
								kp.Visible = false;
								return;
						}
					}
				}
				jw.Visible = false;
				ss.Visible = false;
				kp.Visible = false;
			}
			catch
			{
			}
		}

		private void OF(object e, EventArgs m)
		{
			MC();
		}

		/// <summary>
		/// Opens ApplyFXWindow for the plug-in option on the selected tree node, using the track
		/// chosen in md. dx and the option are passed in and the window's fields are set before
		/// Show.
		/// </summary>
		private void MC()
		{
			PlugInOption e = (PlugInOption)mo.SelectedNode.Tag;
			if (e != null)
			{
				try
				{
					ApplyFXWindow m = new ApplyFXWindow();
					Track track = ((TrackItem)md.SelectedItem).track;
					m.Add(ref dx);
					m.ignore = true;
					m.trackindex = track.Index;
					m.reclist = ec;
					m.owner = this;
					m.Add(ref e);
					m.SelTrack = (TrackItem)md.SelectedItem;
					m.Show(this);
				}
				catch
				{
				}
			}
		}

		public string aws()
		{
			string e = "";
			int m = IntPtr.Size * 8;
			System.Version version = new System.Version(this.ProductVersion);
			string text = IH.A(9121) + version.ToString();
			e = text.Substring(0, text.Length - 2) + IH.A(9138) + m.ToString() + IH.A(9145);
			return e;
		}

		/// <summary>
		/// Runs only after the user picks Yes, and No is the default button. It sends a report with
		/// a log attachment and reports the outcome in a message box.
		/// </summary>
		private void PF(object e, EventArgs m)
		{
			if (MessageBox.Show(this, IH.A(22150), IH.A(22416), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}
			using (BF.ReportMailer report = new BF.ReportMailer())
			{
				try
				{
					string attachments = BF.aoa + IH.A(22475);
					string extraFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + IH.A(22518);
					// The extra file is joined to the attachment string only if it exists on disk.
					if (File.Exists(extraFile))
					{
						attachments = attachments + IH.A(22575) + extraFile;
					}
					report.A(IH.A(22578) + aws(), IH.A(22633), "", IH.A(22692), "", attachments);
					string message = IH.A(22743);
					BF.A(null, "", message, "");
					MessageBox.Show(this, IH.A(22782), IH.A(22843));
					attachments = BF.aoa + IH.A(22475);
				}
				catch (Exception ex)
				{
					// The message shows both the exception text and its inner exception.
					MessageBox.Show(this, IH.A(22874) + ex.Message + IH.A(8327) + ex.InnerException, IH.A(22939), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
		}

		private void QF(object e, EventArgs m)
		{
			this.PD();
		}

		private void OnRF(object e, EventArgs m)
		{
			this.PD();
		}

		/// <summary>
		/// Return runs the search PD and moves focus to list ro; Tab only moves focus. Both keys
		/// are suppressed.
		/// </summary>
		private void L(object e, KeyEventArgs m)
		{
			switch (m.KeyCode)
			{
				case Keys.Return:
					m.Handled = true;
					m.SuppressKeyPress = true;
					this.PD();
					ro.Focus();
					return;
				case Keys.Tab:
					m.Handled = true;
					m.SuppressKeyPress = true;
					ro.Focus();
					return;
			}
		}

		/// <summary>
		/// Builds the items for list ro. tt chooses CD indices or CD tracks over project markers or
		/// regions, and rd chooses markers over regions. With vs checked, only items whose label
		/// matches e are kept, but m = true keeps every project marker or region (not CD ones).
		/// Each item records whether it matched, rn shows the count, and on an exception the items
		/// gathered so far are returned.
		/// </summary>
		private ArrayList aww(string e, bool m = false)
		{
			ArrayList items = new ArrayList();
			MarkerItemList markers = new MarkerItemList();
			bool matchesOnly = vs.Checked;
			bool isEmpty = string.IsNullOrEmpty(e);
			try
			{
				if (!tt.Checked)
				{
					if (rd.Checked)
					{
						foreach (Marker marker in BF.ano.Project.Markers)
						{
							bool isMatch = BF.B(marker.Label.Trim(), e, true);
							if (!matchesOnly || isMatch || m)
							{
								// A marker is skipped if the list already has one at the same
								// position, so duplicate positions appear once.
								if (!markers.IsProjectMarkerPresent(marker.Position))
								{
									markers.Add(new VD(marker, fd, dy[IH.A(22986)].Default, isMatch, null, false));
								}
							}
						}
						// Media markers are gathered only when this option is set, and only from
						// tracks that are selected.
						if (dy[IH.A(23007)].Default)
						{
							foreach (Track track in BF.ano.Project.Tracks)
							{
								if (!track.Selected)
								{
									continue;
								}
								foreach (TrackEvent trackEvent in track.Events)
								{
									MediaMarkerList mediaMarkers = trackEvent.ActiveTake.Media.Markers;
									if (mediaMarkers.Count > 0)
									{
										foreach (MediaMarker mediaMarker in mediaMarkers)
										{
											bool isMatch = BF.B(mediaMarker.Label.Trim(), e, true);
											if (!matchesOnly || isMatch || m)
											{
												// A media marker is placed at event start plus its
												// offset, so an event starting at 10 s with a marker
												// at 2 s lands at 12 s. It is skipped if a marker
												// already sits there.
												if (!markers.IsProjectMarkerPresent(trackEvent.Start + mediaMarker.Position))
												{
													markers.Add(new VD(mediaMarker, fd, dy[IH.A(22986)].Default, isMatch, trackEvent.Start, true));
												}
											}
										}
									}
								}
							}
						}
						// The comparison from E is created once, stored in wy and reused for every
						// sort.
						if (wy == null)
						{
							wy = new Comparison<VD>(E);
						}
						markers.Sort(wy);
						items.Clear();
						items = markers.ToArrayList();
						rn.Text = items.Count.ToString() + IH.A(23032);
					}
					else
					{
						foreach (Sony.Vegas.Region region in BF.ano.Project.Regions)
						{
							bool isMatch = BF.B(region.Label.Trim(), e, true);
							if (!matchesOnly || isMatch || m)
							{
								items.Add(new XD(region, fd, dy[IH.A(10820)].Default, dy[IH.A(10839)].Default, dy[IH.A(22986)].Default, isMatch));
							}
						}
						rn.Text = items.Count.ToString() + IH.A(23071);
					}
				}
				else if (rd.Checked)
				{
					foreach (CDMarker cdMarker in BF.ano.Project.CDIndices)
					{
						bool isMatch = BF.B(cdMarker.Label.Trim(), e, true);
						if (!matchesOnly || isMatch)
						{
							items.Add(new VD(cdMarker, fd, dy[IH.A(22986)].Default, isMatch, null, false));
						}
					}
					rn.Text = items.Count.ToString() + IH.A(23110);
				}
				else
				{
					foreach (CDRegion cdRegion in BF.ano.Project.CDTracks)
					{
						bool isMatch = BF.B(cdRegion.Label.Trim(), e, true);
						if (!matchesOnly || isMatch)
						{
							items.Add(new XD(cdRegion, fd, dy[IH.A(10820)].Default, dy[IH.A(10839)].Default, dy[IH.A(22986)].Default, isMatch));
						}
					}
					rn.Text = items.Count.ToString() + IH.A(23161);
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(23212), ex.Message, "");
			}
			return items;
		}

		private void SF(object e, EventArgs m)
		{
			this.PD();
		}

		/// <summary>
		/// Dispatches shortcuts from local keys and from forwarded ones. Any Ctrl+Shift or Ctrl+Alt
		/// combination returns after its own switch, so it never reaches the Ctrl+F1 check, and
		/// keys not listed are left unhandled.
		/// </summary>
		public void A(ref KeyEventArgs e)
		{
			bool wasChecked;
			if (e.Control && e.Shift)
			{
				if (e.KeyCode == Keys.M)
				{
					e.Handled = true;
					this.MF(null, null);
				}
				return;
			}
			if (e.Control && e.Alt)
			{
				switch (e.KeyCode)
				{
					case Keys.E:
						e.Handled = true;
						LB(null, null);
						break;
					case Keys.C:
						e.Handled = true;
						this.T(null, null);
						break;
					case Keys.S:
						e.Handled = true;
						// Ctrl+Alt+S runs OG with tq forced on and then restores tq to its
						// previous value; Ctrl+Alt+A runs OG with tq as it is.
						wasChecked = tq.Checked;
						tq.Checked = true;
						this.OG(null, null);
						tq.Checked = wasChecked;
						break;
					case Keys.A:
						e.Handled = true;
						this.OG(null, null);
						break;
					case Keys.X:
					{
						e.Handled = true;
						// Uses the first row of the current selection to pick a video or audio
						// tool; with no row selected nothing runs.
						DataGridViewSelectedRowCollection selectedRows = qw.SelectedRows;
						GridRowTakeList selection = new GridRowTakeList(selectedRows, false, false);
						if (selection.Count == 0) break;
						ToolStripMenuItem menuItem = new ToolStripMenuItem();
						menuItem.Tag = new ExternalToolMenuTag();
						((ExternalToolMenuTag)menuItem.Tag).Tool = ed.A(selection[0].ajt.IsVideo());
						this.RunToolClick(menuItem, null);
						break;
					}
				}
				return;
			}
			if (e.Control && e.KeyCode == Keys.F1)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				string tabName;
				// Each known tab name opens its own target, and an unknown name does nothing.
				if ((tabName = qy.SelectedTab.Name) != null)
				{
					if (tabName == IH.A(23319))
					{
						Process.Start(IH.A(23470));
					}
					else if (tabName == IH.A(23348))
					{
						Process.Start(IH.A(23608));
					}
					else if (tabName == IH.A(23375))
					{
						Process.Start(IH.A(23752));
					}
					else if (tabName == IH.A(23396))
					{
						Process.Start(IH.A(23882));
					}
					else if (tabName == IH.A(23415))
					{
						Process.Start(IH.A(24012));
					}
					else if (tabName == IH.A(23436))
					{
						Process.Start(IH.A(24144));
					}
					else if (tabName == IH.A(19464))
					{
						Process.Start(IH.A(24269));
					}
					else if (tabName == IH.A(23453))
					{
						Process.Start(IH.A(24399));
					}
				}
			}
		}

		private void M(object e, KeyEventArgs m)
		{
			this.A(ref m);
		}

		/// <summary>
		/// Moves to the selected region's TogglePosition; with nothing selected it does nothing.
		/// </summary>
		private void TF(object e, EventArgs m)
		{
			if (ro.SelectedItems.Count > 0)
			{
				XD item = (XD)ro.SelectedItem;
				dw.GoTo(item.TogglePosition);
			}
		}

		/// <summary>
		/// Sets the transport selection to the selected region's start and length.
		/// </summary>
		private void UF(object e, EventArgs m)
		{
			XD item = (XD)ro.SelectedItem;
			BF.ano.Transport.SelectionStart = item.Region.Position;
			BF.ano.Transport.SelectionLength = item.Region.Length;
		}

		private void VF(object e, EventArgs m)
		{
			this.PD();
		}

		private void WF(object e, EventArgs m)
		{
			this.PD();
		}

		private void XF(object e, EventArgs m)
		{
			// Adds a marker with ry's trimmed text at the cursor. The returned flag is not used
			// further, and focus goes back to the grid.
			bool added = dw.Commit(BF.ano.Transport.CursorPosition, ry.Text.Trim(), true);
			qw.Focus();
		}

		/// <summary>
		/// Saves the cursor position and clears dr; ZF later moves the cursor back to this position
		/// unless dr has become true in the meantime.
		/// </summary>
		private void YF(object e, EventArgs m)
		{
			dr = false;
			dq = BF.ano.Transport.CursorPosition;
		}

		private void ZF(object e, EventArgs m)
		{
			if (!dr)
			{
				BF.ano.Transport.CursorPosition = dq;
			}
		}

		private void AG(object e, EventArgs m)
		{
			this.BG(null, null);
		}

		/// <summary>
		/// Acts only while ro.Tag is null and the option is enabled.
		/// </summary>
		private void BG(object e, EventArgs m)
		{
			if (ro.Tag == null)
			{
				if (dy[IH.A(24514)].Default)
				{
					NC();
				}
			}
		}

		/// <summary>
		/// Moves to the first selected item. It is read as a marker when rd is checked and dm is
		/// false, and as a region otherwise; an item of the other type is ignored by the as-cast.
		/// </summary>
		private void NC()
		{
			if (ro.SelectedItems.Count > 0)
			{
				try
				{
					ListBox.SelectedObjectCollection e = ro.SelectedItems;
					if (rd.Checked && !dm)
					{
						VD m = e[0] as VD;
						if (m != null)
						{
							dw.GoTo(m.Position);
							if (dy[IH.A(24537)].Default)
							{
								OC();
							}
						}
					}
					else
					{
						XD item = e[0] as XD;
						if (item != null)
						{
							dw.GoTo(item.TogglePosition);
							if (dy[IH.A(24537)].Default)
							{
								OC();
							}
						}
					}
				}
				catch
				{
				}
				// This step runs even if moving to the item threw.
				if (dy[IH.A(24554)].Default)
				{
					TG.GetEditHWND();
				}
			}
		}

		/// <summary>
		/// Starts playback and enables db; CG disables db and stops playback again.
		/// </summary>
		private void OC()
		{
			BF.ano.Transport.Play();
			db.Enabled = true;
			TG.GetEditHWND();
		}

		private void CG(object e, EventArgs m)
		{
			try
			{
				db.Enabled = false;
				BF.ano.Transport.Stop();
				if (!dy[IH.A(24554)].Default)
				{
					// The DoEvents calls let pending window messages run before and after focus
					// moves to ro, and then the host UI is refreshed.
					Application.DoEvents();
					ro.Focus();
					Application.DoEvents();
					BF.ano.UpdateUI();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// On a right click, the node under the pointer is selected before its menu opens, so the
		/// menu handlers act on the clicked node.
		/// </summary>
		private void C(object e, MouseEventArgs m)
		{
			if (m.Button == MouseButtons.Right)
			{
				mo.SelectedNode = mo.GetNodeAt(m.X, m.Y);
				if (mo.SelectedNode != null)
				{
					mo.ContextMenuStrip.Show(mo, m.Location);
				}
			}
		}

		private void D(object e, MouseEventArgs m)
		{
			Point position = Cursor.Position;
			ToolStripItem item = hh.GetItemAt(hh.PointToClient(position));
		}

		private void DG(object e, EventArgs m)
		{
			SC();
		}

		/// <summary>
		/// After he changes the node's entry, RC rebuilds the tree, and the node is found again by
		/// its text starting from the first root node and scrolled into view.
		/// </summary>
		private void EG(object e, EventArgs m)
		{
			string text = mh.SelectedNode.Text;
			he.B(text);
			RC();
			mh.SelectedNode = this.D(mh.Nodes[0], text);
			mh.SelectedNode.EnsureVisible();
		}

		private void FG(object e, EventArgs m)
		{
			string text = mh.SelectedNode.Text;
			he.C(text);
			RC();
			mh.SelectedNode = this.D(mh.Nodes[0], text);
			mh.SelectedNode.EnsureVisible();
		}

		/// <summary>
		/// Unlike EG and FG, this handler does not select any node after RC rebuilds the tree.
		/// </summary>
		private void GG(object e, EventArgs m)
		{
			he.A(mh.SelectedNode.Text);
			RC();
		}
	}

}
