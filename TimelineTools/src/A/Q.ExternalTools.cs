/*
 * Builds and handles the menus that run external tools on the media of track events listed in the
 * grid qw, plus handlers for saved positions, the tool list and grid column formatting. Each grid
 * row names its target through three cells: a track number that is one more than the track's
 * index, an event index, and an EventTakePair whose B is the take index; the handlers turn these
 * back into Track, TrackEvent and Take objects through BF.ano.Project. The menu-opening handlers
 * rebuild their drop-downs through A(TrackEvent, …) each time, which puts an ExternalToolMenuTag
 * on every tool item that RunToolClick reads back on click. Saved positions come from
 * SavedPositionList.tl_LoopQueue and dw, and clicking one moves the transport cursor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;
namespace A
{
	public sealed partial class Q : UserControl
	{
		public void A(TrackEvent e, System.Windows.Forms.ToolStripItemCollection m, bool @as, bool by, DynamicContextMenu @do = null)
		{
			try
			{
				int toolIndex = 0;
				List<ToolStripItem> menuItems = new List<ToolStripItem>();
				System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = qw.SelectedRows;
				// The track cell holds one more than the track index, so a value of 3 selects
				// Tracks[2]. If no row is selected, indexing [0] throws and the outer catch
				// reports it.
				Track track = ((BaseList<Track>)BF.ano.Project.Tracks)[(int)dataGridViewSelectedRowCollection[0].Cells[IH.A(5965)].Value - 1];
				TrackEvent selectedEvent = ((BaseList<TrackEvent>)track.Events)[(int)dataGridViewSelectedRowCollection[0].Cells[IH.A(5976)].Value];
				// With several rows selected, the event from the first selected row replaces the
				// passed event in ei.
				ei = (!by) ? e : selectedEvent;
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(IH.A(12928));
				toolStripMenuItem.Click += ShowInFolderClick;
				toolStripMenuItem.Name = IH.A(12973);
				menuItems.Add(toolStripMenuItem);
				if (@do != null)
				{
					@do.A(menuItems[menuItems.Count - 1]);
				}
				// A missing media file ends the menu after the first item, whose text is swapped.
				// At this point menuItems holds only that item, so the Count check always passes.
				if (!System.IO.File.Exists(e.ActiveTake.MediaPath))
				{
					if (menuItems.Count > 0)
					{
						toolStripMenuItem.Text = IH.A(12990);
						ToolStripItem[] menuItemArray = menuItems.ToArray();
						m.AddRange(menuItemArray);
					}
					return;
				}
				bool needSeparator = true;
				checked
				{
					// toolIndex counts every tool in ed, including those skipped for media type, so item
					// names stay tied to the tool's position in ed rather than to the position in
					// this menu.
					foreach (ExternalTool tool in ed)
					{
						// A tool is offered only when its VideoTool flag matches the event's media
						// type. Non-matching tools still advance toolIndex.
						if ((e.MediaType == Sony.Vegas.MediaType.Video && tool.VideoTool) || (e.MediaType == Sony.Vegas.MediaType.Audio && !tool.VideoTool))
						{
							// With a multi-row selection, only tools flagged MultiFileInput are
							// listed.
							if (by && !tool.MultiFileInput)
							{
								continue;
							}
							// Exactly one separator goes before the first listed tool, and none is
							// added if no tool qualifies.
							if (needSeparator)
							{
								needSeparator = false;
								menuItems.Add(new ToolStripSeparator());
								if (@do != null)
								{
									@do.A(menuItems[menuItems.Count - 1]);
								}
							}
							ToolStripMenuItem toolItem = new ToolStripMenuItem(tool.Title);
							toolItem.Click += RunToolClick;
							toolItem.Text = tool.Title;
							// For example, with three tools in ed the suffixes are 0, 1 and 2. The
							// trailing open item later uses toolIndex after the loop, which is 3,
							// so names never collide.
							toolItem.Name = IH.A(13051) + toolIndex.ToString();
							if (tool.KeystrokeEditor)
							{
								// VB clears the flag on other tools of the same VideoTool kind, so
								// this Ctrl+Alt+X shortcut is not shared within a kind.
								toolItem.ShortcutKeys = (Keys.X | Keys.Control | Keys.Alt);
							}
							ExternalToolMenuTag toolTag = new ExternalToolMenuTag();
							toolTag.Event = e;
							toolTag.Tool = tool;
							toolTag.IsContextMenu = @as;
							toolItem.Tag = toolTag;
							menuItems.Add(toolItem);
							if (@do != null)
							{
								@do.A(menuItems[menuItems.Count - 1]);
							}
						}
						toolIndex++;
					}
					// The open item appears for a single selected row, or when tc or td is checked
					// for the selected event's type.
					if (dataGridViewSelectedRowCollection.Count == 1 || ((selectedEvent.IsAudio() && tc.Checked) || (selectedEvent.IsVideo() && td.Checked)))
					{
						menuItems.Add(new ToolStripSeparator());
						toolStripMenuItem = new ToolStripMenuItem(IH.A(13060));
						toolStripMenuItem.Click += RunToolClick;
						toolStripMenuItem.Name = IH.A(13051) + toolIndex.ToString();
						ExternalToolMenuTag openTag = new ExternalToolMenuTag();
						openTag.Event = e;
						// An empty tool path sends RunToolClick to the file association lookup
						// instead of a fixed program.
						openTag.Tool = new ExternalTool(toolStripMenuItem.Text, "", false, false, false);
						openTag.IsContextMenu = @as;
						toolStripMenuItem.Tag = openTag;
						menuItems.Add(toolStripMenuItem);
						if (@do != null)
						{
							@do.A(menuItems[menuItems.Count - 1]);
						}
					}
					// Context menus get one more item after a separator; no click handler is
					// attached to it here.
					if (@as)
					{
						menuItems.Add(new ToolStripSeparator());
						ToolStripMenuItem toolStripMenuItem3 = new ToolStripMenuItem(IH.A(13145));
						menuItems.Add(toolStripMenuItem3);
						if (@do != null)
						{
							@do.A(menuItems[menuItems.Count - 1]);
						}
					}
					if (menuItems.Count > 0)
					{
						ToolStripItem[] menuItemArray = menuItems.ToArray();
						m.AddRange(menuItemArray);
					}
				}
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(13166), ex.Message, "");
			}
		}

		/// <summary>
		/// Groups the media files of all selected rows by directory and calls ExplorerSelect.A once
		/// per directory with that directory's files. Rows whose file no longer exists are skipped.
		/// Two rows using the same media add the path twice. Any exception is swallowed, and the
		/// finally block always returns focus to qw.
		/// </summary>
		private void ShowInFolderClick(object e, System.EventArgs m)
		{
			try
			{
				System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = qw.SelectedRows;
				List<string> folderFiles = null;
				Dictionary<string, List<string>> filesByFolder = new Dictionary<string, List<string>>();
				foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewSelectedRowCollection)
				{
					Track track = ((BaseList<Track>)BF.ano.Project.Tracks)[(int)row.Cells[IH.A(5965)].Value - 1];
					TrackEvent trackEvent = ((BaseList<TrackEvent>)track.Events)[(int)row.Cells[IH.A(5976)].Value];
					// The take comes from the EventTakePair's B, not from the event's active take.
					Sony.Vegas.Take take = ((BaseList<Sony.Vegas.Take>)trackEvent.Takes)[((EventTakePair)row.Cells[IH.A(5987)].Value).B];
					string mediaPath = take.Media.KeyString.Trim();
					string directoryName = System.IO.Path.GetDirectoryName(mediaPath);
					if (System.IO.File.Exists(mediaPath))
					{
						checked
						{
							if (filesByFolder.ContainsKey(directoryName))
							{
								folderFiles = filesByFolder[directoryName];
								folderFiles.Add(take.Media.KeyString.Trim());
								filesByFolder[directoryName] = folderFiles;
							}
							else
							{
								folderFiles = new List<string>();
								folderFiles.Add(take.Media.KeyString.Trim());
								filesByFolder.Add(directoryName, folderFiles);
							}
						}
					}
				}
				Dictionary<string, List<string>>.KeyCollection keys = filesByFolder.Keys;
				foreach (string folder in keys)
				{
					ExplorerSelect.A(folder, filesByFolder[folder].ToArray());
				}
			}
			catch
			{
			}
			finally
			{
				qw.Focus();
			}
		}


		/// <summary>
		/// Finds the first event on the current track, hands it to SavedPositionList.GoToEvent unless fg is set, and
		/// moves the grid's current cell to the row for that track, event and active take.
		/// </summary>
		public void UB()
		{
			Track track = awo();
			if (track != null)
			{
				TrackEvent trackEvent = BF.B(track, 0, null);
				if (trackEvent != null)
				{
					if (!fg)
					{
						SavedPositionList.GoToEvent(trackEvent);
					}
					foreach (System.Windows.Forms.DataGridViewRow row in qw.Rows)
					{
						checked
						{
							if (trackEvent.Track.Index == (int)row.Cells[IH.A(5965)].Value - 1 && trackEvent.Index == (int)row.Cells[IH.A(5976)].Value && trackEvent.ActiveTake.Index == ((EventTakePair)row.Cells[IH.A(5987)].Value).B)
							{
								// Only the first row matching track, event and active take is made
								// current.
								qw.CurrentCell = row.Cells[0];
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Resolves the track to act on, in this order: the track of the item selected in qx; the
		/// track of the first selected grid row; the track of the first grid row; the first project
		/// track with Selected set. Returns null when qx has nothing selected or none of these
		/// apply.
		/// </summary>
		public Track awo()
		{
			Track track = null;
			TrackItem trackItem = (TrackItem)qx.SelectedItem;
			if (trackItem == null)
			{
				return null;
			}
			track = ((trackItem.track != null) ? trackItem.track : null);
			if (track == null)
			{
				Track selectedRowTrack = null;
				System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = qw.SelectedRows;
				if (dataGridViewSelectedRowCollection.Count > 0)
				{
					// The loop breaks after one pass, so only the first selected row is read.
					foreach (System.Windows.Forms.DataGridViewRow row in dataGridViewSelectedRowCollection)
					{
						checked
						{
							selectedRowTrack = ((BaseList<Track>)BF.ano.Project.Tracks)[(int)row.Cells[IH.A(5965)].Value - 1];
						}
						break;
					}
					track = selectedRowTrack;
				}
				else
				{
					if (qw.Rows.Count > 0)
					{
						checked
						{
							return ((BaseList<Track>)BF.ano.Project.Tracks)[(int)qw.Rows[0].Cells[IH.A(5965)].Value - 1];
						}
					}
					foreach (Track projectTrack in (BaseList<Track>)BF.ano.Project.Tracks)
					{
						if (projectTrack.Selected)
						{
							return projectTrack;
						}
					}
				}
			}
			return track;
		}

		/// <summary>
		/// Runs before the grid's menu opens and sets item visibility from the qx selection and the
		/// grid selection. The tool submenu hs is rebuilt in the finally block, so it is refreshed
		/// even when an earlier step threw.
		/// </summary>
		private void A(object e, CancelEventArgs m)
		{
			System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = qw.SelectedRows;
			TrackEvent trackEvent = null;
			try
			{
				Track track = null;
				bool hasTrack = false;
				TrackItem trackItem = qx.SelectedItem as TrackItem;
				if (trackItem != null)
				{
					track = ((trackItem.track != null) ? trackItem.track : null);
				}
				hasTrack = (track != null);
				// If qx has no selection, trackItem is null, this line throws, and the catch
				// swallows it; the finally block still runs with trackEvent null. Otherwise wb
				// shows only for a single video track, not for the all-audio or all-video items.
				bool visible = (!trackItem.AllAudioTracks && !trackItem.AllVideoTracks) ? trackItem.track.IsVideo() : false;
				ti.Visible = (dataGridViewSelectedRowCollection.Count == 1);
				wb.Visible = visible;
				kn.Checked = (ek != null);
				hs.Visible = true;
				it.Visible = true;
				kh.Visible = hasTrack;
				jl.Visible = hasTrack;
				jo.Visible = hasTrack;
				jn.Visible = hasTrack;
				ja.Visible = hasTrack;
				jb.Visible = hasTrack;
				hr.Visible = hasTrack;
				jm.Visible = ((eg.Count > 0) ? hasTrack : false);
				track = awo();
				hm.Visible = !dx[IH.A(10084)].Default;
				if (track != null)
				{
					// The event index is taken from the first selected row but looked up on the
					// track returned by awo.
					trackEvent = ((BaseList<TrackEvent>)track.Events)[(int)dataGridViewSelectedRowCollection[0].Cells[IH.A(5976)].Value];
				}
			}
			catch
			{
			}
			finally
			{
				if (trackEvent != null)
				{
					hs.DropDownItems.Clear();
					hs.Visible = false;
					it.Visible = false;
					// Events whose media key contains the IH.A(13257) text get no tool submenu,
					// and hs and it stay hidden.
					if (!trackEvent.ActiveTake.Media.KeyString.Contains(IH.A(13257)))
					{
						em = trackEvent;
						// The submenu is built in multi-row mode when more than one row is
						// selected, which limits it to MultiFileInput tools.
						A(trackEvent, hs.DropDownItems, false, dataGridViewSelectedRowCollection.Count > 1, hh);
						hs.Visible = true;
						sx.Visible = true;
						it.Visible = true;
					}
				}
				// The plural part is chosen by count, for example eg.Count of 1 picks IH.A(13317)
				// and 2 picks IH.A(13302).
				jm.Text = IH.A(13268) + eg.Count + IH.A(13279) + ((eg.Count == 1) ? IH.A(13317) : IH.A(13302)) + IH.A(13328);
				kh.Visible = (eg.Count > 0);
				qw.Focus();
			}
		}

		/// <summary>
		/// Launches the tool stored in the clicked item's tag on the media of every selected row.
		/// All paths are joined into one argument string. Failures are swallowed, and focus returns
		/// to qw.
		/// </summary>
		private void RunToolClick(object e, System.EventArgs m)
		{
			try
			{
				System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = qw.SelectedRows;
				ExternalToolMenuTag toolTag = ((System.Windows.Forms.ToolStripMenuItem)e).Tag as ExternalToolMenuTag;
				ExternalTool tool = toolTag.Tool;
				if (tool == null)
				{
					return;
				}
				GridRowTakeList selection = new GridRowTakeList(dataGridViewSelectedRowCollection, true, true);
				// The same IH.A(13397) text is placed on both sides of the tool path, and on both
				// sides of each media path below.
				string fileName = IH.A(13397) + tool.Path + IH.A(13397);
				string commandLine = "";
				List<string> fileArguments = new List<string>();
				foreach (GridRowTake rowTake in selection)
				{
					// Each piece carries its own trailing text, so the paths are concatenated with
					// no added separator.
					if (tool.Path.Length > 0)
					{
						fileArguments.Add(IH.A(13397) + rowTake.ajv.Media.KeyString.Trim() + IH.A(13400));
					}
					else
					{
						fileArguments.Add(rowTake.ajv.Media.KeyString.Trim() + IH.A(10258));
					}
				}
				// Disposed before launch; the path strings were already copied into fileArguments.
				selection.Dispose();
				foreach (string fileArgument in fileArguments)
				{
					commandLine += fileArgument;
				}
				if (tool.Path.Length > 0)
				{
					System.Diagnostics.Process process = System.Diagnostics.Process.Start(fileName, commandLine);
				}
				else
				{
					FileAssociationLookup associations = new FileAssociationLookup();
					// With no tool path, fileArguments[0] picks the associated program, so the extension of
					// the first file decides for the whole selection. An empty selection throws
					// here and is swallowed.
					string application = associations.GetAppPath(System.IO.Path.GetExtension(fileArguments[0]));
					// Nothing starts when the lookup returns an empty application path.
					if (application.Length > 0)
					{
						System.Diagnostics.Process process = System.Diagnostics.Process.Start(application, commandLine);
					}
				}
			}
			catch
			{
			}
			finally
			{
				qw.Focus();
			}
		}

		/// <summary>
		/// Opens ExternalToolDialog on the tool selected in ot and inserts the dialog's result into
		/// ed. The result is read from editor.A whatever the dialog returned, and a null result
		/// changes nothing.
		/// </summary>
		private void VB(object e, System.EventArgs m)
		{
			ExternalTool selectedTool = (ExternalTool)ot.SelectedItem;
			ExternalToolDialog editor = new ExternalToolDialog();
			editor.aty = this;
			try
			{
				editor.A = selectedTool;
				System.Windows.Forms.DialogResult dialogResult = editor.ShowDialog(this);
				if (editor.A != null)
				{
					// When the edited tool is a keystroke editor, the flag is cleared on every
					// tool in ed that has it set and the same VideoTool value.
					if (editor.A.KeystrokeEditor)
					{
						using (List<ExternalTool>.Enumerator toolEnumerator = ed.GetEnumerator())
						{
							while (toolEnumerator.MoveNext())
							{
								ExternalTool existingTool = toolEnumerator.Current;
								if (existingTool.KeystrokeEditor == editor.A.KeystrokeEditor && existingTool.VideoTool == editor.A.VideoTool)
								{
									existingTool.KeystrokeEditor = false;
								}
							}
						}
					}
					// The new tool is inserted at the index ed.A gives for the previously selected
					// tool, and that index is reselected after QD.
					int index = ed.A(selectedTool);
					ed.Insert(index, editor.A);
					QD();
					ot.SelectedIndex = index;
				}
			}
			catch
			{
			}
			finally
			{
				// The dialog is closed in finally, so it is closed even when insertion throws.
				editor.Close();
			}
		}

		/// <summary>
		/// After an OK confirmation, commits the items selected in ro to dw, as markers when rd is
		/// checked and as regions otherwise, then refills dw. Errors are reported through BF.A.
		/// </summary>
		private void OnWB(object e, System.EventArgs m)
		{
			try
			{
				if (MessageBox.Show(this, IH.A(13405), IH.A(13631), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
				{
					return;
				}
				System.Windows.Forms.ListBox.SelectedObjectCollection selectedItems = ro.SelectedItems;
				if (rd.Checked)
				{
					foreach (VD markerItem in selectedItems)
					{
						bool flag = dw.Commit(markerItem.Position, markerItem.Marker.Label, true);
					}
				}
				else
				{
					foreach (XD regionItem in selectedItems)
					{
						// Each region yields two entries: its start position with IH.A(13706)
						// before the label, and its end with IH.A(13709) after the label.
						bool flag = dw.Commit(((Marker)regionItem.Region).Position, IH.A(13706) + ((Marker)regionItem.Region).Label, true);
						bool flag2 = dw.Commit(regionItem.Region.End, ((Marker)regionItem.Region).Label + IH.A(13709), true);
					}
				}
				dw.ReFill(false);
			}
			catch (Exception ex)
			{
				BF.A(ex, IH.A(13712), ex.Message, "");
			}
		}

		private void XB(object e, System.EventArgs m)
		{
			SavedPositionList markers = dw;
			if (ww == null)
			{
				// The comparison delegate is created once and cached in ww, so later sorts reuse
				// it.
				ww = C;
			}
			markers.Sort(ww);
			dw.ReFill(false);
			countUpdateBoardTriggered();
			qw.Focus();
		}

		private void YB(object e, System.EventArgs m)
		{
			SavedPositionList markers = dw;
			if (wx == null)
			{
				wx = D;
			}
			// The list is sorted with D and then reversed, so the final order is the reverse of
			// D's order.
			markers.Sort(wx);
			dw.Reverse();
			dw.ReFill(false);
			countUpdateBoardTriggered();
			qw.Focus();
		}

		/// <summary>
		/// Asks only when there are saved positions; the selected index from qg is handed to
		/// dw.DeleteSelectedLine.
		/// </summary>
		private void ZB(object e, System.EventArgs m)
		{
			if (dw.Count > 0 && MessageBox.Show(this, IH.A(13791), IH.A(13937), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Cancel)
			{
				int selectedIndex = qg.SelectedIndex;
				dw.DeleteSelectedLine(selectedIndex);
			}
		}

		/// <summary>
		/// Runs before the second menu opens. Fills ic with tools for the event under the transport
		/// cursor on awo's track, then fills sa with the saved loop positions. Exceptions are
		/// swallowed.
		/// </summary>
		private void B(object e, CancelEventArgs m)
		{
			try
			{
				Track track = null;
				TrackItem trackItem = (TrackItem)qx.SelectedItem;
				object pickedTrack;
				if (!(trackItem.track != null))
				{
					pickedTrack = null;
				}
				else
				{
					pickedTrack = trackItem.track;
				}
				track = (Track)pickedTrack;
				bool enabled = track != null;
				kg.Enabled = enabled;
				ic.DropDownItems.Clear();
				ic.Visible = false;
				Track targetTrack = awo();
				// Returning here skips the sa update, so sa keeps its previous items and Enabled
				// state.
				if (targetTrack == null || ((BaseList<TrackEvent>)targetTrack.Events).Count == 0)
				{
					return;
				}
				TrackEvent trackEvent = SavedPositionList.GetEventAtCursor(BF.ano.Transport.CursorPosition, targetTrack);
				if (trackEvent != null)
				{
					if (!trackEvent.ActiveTake.Media.KeyString.Contains(IH.A(13257)))
					{
						em = trackEvent;
						A(trackEvent, ic.DropDownItems, false, false, ht);
						ic.Visible = true;
						// The items enumerated here come from hs.DropDownItems, not from the ic
						// items just built; each is passed to ht.A.
						IEnumerator dropDownEnumerator = hs.DropDownItems.GetEnumerator();
						try
						{
							while (dropDownEnumerator.MoveNext())
							{
								object dropDownItem = dropDownEnumerator.Current;
								ht.A(dropDownItem);
							}
						}
						finally
						{
							IDisposable disposable = dropDownEnumerator as IDisposable;
							if (disposable != null)
							{
								disposable.Dispose();
							}
						}
					}
				}
				sa.DropDownItems.Clear();
				// An empty loop queue leaves sa disabled and with no items.
				if (SavedPositionList.tl_LoopQueue.Count == 0)
				{
					sa.Enabled = false;
					return;
				}
				sa.Enabled = true;
				A(sa.DropDownItems, ht);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Adds one menu item per saved position in tl_LoopQueue, in queue order. Each item is
		/// tagged with its SavedPosition, named with the same prefix as the tool items plus a
		/// counter from 0, and given click and hover handlers.
		/// </summary>
		public void A(System.Windows.Forms.ToolStripItemCollection e, DynamicContextMenu m)
		{
			int positionIndex = 0;
			List<ToolStripItem> menuItems = new List<ToolStripItem>();
			foreach (SavedPosition position in SavedPositionList.tl_LoopQueue)
			{
				checked
				{
					ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
					toolStripMenuItem.Click += PositionItemClick;
					toolStripMenuItem.MouseHover += PositionItemHover;
					toolStripMenuItem.Text = position.ToPositionString();
					toolStripMenuItem.Name = IH.A(13051) + positionIndex.ToString();
					toolStripMenuItem.Tag = position;
					menuItems.Add(toolStripMenuItem);
					if (m != null)
					{
						m.A(menuItems[menuItems.Count - 1]);
					}
					positionIndex++;
				}
			}
			if (menuItems.Count > 0)
			{
				ToolStripItem[] menuItemArray = menuItems.ToArray();
				e.AddRange(menuItemArray);
			}
		}

		/// <summary>
		/// Hovering an item moves the transport cursor to that position before any click.
		/// </summary>
		private void PositionItemHover(object e, System.EventArgs m)
		{
			SavedPosition position = ((System.Windows.Forms.ToolStripMenuItem)e).Tag as SavedPosition;
			BF.ano.Transport.CursorPosition = (Timecode)position;
		}

		/// <summary>
		/// Sets dr, moves the cursor to the tagged position, scrolls the view with the
		/// CenterInWindow setting, and records the position through Update_CurrentPosition3. Errors
		/// are swallowed, and focus returns to qw.
		/// </summary>
		private void PositionItemClick(object e, System.EventArgs m)
		{
			try
			{
				dr = true;
				SavedPosition position = ((System.Windows.Forms.ToolStripMenuItem)e).Tag as SavedPosition;
				BF.ano.Transport.CursorPosition = (Timecode)position;
				BF.ano.Transport.ViewCursor(SavedPositionList.CenterInWindow);
				SavedPositionList.Update_CurrentPosition3((Timecode)position);
			}
			catch
			{
			}
			finally
			{
				qw.Focus();
			}
		}

		private void CC(object e, System.EventArgs m)
		{
			QD();
		}

		private void DC(object e, System.EventArgs m)
		{
			QD();
		}

		private void EC(object e, System.EventArgs m)
		{
			System.Diagnostics.Process process = System.Diagnostics.Process.Start(IH.A(13994));
		}

		/// <summary>
		/// Does nothing while dg is set. Otherwise, inside one undo block, deselects every event on
		/// awo's track and then calls F(false).
		/// </summary>
		private void FC(object e, System.EventArgs m)
		{
			if (!dg)
			{
				using (UndoBlock undoBlock = new UndoBlock(IH.A(14093)))
				{
					try
					{
						Track track = awo();
						if (track == null || ((BaseList<TrackEvent>)track.Events).Count == 0)
						{
							// The early return still disposes the UndoBlock through using, but it
							// skips the refocus of qw below.
							return;
						}
						IEnumerator<TrackEvent> eventEnumerator = ((BaseList<TrackEvent>)track.Events).GetEnumerator();
						try
						{
							while (eventEnumerator.MoveNext())
							{
								eventEnumerator.Current.Selected = false;
							}
						}
						finally
						{
							if (eventEnumerator != null)
							{
								eventEnumerator.Dispose();
							}
						}
						F(false);
					}
					catch
					{
					}
					qw.Focus();
				}
			}
		}

		/// <summary>
		/// Styles each grid column by name as it is added. Columns whose names match no branch are
		/// left unchanged.
		/// </summary>
		private void A(object e, System.Windows.Forms.DataGridViewColumnEventArgs m)
		{
			string name = m.Column.Name;
			if (name == null)
			{
				return;
			}
			if (name == IH.A(5976))
			{
				m.Column.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			}
			else if (name == IH.A(5987))
			{
				m.Column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
				m.Column.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			}
			else if (name == IH.A(14164))
			{
				bool isVideo = true;
				TrackItem trackItem = (TrackItem)qx.SelectedItem;
				if (trackItem != null)
				{
					// Header text follows the qx selection: a single track uses its IsVideo, an
					// all-tracks item uses AllVideoTracks, and with no selection the video text is
					// used.
					isVideo = (trackItem.track != null) ? trackItem.track.IsVideo() : trackItem.AllVideoTracks;
				}
				m.Column.HeaderText = (isVideo ? IH.A(14323) : IH.A(14302));
				m.Column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
				m.Column.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			}
			else if (name == IH.A(14173))
			{
				m.Column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
				m.Column.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
				m.Column.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			}
			else if (name == IH.A(14184))
			{
				m.Column.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
				m.Column.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
			}
			else if (name == IH.A(14197) || name == IH.A(14210) || name == IH.A(14223))
			{
				m.Column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
				m.Column.DefaultCellStyle.Font = new System.Drawing.Font(IH.A(14348), 10f, System.Drawing.FontStyle.Regular);
			}
			else if (name == IH.A(14234))
			{
				m.Column.HeaderText = IH.A(14367);
				m.Column.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			}
			else if (name == IH.A(14251))
			{
				m.Column.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			}
			else if (name == IH.A(14266))
			{
				m.Column.HeaderText = IH.A(14386);
				m.Column.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			}
			else if (name == IH.A(14285))
			{
				m.Column.HeaderText = IH.A(14407);
				m.Column.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			}
		}

		private void GC(object e, System.EventArgs m)
		{
			VB();
		}
	}
}
