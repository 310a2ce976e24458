/*
 * Shows a tabbed dialog over the host timeline grid: one tab writes the checked grid columns to a
 * delimited text file, the other writes a batch script of Export commands and stores tag entries
 * in the XML profile. The caller fills DataGrid, VisibleCols, the three path properties,
 * XmlWrapper, txtProfile and ParentForm before showing it, and Load copies them into the controls.
 * Both tasks map each grid row back to the project through its track-number and event-index cells
 * and skip events whose active media key contains TimelineExportNames.ReservedMedia. Exit handlers
 * copy the edited paths back into the properties and hide the form, leaving the results for the
 * caller to read.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Data;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Sony.Vegas;
using A;
using RicherTextBox;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.AddOn.Mix;
using Un4seen.Bass.Misc;
using System.DirectoryServices;
using System.Security.Cryptography;

namespace TimelineTools
{
	public sealed class S : Form {
		/*
		 *	CONFIGURE EXPORT DIALOG
		 */
		public IXmlItem XmlWrapper = null;
		/// <summary>
		/// Receives the error text when an export fails, so it must be set before an export can
		/// fail.
		/// </summary>
		public StatusTextScope txtProfile;
		public System.Windows.Forms.Control ParentForm;

		/// <summary>
		/// Set by SetDelimiterChar just before each export; an empty value makes the export stop
		/// with a message.
		/// </summary>
		private string delimiter = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip mainToolTip;

		private System.Windows.Forms.TabControl tabsMain;
		private System.Windows.Forms.TabPage tabExportData;

		private System.Windows.Forms.CheckBox chkIncludeGenMedia;
		private System.Windows.Forms.CheckBox chkIncludeHdr;
		private System.Windows.Forms.Button exportBtnSave;
		private System.Windows.Forms.Button exportBtnDone;
		private System.Windows.Forms.Button exportBtnOpenSaveDialog;
		private System.Windows.Forms.TextBox exportTxtSaveFile;
		private System.Windows.Forms.Button btnUpdateSaveExport;
		private System.Windows.Forms.Button btnDeselectAll;
		private System.Windows.Forms.Label lblDelimeter;
		private System.Windows.Forms.TextBox txtDelimeter;
		private System.Windows.Forms.RadioButton rdoDelimComma;
		private System.Windows.Forms.RadioButton rdoDelimOther;
		private System.Windows.Forms.RadioButton rdoDelimTab;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckedListBox clbExportData;
		private System.Windows.Forms.TabPage tabBatch;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnBatchToggleLocationPickerDialog;
		private System.Windows.Forms.TextBox txtBatchLocation;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnExecBatch;
		private System.Windows.Forms.Button btnBatchCancel;
		private System.Windows.Forms.CheckBox chkBatchUpdateMediaPath;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOpenBatchSaveDialog;
		private System.Windows.Forms.TextBox txtBatchSaveFile;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.CheckBox chkMoveSourceToScriptsFolder;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabUpdateMediaPaths;
		private System.Windows.Forms.GroupBox grpMediaTypes;
		private System.Windows.Forms.CheckBox chkUpdateAudio;
		private System.Windows.Forms.CheckBox chkUpdateVideo;
		private System.Windows.Forms.GroupBox grpProject;
		private System.Windows.Forms.RadioButton rdoLocalProject;
		private System.Windows.Forms.RadioButton rdoActiveProject;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblUpdateMediafolder;
		private System.Windows.Forms.Button btnOpenUpdateLocationDialog;
		private System.Windows.Forms.TextBox txtUpdateLocation;
		private System.Windows.Forms.CheckBox chkStripTags;
		private System.Windows.Forms.Button btnUpdateMedia;
		private System.Windows.Forms.Button btnUpdateCancel;
		private System.Windows.Forms.CheckBox chkOpenWhenDone;
		private System.Windows.Forms.Button btnHelp;

		private string exportPath;
		private string batchPath;
		private string batchLocation;

		private AutoFitGridView dataGrid;
		private Track selectedTrack;
		/// <summary>
		/// One flag per grid column, read on Load by column index and written back by list position
		/// after a successful export.
		/// </summary>
		private bool[] visibleCols;

		private bool includeHeader;
		private bool includeGenMedia;
		/// <summary>
		/// 0 for comma, 1 for tab, 2 for the custom text; the radio Click handlers set it and Load
		/// re-checks the matching button from it.
		/// </summary>
		private int delimSelect;
		/// <summary>
		/// The custom delimiter text shown in txtDelimeter; stored back only after a successful
		/// export.
		/// </summary>
		private string delimChar;
		private bool openWhenDone;


		public bool IncludeHdr {
			get { return this.includeHeader; }
			set { this.includeHeader = value; }
		}

		public bool IncludeGenMedia {
			get { return this.includeGenMedia; }
			set { this.includeGenMedia = value; }
		}

		public int DelimSelect {
			get { return this.delimSelect; }
			set { this.delimSelect = value; }
		}

		public string DelimChar {
			get { return this.delimChar; }
			set { this.delimChar = value; }
		}

		public bool OpenWhenDone {
			get { return this.openWhenDone; }
			set { this.openWhenDone = value; }
		}
		public string ExportPath {
			get { return exportPath; }
			set { exportPath = value; }
		}

		public string BatchPath {
			get { return batchPath; }
			set { batchPath = value; }
		}

		public string BatchLocation {
			get { return batchLocation; }
			set { batchLocation = value; }
		}


		/// <summary>
		/// ExportPath, BatchPath and BatchLocation are left unset here; Load calls GetFileName and
		/// Trim on the first two, so the caller must assign them before showing the dialog.
		/// </summary>
		public S() {
			InitializeComponent();
			// The Update Media tab is built by the designer but removed here, so it never shows to
			// the user.
			tabsMain.TabPages.Remove(tabUpdateMediaPaths);

			this.IncludeHdr = true;
			this.IncludeGenMedia = false;
			this.DelimSelect = 0;
			this.DelimChar = "";
		}
		
		/// <summary>
		/// The grid rows must carry the track, event and take-pair cells that the export and batch
		/// loops read by name.
		/// </summary>
		public AutoFitGridView DataGrid {
			get { return this.dataGrid; }
			set { this.dataGrid = value; }
		}

		public Track SelectedTrack {
			get { return this.selectedTrack; }
			set { this.selectedTrack = value; }
		}
		
		public bool[] VisibleCols {
			get { return this.visibleCols; }
			set { this.visibleCols = value; }
		}
		

		/// <summary>
		/// Fills the controls from the properties; the checked list gets one entry per grid column,
		/// in column order, named by column.Name.
		/// </summary>
		void DlgConfigLoad(object sender, EventArgs e) {
			TG.centeringForm(ParentForm, this);
			// An export path that names only a folder (empty file-name part) gets a default file
			// name appended; the trimmed folder is used as-is, so it must already end in a
			// separator for the result to land inside it.
			ExportPath = (Path.GetFileName(ExportPath).Length > 0) ? ExportPath : ExportPath.Trim() + "TimelineTools_NewExport.txt";
			// Same rule as the export path: a folder-only batch path gets a default script file
			// name appended.
			BatchPath = (Path.GetFileName(BatchPath).Length > 0) ? BatchPath : BatchPath.Trim() + "TimelineTools_AudioMerge_TargetScript.txt";
			
			// Example: an ExportPath of C:\out\ has been turned into
			// C:\out\TimelineTools_NewExport.txt by the line above before it is shown here.
			txtBatchSaveFile.Text = BatchPath;
			exportTxtSaveFile.Text = ExportPath;
			txtBatchLocation.Text = BatchLocation;

			foreach (DataGridViewColumn column in this.DataGrid.Columns) {
				// The checked state comes from VisibleCols by grid column index, so VisibleCols
				// must hold at least as many entries as the grid has columns.
				int index = clbExportData.Items.Add(column.Name, this.VisibleCols[column.Index]);
			}

			// Any DelimSelect outside 0..2 falls back to the comma delimiter.
			switch (this.DelimSelect) {
				case 0:
					rdoDelimComma.Checked = true;
					break;
				case 1:
					rdoDelimTab.Checked = true;
					break;
				case 2:
					rdoDelimOther.Checked = true;
					break;
				default:
					rdoDelimComma.Checked = true;
					break;
			}

			chkIncludeGenMedia.Checked = this.IncludeGenMedia;
			chkIncludeHdr.Checked = this.IncludeHdr;
			chkOpenWhenDone.Checked = this.OpenWhenDone;
			txtDelimeter.Text = this.DelimChar;
		}

		/// <summary>
		/// Select and deselect only change the checks; VisibleCols is updated from them after a
		/// successful export.
		/// </summary>
		void BtnSelectAllExportColumnsClick(object sender, EventArgs e) {
			for (int i = 0; i < clbExportData.Items.Count; i++) {
				clbExportData.SetItemCheckState(i, CheckState.Checked);
			}
		}

		void BtnDeselectExportColumnsClick(object sender, EventArgs e) {
			for (int i = 0; i < clbExportData.Items.Count; i++) {
				clbExportData.SetItemCheckState(i, CheckState.Unchecked);
			}
		}

		/// <summary>
		/// Cancel saves the edited paths but leaves VisibleCols, the delimiter and the check boxes
		/// as they were, since only a successful export stores those.
		/// </summary>
		void DlgCancelClick(object sender, EventArgs e) {
			// Pass back some updated parameters to the calling app			
			BatchPath = txtBatchSaveFile.Text.Trim();
			ExportPath = exportTxtSaveFile.Text.Trim();
			BatchLocation = txtBatchLocation.Text.Trim();
			DialogResult = DialogResult.Cancel;
			this.Hide();
		}
		
		/// <summary>
		/// Writes the checked columns of every grid row to ExportPath, then stores the dialog
		/// settings back into the properties only if the whole write succeeded.
		/// </summary>
		void BtnSaveExportClick(object sender, EventArgs e) {
			// Kept null until the file opens, so the catch knows whether there is a writer to
			// close.
			StreamWriter textSourceFile = null;
			try {
				// grab the checked columns and generate a line of text to include in the export file
				this.SetDelimiterChar();
				
				// perform error checking
				if (this.delimiter.Length.Equals(0)) {
					// Reached when the custom option is chosen with an empty text box.
					MessageBox.Show("Export canceled.  Please provide a non-empty/non-blank string to use as a delimiter", "Export Data Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
				// Header and body both walk these indices in the same order, so each value lines
				// up under its header.
				CheckedListBox.CheckedIndexCollection checked_columns = clbExportData.CheckedIndices;

				// create the stream file to "export the data to"
				textSourceFile = new StreamWriter(ExportPath);

				// The header uses each entry's text untrimmed, while the body trims it before the
				// cell lookup.
				if (this.chkIncludeHdr.Checked) {

					bool is_first_column = true;
					string line = "";

					/*
					 * Write the header
					 */
					for (int x = 0; x < checked_columns.Count; x++) {
						// Example: with Name and Length checked and the comma delimiter, the
						// header line is Name,Length.
						string header = clbExportData.GetItemText(clbExportData.Items[checked_columns[x]]);
						if (is_first_column) {
							is_first_column = false;
						} else {
							line += delimiter;
						}

						line += header;
					}

					// write out the header row of data
					textSourceFile.WriteLine(line);
				}

				/*
				 * Write the body
				 */
				foreach (DataGridViewRow row in this.DataGrid.Rows) {
					// Each grid row yields at most one line; a skipped generated event writes
					// none.
					bool is_first_column = true;
					string line = "";

					/*
					 * GRAB Vegas Track object
					 */
					Track track = BF.ano.Project.Tracks[(int)row.Cells[IH.A(5965)].Value - 1];
					// The track cell is one-based, hence the minus one above, while the event cell
					// is used directly as a zero-based index into track.Events.
					int event_index = int.Parse(row.Cells[IH.A(5976)].Value.ToString().Trim());
					// Null when the cell holds no EventTakePair; it is read only for the two
					// special columns below.
					EventTakePair trackData = row.Cells[IH.A(5987)].Value as EventTakePair;

					bool event_media_is_generated = track.Events[event_index].ActiveTake.Media.KeyString.Contains(TimelineExportNames.ReservedMedia);
					// Generated media, detected by the reserved key in the active take's media key
					// string, is skipped unless the user asks to include it.
					if (this.chkIncludeGenMedia.Checked || !event_media_is_generated) {

						/*
						 * Write to line string
						 */
						for (int x = 0; x < checked_columns.Count; x++) {
							string header = clbExportData.GetItemText(clbExportData.Items[checked_columns[x]]).Trim();
							string val = "";

							// These two column names are not looked up in the grid cells; their
							// values come from the row's EventTakePair object instead.
							if (header.Equals(TimelineExportNames.HelpColName.Marker_List.ToString(), StringComparison.CurrentCultureIgnoreCase)) {
								// The take's stored media tags, comma separated, or empty when it
								// has none.
								val = trackData.DescriptionList();
							} else if (header.Equals(TimelineExportNames.HelpColName.Collapsed_Marker_List.ToString(), StringComparison.CurrentCultureIgnoreCase)) {
								val = trackData.take.MediaPath;
							} else {
								// Other columns are found by name, which works because each list
								// entry was added from the grid column's Name on load.
								val = row.Cells[header].Value.ToString().Trim();
							}

							// Embedded line breaks are written as the literal text \r\n so one
							// event always stays on one line of the file.
							val = val.Replace("\r\n", "\\r\\n");

							if (is_first_column) {
								is_first_column = false;
							} else {
								line += delimiter;
							}

							line += val;
						}

						// process the data row
						textSourceFile.WriteLine(line);
					}
				}

				// rewind and flush all buffered data
				textSourceFile.Flush();
				textSourceFile.Close();

			} catch (Exception ex) {
				// Closing here releases the file handle so the user can retry against the same
				// path.
				if (textSourceFile != null) {
					textSourceFile.Close();
				}
				// The status box and BF.A both receive the exception message together with the
				// export path.
				this.txtProfile.Text = "Exporting Captioning Data:\r\n" + ex.Message;
				BF.A(ex, "TimelineTools encountered a problem exporting captioning data to:\r\n" + ExportPath, ex.Message, "");

				MessageBox.Show("TimelineTools encountered a problem exporting captioning data to:\r\n" + ExportPath, "TimelineTools Exporting Captioning Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After a failure the dialog stays open with its settings, paths and DialogResult
				// unchanged.
				return;
			}

			/*
			 * SAVE DIALOG SETTINGS
			 */
			for (int i = 0; i < clbExportData.Items.Count; i++) {
				// VisibleCols is indexed by list position, which matches grid column order because
				// the list was filled in that order on load.
				this.VisibleCols[i] = (clbExportData.GetItemCheckState(i) == CheckState.Checked);
			}

			// These lines run only when every row was written.
			this.IncludeGenMedia = chkIncludeGenMedia.Checked;
			this.IncludeHdr = chkIncludeHdr.Checked;
			this.DelimChar = txtDelimeter.Text;
			this.OpenWhenDone = chkOpenWhenDone.Checked;

			MessageBox.Show("Save Successful");

			// Pass back the path to the calling app
			BatchPath = txtBatchSaveFile.Text.Trim();
			ExportPath = exportTxtSaveFile.Text.Trim();
			BatchLocation = txtBatchLocation.Text.Trim();

			if (this.chkOpenWhenDone.Checked) {
				// The path is made absolute and quoted so a path with spaces reaches Notepad as
				// one argument.
				string thePath = Path.GetFullPath(exportTxtSaveFile.Text.Trim());
				string outputParams = "\"" + thePath + "\"";
				Process proc = Process.Start("notepad.exe", outputParams);
			}

			// Set before Hide so the caller sees OK once the dialog returns.
			DialogResult = DialogResult.OK;
			this.Hide();
		}

		/// <summary>
		/// When no option is checked the field keeps its previous value. Example: with Other chosen
		/// and a semicolon typed, the delimiter becomes that semicolon.
		/// </summary>
		private void SetDelimiterChar() {
			if (this.rdoDelimComma.Checked) {
				delimiter = ",";
			} else if (this.rdoDelimTab.Checked) {
				delimiter = "\t";
			} else if (this.rdoDelimOther.Checked) {
				// Substring(0) keeps the whole text, so a delimiter of several characters is
				// accepted despite the single-character hint.
				delimiter = (this.txtDelimeter.Text.Length > 0) ? this.txtDelimeter.Text.Substring(0) : "";
			}
		}

		/// <summary>
		/// Any exception from the dialog or path handling is swallowed, leaving the path and text
		/// box as they were set so far.
		/// </summary>
		void BtnOpenProfileArgsClick(object sender, EventArgs e) {
			try {
				SaveFileDialog dlg = new SaveFileDialog();
				string dirName = Path.GetDirectoryName(ExportPath);
				string safeFileName = Path.GetFileName(ExportPath);

				if (safeFileName.Length == 0) {
					// A folder-only export path is given a default file name before the dialog
					// opens, so the dialog shows a name to save under.
					ExportPath = dirName + "\\TimelineTools_Export.txt";
				}

				dlg.Filter = "Text files (*.txt)|*.txt;";
				dlg.AddExtension = true;
				dlg.DefaultExt = "txt";
				dlg.CheckPathExists = true;
				// The dialog opens on the current export path; only an OK result replaces
				// ExportPath and the text box.
				dlg.FileName = ExportPath;
				dlg.InitialDirectory = ExportPath;

				DialogResult result = dlg.ShowDialog(this);

				if (result == DialogResult.Cancel) {
					return;
				}

				// The chosen name is stored untrimmed in the property and trimmed in the text box.
				this.ExportPath = dlg.FileName;
				exportTxtSaveFile.Text = ExportPath.Trim();
			} catch {
			}
		}

		void UpdateExportPath(object sender, EventArgs e) {
			this.exportPath = exportTxtSaveFile.Text.Trim();
		}

		/// <summary>
		/// The three delimiter handlers are wired to Click, so setting Checked in Load does not
		/// change DelimSelect.
		/// </summary>
		void RdoDelimCommaCheckedChanged(object sender, EventArgs e) {
			this.DelimSelect = 0;
		}

		void RdoDelimTabCheckedChanged(object sender, EventArgs e) {
			this.DelimSelect = 1;
		}

		void RdoDelimOtherCheckedChanged(object sender, EventArgs e) {
			this.DelimSelect = 2;
		}

		/// <summary>
		/// Starts at the folder in the text box and stores the chosen folder in both the box and
		/// BatchLocation; Cancel changes neither.
		/// </summary>
		void BtnOpenLocationPickerClick(object sender, EventArgs e) {
			using(FolderBrowserDialog dlg = new FolderBrowserDialog()) {
				dlg.SelectedPath = txtBatchLocation.Text;
				dlg.ShowNewFolderButton = true;
				dlg.Description = "Select Media Folder";

				// FolderDialogHelper.A shows the picker owned by this form and returns its result.
				if (FolderDialogHelper.A(dlg, this) == DialogResult.Cancel) {
					return;
				}

				txtBatchLocation.Text = dlg.SelectedPath;
				this.BatchLocation = txtBatchLocation.Text.Trim();
			}
		}

		/// <summary>
		/// Stores the edited paths and hides without setting DialogResult, so the caller sees
		/// whatever value it had.
		/// </summary>
		void BtnBatchCancelClick(object sender, EventArgs e) {
			this.BatchPath = txtBatchSaveFile.Text.Trim();
			this.ExportPath = exportTxtSaveFile.Text.Trim();
			this.BatchLocation = txtBatchLocation.Text.Trim();

			this.Hide();
		}

		/// <summary>
		/// Builds the batch script of export commands and the profile's tag entries for every
		/// non-generated take on the grid's events.
		/// </summary>
		void BtnBatchLoadTagsClick(object sender, EventArgs e) {
			/* 
			 * Loop through Vegas Selected Events
			 */
			int createdTimelineScripts = 0;
			bool foundEventWithBadMediaPath = false;

			StreamWriter batchFile = null;

			try {
				// Maps each media file name to the full path first seen for it. Example:
				// C:\a\clip.wav then D:\b\clip.wav share clip.wav with different paths, which
				// aborts the run, while C:\a\clip.wav seen twice is accepted.
				Dictionary<string,string> tempVegasEventList = new Dictionary<string, string>();
				// The script file is created, replacing any earlier one, before the uniqueness
				// pass runs.
				batchFile = new StreamWriter(BatchPath);
				string exportLocation = txtBatchLocation.Text.Trim();

				// (1) ensure all media file names are unique
				foreach (DataGridViewRow row in this.DataGrid.Rows) {
					int TrackIndex = (int)row.Cells[IH.A(5965)].Value - 1;
					Track track = BF.ano.Project.Tracks[TrackIndex];
					int event_index = int.Parse(row.Cells[IH.A(5976)].Value.ToString());
					// Generated events are left out of both passes, with all their takes, by the
					// same key test.
					bool eventIsGenerated = track.Events[event_index].ActiveTake.Media.KeyString.Contains(TimelineExportNames.ReservedMedia);
					if (!eventIsGenerated) {
						// Every take of the event is checked, not only the active one.
						foreach (Take take in track.Events[event_index].Takes) {
							string shortName = Path.GetFileName(take.Media.FilePath);
							if (tempVegasEventList.ContainsKey(shortName)) {
								string existingPath = "";

								if (tempVegasEventList.TryGetValue(shortName, out existingPath)) {
									// The same file used by several events or takes is not a
									// conflict; only the same name from a different path is.
									if (take.Media.FilePath.Equals(existingPath, StringComparison.CurrentCultureIgnoreCase)) {
										// Skipping Add here matters, since adding the same key
										// twice would throw.
										continue;	// NEXT
									} else {
										// On a conflict the writer is closed and the dialog hides
										// with Cancel; the profile is not touched because the
										// second pass never runs.
										batchFile.Close();
										MessageBox.Show("A media file name conflict detected when processing this Timeline script:\r\n" + BatchPath + "\r\n\r\nScript creation was aborted and zero files were written to the Timeline folder.", "Editing Tier: Create Timeline Tags for Media", MessageBoxButtons.OK, MessageBoxIcon.Error);
										
										DialogResult = DialogResult.Cancel;
										this.Hide();
										return;
									}
								}
							}

							tempVegasEventList.Add(shortName, take.Media.FilePath);
						}
					}
				}
				// The name map is only needed for the uniqueness pass.
				tempVegasEventList.Clear();

				// (2) write the export commands and the tag entries

				if (this.XmlWrapper != null) {		// get the Batch Configuration tier
					// Passing true asks FindChild to create the branch when the profile lacks it.
					IXmlItem exportBranch = this.XmlWrapper.FindChild(TimelineExportNames.CmdProfile.Timeline_Export.ToString(), true);

					if (exportBranch != null) {
						// Earlier export entries are removed so the profile holds only the entries
						// of this run.
						exportBranch.U();	// delete any serialized Export Timeline commands

						// The second pass walks the same rows with the same skip rule as the
						// first, so every file name it sees has already passed the check.
						foreach (DataGridViewRow row in this.DataGrid.Rows) {
							int TrackIndex = (int)row.Cells[IH.A(5965)].Value - 1;
							Track track = BF.ano.Project.Tracks[TrackIndex];
							int event_index = int.Parse(row.Cells[IH.A(5976)].Value.ToString());
				
							bool eventIsGenerated = track.Events[event_index].ActiveTake.Media.KeyString.Contains(TimelineExportNames.ReservedMedia);

							if (eventIsGenerated == false) {
								foreach (Take take in track.Events[event_index].Takes) {
									// A take already sitting in the output folder gets no command
									// or tag entry; the flag only changes the wording of the final
									// message.
									if (Path.GetDirectoryName(take.Media.FilePath).Equals(exportLocation)) {
										foundEventWithBadMediaPath = true;
									} else {
										// The media pool is looked up by the take's file path; a
										// take whose media isn't found or has no stored tags still
										// gets its command.
										Media myMedia = BF.ano.Project.MediaPool[take.Media.FilePath] as Media;

										if (myMedia != (Media)null) {
											StoredMediaTags tagFields = myMedia.CustomData.GetObject(BF.anm) as StoredMediaTags;

											if (tagFields != null) {
												// Each tagged take writes its future location and
												// comma-separated tags onto the item QB returns for
												// the Collapsed_Tag name.
												IXmlItem tagParser = exportBranch.QB(TimelineExportNames.CmdProfile.Collapsed_Tag.ToString());

												if (tagParser != null) {
													// The tag entry records where the exported copy will
													// be, that is the output folder plus the source file
													// name, not the current source path.
													tagParser.SetAttributeValue(TimelineExportNames.XmlAttribByte.Media_Location.ToString(), exportLocation + "\\" + Path.GetFileName(take.Media.FilePath));
													tagParser.SetAttributeValue(TimelineExportNames.XmlAttribByte.Media_Tags.ToString(), tagFields.CommaSepString);	// the Markers / tags for the Collapsed Marker
												}
											}
										}

										// With the update option on, the command carries the
										// -update switch.
										string command = "Export -infile" + (this.chkBatchUpdateMediaPath.Checked ? " -update " : " ");
										// Example: with update on, C:\in\clip.wav and D:\out give
										// Export -infile -update "C:\in\clip.wav" -outputFolder
										// "D:\out".
										command = command + "\"" + take.Media.FilePath + "\"";
										command = command + " -outputFolder \"" + exportLocation + "\"";

										batchFile.WriteLine(command);
										// Counts commands written; the final message and whether
										// the script opens depend on it.
										++createdTimelineScripts;
									}
								}
							}
						}

						// The profile is saved beside the batch script, with the same base name
						// and the timeline export extension.
						string exportTextFile = Path.GetDirectoryName(BatchPath) + "\\" + Path.GetFileNameWithoutExtension(BatchPath) + TimelineExportNames.TimelineExportExtension;
						// Example: a BatchPath of D:\s\merge.txt saves the profile as D:\s\merge
						// followed by the TimelineExportExtension value.
						this.XmlWrapper.N(exportTextFile);
					}
				}
				// With XmlWrapper null the second pass is skipped, the count stays at zero and the
				// zero-media message follows.
				batchFile.Flush();
				batchFile.Close();
			} catch {
				if (batchFile != null) {
					batchFile.Close();
				}
				MessageBox.Show("Error attempting to write script rules to the configuration file:\r\n" + BatchPath, 
					"TimelineTools Exporting Captioning Data", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

				this.Hide();
				return;
			}

			// With no command written, the dialog closes without refreshing the paths or opening
			// the script.
			if (createdTimelineScripts > 0) {
				MessageBox.Show("Timeline file export commands were saved to the " + 
					(foundEventWithBadMediaPath ? "new" : "old") + "\r\n" +
					"configuration file for your current profile.\r\n\r\n" +
					"Don't forget to use the Settings Tier: Profiles dialog to save your configuration profile to XML."
				);
			} else {
				MessageBox.Show("The collection of Timeline media had zero timeline media files.\r\n\r\n" +
					"Please add some regular media (i.e., not color bars or NULL Generated media) to the Timeline and try again."
				);
				this.Hide();
				return;
			}

			// Reached only when at least one command was written.
			this.BatchPath = txtBatchSaveFile.Text.Trim();
			this.ExportPath = exportTxtSaveFile.Text.Trim();
			this.BatchLocation = txtBatchLocation.Text.Trim();

			string outputParams = "\"" + BatchPath + "\"";
			// The script path is quoted so Notepad receives it as one argument.
			Process proc = Process.Start("notepad.exe", outputParams);

			DialogResult = DialogResult.OK;
			this.Hide();
		}

		void BtnBatchBrowseClick(object sender, EventArgs e) {
			// The designer sets CheckFileExists to true; it is turned off here so a new script
			// file name can be chosen.
			saveFileDialog1.CheckFileExists = false;
			saveFileDialog1.CheckPathExists = true;
			// FileName and InitialDirectory are split from BatchPath, and only an OK result
			// replaces BatchPath and the text box.
			saveFileDialog1.FileName = Path.GetFileName(BatchPath);
			saveFileDialog1.InitialDirectory = Path.GetDirectoryName(BatchPath);

			DialogResult result = saveFileDialog1.ShowDialog(this);

			if (result == DialogResult.Cancel) {
				return;
			}

			this.BatchPath = saveFileDialog1.FileName;

			txtBatchSaveFile.Text = this.BatchPath;
		}

		void ActivateHelpForm(object sender, KeyEventArgs e) {
			// Ctrl+F1 opens help; KeyPreview on the form lets this catch the key whatever control
			// has focus.
			if (e.Control) {
				switch (e.KeyCode) {
					case Keys.F1:
						e.Handled = true;
						e.SuppressKeyPress = true;
						this.ActivateHelpReport();
						break;

					default:
						break;
				}
			}
		}

		/// <summary>
		/// Passes the help page address to Process.Start, which hands it to the shell to open.
		/// </summary>
		private void ActivateHelpReport() {
			Process proc = Process.Start("http://www.help-site.example/timeline-tools-install-and-use/");
		}

		private void RdoActiveProjectCheckedChanged(object sender, EventArgs e)
		{
			this.btnUpdateMedia.Text = "Active Project";
		}

		private void RdoLocalProjectCheckedChanged(object sender, EventArgs e)
		{
			this.btnUpdateMedia.Text = "Go: Update Media Paths";
		}

		void BtnOpenUpdateLocationDialogClick(object sender, EventArgs e)
		{
			using(FolderBrowserDialog dlg = new FolderBrowserDialog()) {
				dlg.SelectedPath = txtBatchLocation.Text;
				dlg.ShowNewFolderButton = true;
				dlg.Description = "Select Media Folder";

				if (FolderDialogHelper.A(dlg, this) == DialogResult.Cancel) {
					return;
				}

				txtBatchLocation.Text = dlg.SelectedPath;
			}
		}
		
		/// <summary>
		/// Closes rather than hides; it is wired to the Cancel button of the Update Media tab.
		/// </summary>
		void BtnDoneClick(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Runs inside an undo block that is disposed in finally, so any project change made here
		/// can be undone as one step.
		/// </summary>
		void BtnUpdateMediaClick(object sender, EventArgs e) {
			UndoBlock undoSession = new UndoBlock("TimelineTools: Update Media Paths");
			try {
				try {
					// The folder comes from txtBatchLocation, the Batch tab's box, not from
					// txtUpdateLocation.
					string batchFile = txtBatchLocation.Text;

					// An empty or missing folder ends the run with no message.
					if (string.IsNullOrEmpty(batchFile) || !Directory.Exists(batchFile)) {
						return;	// FAIL
					}

					IDictionaryEnumerator media_enumerator = BF.ano.Project.MediaPool.GetEnumerator();
					while (media_enumerator.MoveNext()) {

						Media media = (Media)media_enumerator.Current;

						// The && binds tighter than ||, so a media item qualifies when it has
						// audio and audio is checked, or video and video is checked.
						if (media.HasAudio() && chkUpdateAudio.Checked || media.HasVideo() && chkUpdateVideo.Checked) {
						}
					}	// end media enumerator
				} catch (Exception ex2) {
					// The inner exception's message is added when there is one; the undo block is
					// still disposed by the outer finally.
					MessageBox.Show(this, ex2.Message + "\r\n" + (ex2.InnerException != null ? ex2.InnerException.Message : ""), "TimelineTools DEBUG: ");
				}
			} finally {
				if (undoSession != null) {
					((IDisposable)undoSession).Dispose();
				}
			}
		}

		void BtnHelpClick(object sender, EventArgs e) {
			this.ActivateHelpReport();
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the three tabs and wires the handlers; KeyPreview lets ActivateHelpForm see keys
		/// first, the delimiter radios use Click, and saveFileDialog1 starts with CheckFileExists
		/// on, which BtnBatchBrowseClick turns off.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S));
			this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkIncludeGenMedia = new System.Windows.Forms.CheckBox();
			this.chkIncludeHdr = new System.Windows.Forms.CheckBox();
			this.exportBtnSave = new System.Windows.Forms.Button();
			this.exportBtnDone = new System.Windows.Forms.Button();
			this.exportBtnOpenSaveDialog = new System.Windows.Forms.Button();
			this.exportTxtSaveFile = new System.Windows.Forms.TextBox();
			this.btnUpdateSaveExport = new System.Windows.Forms.Button();
			this.btnDeselectAll = new System.Windows.Forms.Button();
			this.lblDelimeter = new System.Windows.Forms.Label();
			this.txtDelimeter = new System.Windows.Forms.TextBox();
			this.rdoDelimComma = new System.Windows.Forms.RadioButton();
			this.rdoDelimOther = new System.Windows.Forms.RadioButton();
			this.rdoDelimTab = new System.Windows.Forms.RadioButton();
			this.clbExportData = new System.Windows.Forms.CheckedListBox();
			this.btnBatchCancel = new System.Windows.Forms.Button();
			this.btnExecBatch = new System.Windows.Forms.Button();
			this.btnOpenBatchSaveDialog = new System.Windows.Forms.Button();
			this.txtBatchSaveFile = new System.Windows.Forms.TextBox();
			this.chkBatchUpdateMediaPath = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnBatchToggleLocationPickerDialog = new System.Windows.Forms.Button();
			this.txtBatchLocation = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.chkMoveSourceToScriptsFolder = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabsMain = new System.Windows.Forms.TabControl();
			this.tabExportData = new System.Windows.Forms.TabPage();
			this.chkOpenWhenDone = new System.Windows.Forms.CheckBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.tabBatch = new System.Windows.Forms.TabPage();
			this.label8 = new System.Windows.Forms.Label();
			this.grpProject = new System.Windows.Forms.GroupBox();
			this.rdoLocalProject = new System.Windows.Forms.RadioButton();
			this.rdoActiveProject = new System.Windows.Forms.RadioButton();
			this.lblUpdateMediafolder = new System.Windows.Forms.Label();
			this.btnOpenUpdateLocationDialog = new System.Windows.Forms.Button();
			this.txtUpdateLocation = new System.Windows.Forms.TextBox();
			this.btnUpdateMedia = new System.Windows.Forms.Button();
			this.btnUpdateCancel = new System.Windows.Forms.Button();
			this.chkUpdateAudio = new System.Windows.Forms.CheckBox();
			this.chkUpdateVideo = new System.Windows.Forms.CheckBox();
			this.chkStripTags = new System.Windows.Forms.CheckBox();
			this.grpMediaTypes = new System.Windows.Forms.GroupBox();
			this.tabUpdateMediaPaths = new System.Windows.Forms.TabPage();
			this.tabsMain.SuspendLayout();
			this.tabExportData.SuspendLayout();
			this.tabBatch.SuspendLayout();
			this.tabUpdateMediaPaths.SuspendLayout();
			this.grpMediaTypes.SuspendLayout();
			this.grpProject.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkIncludeGenMedia
			// 
			this.chkIncludeGenMedia.AutoSize = true;
			this.chkIncludeGenMedia.Location = new System.Drawing.Point(198, 70);
			this.chkIncludeGenMedia.Name = "chkIncludeGenMedia";
			this.chkIncludeGenMedia.Size = new System.Drawing.Size(146, 17);
			this.chkIncludeGenMedia.TabIndex = 7;
			this.chkIncludeGenMedia.Text = "Include Generated Media";
			this.mainToolTip.SetToolTip(this.chkIncludeGenMedia, "Export data from any of the computationally generated, non-real-world media files" +
					" from the timeline (e.g., Color Bars, 1 kHz Test Tone)");
			this.chkIncludeGenMedia.UseVisualStyleBackColor = true;
			// 
			// chkIncludeHdr
			// 
			this.chkIncludeHdr.AutoSize = true;
			this.chkIncludeHdr.Checked = true;
			this.chkIncludeHdr.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIncludeHdr.Location = new System.Drawing.Point(198, 47);
			this.chkIncludeHdr.Name = "chkIncludeHdr";
			this.chkIncludeHdr.Size = new System.Drawing.Size(161, 17);
			this.chkIncludeHdr.TabIndex = 6;
			this.chkIncludeHdr.Text = "Include Column Names Row";
			this.mainToolTip.SetToolTip(this.chkIncludeHdr, "Include a first header row containing the names of all exported data fields");
			this.chkIncludeHdr.UseVisualStyleBackColor = true;
			// 
			// exportBtnSave
			// 
			this.exportBtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.exportBtnSave.Location = new System.Drawing.Point(182, 263);
			this.exportBtnSave.Name = "exportBtnSave";
			this.exportBtnSave.Size = new System.Drawing.Size(129, 28);
			this.exportBtnSave.TabIndex = 13;
			this.exportBtnSave.Text = "Go: Export Timeline";
			this.mainToolTip.SetToolTip(this.exportBtnSave, "Generate a new Text/CSV data report of the timeline");
			this.exportBtnSave.UseVisualStyleBackColor = true;
			this.exportBtnSave.Click += new System.EventHandler(this.BtnSaveExportClick);
			// 
			// exportBtnDone
			// 
			this.exportBtnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.exportBtnDone.Location = new System.Drawing.Point(320, 263);
			this.exportBtnDone.Name = "exportBtnDone";
			this.exportBtnDone.Size = new System.Drawing.Size(65, 28);
			this.exportBtnDone.TabIndex = 14;
			this.exportBtnDone.Text = "Cancel";
			this.mainToolTip.SetToolTip(this.exportBtnDone, "Return to the previous screen");
			this.exportBtnDone.UseVisualStyleBackColor = true;
			this.exportBtnDone.Click += new System.EventHandler(this.DlgCancelClick);
			// 
			// exportBtnOpenSaveDialog
			// 
			this.exportBtnOpenSaveDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.exportBtnOpenSaveDialog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.exportBtnOpenSaveDialog.Location = new System.Drawing.Point(328, 12);
			this.exportBtnOpenSaveDialog.Name = "exportBtnOpenSaveDialog";
			this.exportBtnOpenSaveDialog.Size = new System.Drawing.Size(31, 21);
			this.exportBtnOpenSaveDialog.TabIndex = 1;
			this.exportBtnOpenSaveDialog.Text = "...";
			this.mainToolTip.SetToolTip(this.exportBtnOpenSaveDialog, "Browse to Timeline configuration file in Profiles folder");
			this.exportBtnOpenSaveDialog.UseVisualStyleBackColor = true;
			this.exportBtnOpenSaveDialog.Click += new System.EventHandler(this.BtnOpenProfileArgsClick);
			// 
			// exportTxtSaveFile
			// 
			this.exportTxtSaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.exportTxtSaveFile.Location = new System.Drawing.Point(8, 11);
			this.exportTxtSaveFile.Name = "exportTxtSaveFile";
			this.exportTxtSaveFile.Size = new System.Drawing.Size(313, 21);
			this.exportTxtSaveFile.TabIndex = 0;
			this.mainToolTip.SetToolTip(this.exportTxtSaveFile, "The .txt/.csv file to save Public Tags Editor settings to");
			// 
			// btnUpdateSaveExport
			// 
			this.btnUpdateSaveExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUpdateSaveExport.Location = new System.Drawing.Point(94, 264);
			this.btnUpdateSaveExport.Name = "btnUpdateSaveExport";
			this.btnUpdateSaveExport.Size = new System.Drawing.Size(65, 23);
			this.btnUpdateSaveExport.TabIndex = 5;
			this.btnUpdateSaveExport.Text = "Select All";
			this.mainToolTip.SetToolTip(this.btnUpdateSaveExport, "Select All Included Columns");
			this.btnUpdateSaveExport.UseVisualStyleBackColor = true;
			this.btnUpdateSaveExport.Click += new System.EventHandler(this.BtnSelectAllExportColumnsClick);
			// 
			// btnDeselectAll
			// 
			this.btnDeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeselectAll.Location = new System.Drawing.Point(16, 264);
			this.btnDeselectAll.Name = "btnDeselectAll";
			this.btnDeselectAll.Size = new System.Drawing.Size(65, 23);
			this.btnDeselectAll.TabIndex = 4;
			this.btnDeselectAll.Text = "Deselect";
			this.mainToolTip.SetToolTip(this.btnDeselectAll, "Deselect All Included Columns");
			this.btnDeselectAll.UseVisualStyleBackColor = true;
			this.btnDeselectAll.Click += new System.EventHandler(this.BtnDeselectExportColumnsClick);
			// 
			// lblDelimeter
			// 
			this.lblDelimeter.AutoSize = true;
			this.lblDelimeter.Location = new System.Drawing.Point(235, 180);
			this.lblDelimeter.Name = "lblDelimeter";
			this.lblDelimeter.Size = new System.Drawing.Size(120, 13);
			this.lblDelimeter.TabIndex = 11;
			this.lblDelimeter.Text = "(enter a single character)";
			// 
			// txtDelimeter
			// 
			this.txtDelimeter.Location = new System.Drawing.Point(237, 197);
			this.txtDelimeter.Name = "txtDelimeter";
			this.txtDelimeter.Size = new System.Drawing.Size(87, 21);
			this.txtDelimeter.TabIndex = 12;
			this.mainToolTip.SetToolTip(this.txtDelimeter, "Single character to use as separator (e.g., a comma, tab char, ~)");
			// 
			// rdoDelimComma
			// 
			this.rdoDelimComma.AutoSize = true;
			this.rdoDelimComma.Checked = true;
			this.rdoDelimComma.Location = new System.Drawing.Point(211, 108);
			this.rdoDelimComma.Name = "rdoDelimComma";
			this.rdoDelimComma.Size = new System.Drawing.Size(90, 17);
			this.rdoDelimComma.TabIndex = 8;
			this.rdoDelimComma.TabStop = true;
			this.rdoDelimComma.Text = "Comma (\",\")";
			this.mainToolTip.SetToolTip(this.rdoDelimComma, "comma separated data (*.csv)");
			this.rdoDelimComma.UseVisualStyleBackColor = true;
			this.rdoDelimComma.Click += new System.EventHandler(this.RdoDelimCommaCheckedChanged);
			// 
			// rdoDelimOther
			// 
			this.rdoDelimOther.AutoSize = true;
			this.rdoDelimOther.Location = new System.Drawing.Point(211, 156);
			this.rdoDelimOther.Name = "rdoDelimOther";
			this.rdoDelimOther.Size = new System.Drawing.Size(139, 17);
			this.rdoDelimOther.TabIndex = 10;
			this.rdoDelimOther.Text = "Use other delimeter char";
			this.mainToolTip.SetToolTip(this.rdoDelimOther, "Custom delimited data type (e.g., \",\", tab, \"~\", etc)");
			this.rdoDelimOther.UseVisualStyleBackColor = true;
			this.rdoDelimOther.Click += new System.EventHandler(this.RdoDelimOtherCheckedChanged);
			// 
			// rdoDelimTab
			// 
			this.rdoDelimTab.AutoSize = true;
			this.rdoDelimTab.Location = new System.Drawing.Point(211, 132);
			this.rdoDelimTab.Name = "rdoDelimTab";
			this.rdoDelimTab.Size = new System.Drawing.Size(110, 17);
			this.rdoDelimTab.TabIndex = 9;
			this.rdoDelimTab.Text = "Tab (character)";
			this.mainToolTip.SetToolTip(this.rdoDelimTab, "tab separated data (*.txt)");
			this.rdoDelimTab.UseVisualStyleBackColor = true;
			this.rdoDelimTab.Click += new System.EventHandler(this.RdoDelimTabCheckedChanged);
			// 
			// clbExportData
			// 
			this.clbExportData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.clbExportData.FormattingEnabled = true;
			this.clbExportData.Location = new System.Drawing.Point(8, 58);
			this.clbExportData.Name = "clbExportData";
			this.clbExportData.Size = new System.Drawing.Size(161, 180);
			this.clbExportData.TabIndex = 3;
			this.mainToolTip.SetToolTip(this.clbExportData, "Uncheck any media attributes (columns) to exclude from exported data report");
			// 
			// btnBatchCancel
			// 
			this.btnBatchCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBatchCancel.Location = new System.Drawing.Point(236, 267);
			this.btnBatchCancel.Name = "btnBatchCancel";
			this.btnBatchCancel.Size = new System.Drawing.Size(65, 25);
			this.btnBatchCancel.TabIndex = 10;
			this.btnBatchCancel.Text = "Cancel";
			this.mainToolTip.SetToolTip(this.btnBatchCancel, "Return to the previous screen");
			this.btnBatchCancel.UseVisualStyleBackColor = true;
			this.btnBatchCancel.Click += new System.EventHandler(this.BtnBatchCancelClick);
			// 
			// btnExecBatch
			// 
			this.btnExecBatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExecBatch.Location = new System.Drawing.Point(98, 267);
			this.btnExecBatch.Name = "btnExecBatch";
			this.btnExecBatch.Size = new System.Drawing.Size(129, 25);
			this.btnExecBatch.TabIndex = 9;
			this.btnExecBatch.Text = "Go: Create Source Tags";
			this.mainToolTip.SetToolTip(this.btnExecBatch, "Generate a new Text/CSV data report of the timeline");
			this.btnExecBatch.UseVisualStyleBackColor = true;
			this.btnExecBatch.Click += new System.EventHandler(this.BtnBatchLoadTagsClick);
			// 
			// btnOpenBatchSaveDialog
			// 
			this.btnOpenBatchSaveDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenBatchSaveDialog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOpenBatchSaveDialog.Location = new System.Drawing.Point(351, 23);
			this.btnOpenBatchSaveDialog.Name = "btnOpenBatchSaveDialog";
			this.btnOpenBatchSaveDialog.Size = new System.Drawing.Size(35, 21);
			this.btnOpenBatchSaveDialog.TabIndex = 2;
			this.btnOpenBatchSaveDialog.Text = "...";
			this.mainToolTip.SetToolTip(this.btnOpenBatchSaveDialog, "Browse to Timeline configuration file in Profiles folder");
			this.btnOpenBatchSaveDialog.UseVisualStyleBackColor = true;
			this.btnOpenBatchSaveDialog.Click += new System.EventHandler(this.BtnBatchBrowseClick);
			// 
			// txtBatchSaveFile
			// 
			this.txtBatchSaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBatchSaveFile.Location = new System.Drawing.Point(14, 24);
			this.txtBatchSaveFile.Name = "txtBatchSaveFile";
			this.txtBatchSaveFile.Size = new System.Drawing.Size(323, 21);
			this.txtBatchSaveFile.TabIndex = 1;
			this.mainToolTip.SetToolTip(this.txtBatchSaveFile, "The .txt/.csv file to save Public Tags Editor settings to");
			// 
			// chkBatchUpdateMediaPath
			// 
			this.chkBatchUpdateMediaPath.AutoSize = true;
			this.chkBatchUpdateMediaPath.Checked = true;
			this.chkBatchUpdateMediaPath.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBatchUpdateMediaPath.Location = new System.Drawing.Point(15, 129);
			this.chkBatchUpdateMediaPath.Name = "chkBatchUpdateMediaPath";
			this.chkBatchUpdateMediaPath.Size = new System.Drawing.Size(325, 17);
			this.chkBatchUpdateMediaPath.TabIndex = 7;
			this.chkBatchUpdateMediaPath.Text = "Update Active Project Media Paths to point to new Timeline Locations";
			this.mainToolTip.SetToolTip(this.chkBatchUpdateMediaPath, "After exporting, set Vegas Editing Timeline source media file to the new export f" +
					"ile location.");
			this.chkBatchUpdateMediaPath.UseVisualStyleBackColor = true;
			// 
			// chkMoveSourceToScriptsFolder
			// 
			this.chkMoveSourceToScriptsFolder.AutoSize = true;
			this.chkMoveSourceToScriptsFolder.Checked = true;
			this.chkMoveSourceToScriptsFolder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMoveSourceToScriptsFolder.Location = new System.Drawing.Point(16, 99);
			this.chkMoveSourceToScriptsFolder.Name = "chkMoveSourceToScriptsFolder";
			this.chkMoveSourceToScriptsFolder.Size = new System.Drawing.Size(229, 17);
			this.chkMoveSourceToScriptsFolder.TabIndex = 6;
			this.chkMoveSourceToScriptsFolder.Text = "Move Source Media to Scripts Folder";
			this.mainToolTip.SetToolTip(this.chkMoveSourceToScriptsFolder, "Moves the source file to a subfolder of the scripts folder");
			this.chkMoveSourceToScriptsFolder.UseVisualStyleBackColor = true;
			this.chkMoveSourceToScriptsFolder.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(13, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(227, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Creating Tags for All Media on the Editing Timeline";
			// 
			// btnBatchToggleLocationPickerDialog
			// 
			this.btnBatchToggleLocationPickerDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBatchToggleLocationPickerDialog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBatchToggleLocationPickerDialog.Location = new System.Drawing.Point(350, 69);
			this.btnBatchToggleLocationPickerDialog.Name = "btnBatchToggleLocationPickerDialog";
			this.btnBatchToggleLocationPickerDialog.Size = new System.Drawing.Size(35, 21);
			this.btnBatchToggleLocationPickerDialog.TabIndex = 5;
			this.btnBatchToggleLocationPickerDialog.Text = "...";
			this.mainToolTip.SetToolTip(this.btnBatchToggleLocationPickerDialog, "Browse to Timeline configuration file in Profiles folder");
			this.btnBatchToggleLocationPickerDialog.UseVisualStyleBackColor = true;
			this.btnBatchToggleLocationPickerDialog.Click += new System.EventHandler(this.BtnOpenLocationPickerClick);
			// 
			// txtBatchLocation
			// 
			this.txtBatchLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBatchLocation.Location = new System.Drawing.Point(13, 70);
			this.txtBatchLocation.Name = "txtBatchLocation";
			this.txtBatchLocation.Size = new System.Drawing.Size(323, 21);
			this.txtBatchLocation.TabIndex = 4;
			this.mainToolTip.SetToolTip(this.txtBatchLocation, "The .txt/.csv file to save Public Tags Editor settings to");
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 53);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(258, 13);
			this.label7.TabIndex = 3;
			this.label7.Text = "Set source media to this folder after conversion";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(10, 152);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(381, 108);
			this.label1.TabIndex = 8;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// label4
			// 
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label4.Location = new System.Drawing.Point(15, 121);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(370, 3);
			this.label4.TabIndex = 11;
			this.label4.Text = "=========================================================";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(150, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Path to configuration profile";
			// 
			// tabsMain
			// 
			this.tabsMain.Controls.Add(this.tabExportData);
			this.tabsMain.Controls.Add(this.tabBatch);
			this.tabsMain.Controls.Add(this.tabUpdateMediaPaths);
			this.tabsMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabsMain.Location = new System.Drawing.Point(0, 0);
			this.tabsMain.Name = "tabsMain";
			this.tabsMain.SelectedIndex = 0;
			this.tabsMain.Size = new System.Drawing.Size(407, 326);
			this.tabsMain.TabIndex = 0;
			// 
			// tabExportData
			// 
			this.tabExportData.Controls.Add(this.btnHelp);
			this.tabExportData.Controls.Add(this.chkOpenWhenDone);
			this.tabExportData.Controls.Add(this.chkIncludeGenMedia);
			this.tabExportData.Controls.Add(this.chkIncludeHdr);
			this.tabExportData.Controls.Add(this.exportBtnSave);
			this.tabExportData.Controls.Add(this.exportBtnDone);
			this.tabExportData.Controls.Add(this.exportBtnOpenSaveDialog);
			this.tabExportData.Controls.Add(this.exportTxtSaveFile);
			this.tabExportData.Controls.Add(this.btnUpdateSaveExport);
			this.tabExportData.Controls.Add(this.btnDeselectAll);
			this.tabExportData.Controls.Add(this.lblDelimeter);
			this.tabExportData.Controls.Add(this.txtDelimeter);
			this.tabExportData.Controls.Add(this.rdoDelimOther);
			this.tabExportData.Controls.Add(this.rdoDelimComma);
			this.tabExportData.Controls.Add(this.rdoDelimTab);
			this.tabExportData.Controls.Add(this.label2);
			this.tabExportData.Controls.Add(this.clbExportData);
			this.tabExportData.Location = new System.Drawing.Point(4, 22);
			this.tabExportData.Name = "tabExportData";
			this.tabExportData.Padding = new System.Windows.Forms.Padding(3);
			this.tabExportData.Size = new System.Drawing.Size(399, 300);
			this.tabExportData.TabIndex = 0;
			this.tabExportData.Text = "Export Data";
			this.tabExportData.UseVisualStyleBackColor = true;
			// 
			// chkOpenWhenDone
			// 
			this.chkOpenWhenDone.AutoSize = true;
			this.chkOpenWhenDone.Location = new System.Drawing.Point(186, 232);
			this.chkOpenWhenDone.Name = "chkOpenWhenDone";
			this.chkOpenWhenDone.Size = new System.Drawing.Size(198, 17);
			this.chkOpenWhenDone.TabIndex = 15;
			this.chkOpenWhenDone.Text = "Open Text File when Export Completes";
			this.chkOpenWhenDone.UseVisualStyleBackColor = true;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.Location = new System.Drawing.Point(365, 12);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(25, 22);
			this.btnHelp.TabIndex = 16;
			this.btnHelp.Text = "?";
			this.mainToolTip.SetToolTip(this.btnHelp, "Help (Ctrl+F1)");
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
			// 
			// tabBatch
			// 
			this.tabBatch.Controls.Add(this.label4);
			this.tabBatch.Controls.Add(this.chkMoveSourceToScriptsFolder);
			this.tabBatch.Controls.Add(this.label3);
			this.tabBatch.Controls.Add(this.btnOpenBatchSaveDialog);
			this.tabBatch.Controls.Add(this.txtBatchSaveFile);
			this.tabBatch.Controls.Add(this.btnExecBatch);
			this.tabBatch.Controls.Add(this.btnBatchCancel);
			this.tabBatch.Controls.Add(this.chkBatchUpdateMediaPath);
			this.tabBatch.Controls.Add(this.label7);
			this.tabBatch.Controls.Add(this.btnBatchToggleLocationPickerDialog);
			this.tabBatch.Controls.Add(this.txtBatchLocation);
			this.tabBatch.Controls.Add(this.label1);
			this.tabBatch.Location = new System.Drawing.Point(4, 22);
			this.tabBatch.Name = "tabBatch";
			this.tabBatch.Padding = new System.Windows.Forms.Padding(3);
			this.tabBatch.Size = new System.Drawing.Size(399, 300);
			this.tabBatch.TabIndex = 1;
			this.tabBatch.Text = "Batch Converter";
			this.tabBatch.UseVisualStyleBackColor = true;
			// 
			// tabUpdateMediaPaths
			// 
			this.tabUpdateMediaPaths.Controls.Add(this.btnUpdateMedia);
			this.tabUpdateMediaPaths.Controls.Add(this.btnUpdateCancel);
			this.tabUpdateMediaPaths.Controls.Add(this.chkStripTags);
			this.tabUpdateMediaPaths.Controls.Add(this.grpMediaTypes);
			this.tabUpdateMediaPaths.Controls.Add(this.grpProject);
			this.tabUpdateMediaPaths.Controls.Add(this.label8);
			this.tabUpdateMediaPaths.Controls.Add(this.lblUpdateMediafolder);
			this.tabUpdateMediaPaths.Controls.Add(this.btnOpenUpdateLocationDialog);
			this.tabUpdateMediaPaths.Controls.Add(this.txtUpdateLocation);
			this.tabUpdateMediaPaths.Location = new System.Drawing.Point(4, 22);
			this.tabUpdateMediaPaths.Name = "tabUpdateMediaPaths";
			this.tabUpdateMediaPaths.Padding = new System.Windows.Forms.Padding(3);
			this.tabUpdateMediaPaths.Size = new System.Drawing.Size(399, 300);
			this.tabUpdateMediaPaths.TabIndex = 2;
			this.tabUpdateMediaPaths.Text = "Update Media";
			this.tabUpdateMediaPaths.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(12, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(364, 49);
			this.label8.TabIndex = 9;
			this.label8.Text = "Click this button to automatically update all the project file\'s media paths\r\nto" +
				" point to the media located in the folder below:";
			// 
			// grpProject
			// 
			this.grpProject.Controls.Add(this.rdoLocalProject);
			this.grpProject.Controls.Add(this.rdoActiveProject);
			this.grpProject.Location = new System.Drawing.Point(13, 117);
			this.grpProject.Name = "grpProject";
			this.grpProject.Size = new System.Drawing.Size(176, 69);
			this.grpProject.TabIndex = 10;
			this.grpProject.TabStop = false;
			this.grpProject.Text = "Project";
			// 
			// rdoLocalProject
			// 
			this.rdoLocalProject.AutoSize = true;
			this.rdoLocalProject.Checked = true;
			this.rdoLocalProject.Location = new System.Drawing.Point(17, 43);
			this.rdoLocalProject.Name = "rdoLocalProject";
			this.rdoLocalProject.Size = new System.Drawing.Size(145, 17);
			this.rdoLocalProject.TabIndex = 1;
			this.rdoLocalProject.TabStop = true;
			this.rdoLocalProject.Text = "Local File Media Paths";
			this.mainToolTip.SetToolTip(this.rdoLocalProject, "After exporting, set local *.veg source media file to the new export file locatio" +
					"n.");
			this.rdoLocalProject.UseVisualStyleBackColor = true;
			this.rdoLocalProject.CheckedChanged += new System.EventHandler(this.RdoLocalProjectCheckedChanged);
			// 
			// rdoActiveProject
			// 
			this.rdoActiveProject.AutoSize = true;
			this.rdoActiveProject.Location = new System.Drawing.Point(17, 21);
			this.rdoActiveProject.Name = "rdoActiveProject";
			this.rdoActiveProject.Size = new System.Drawing.Size(104, 17);
			this.rdoActiveProject.TabIndex = 0;
			this.rdoActiveProject.Text = "Active Project";
			this.mainToolTip.SetToolTip(this.rdoActiveProject, "After exporting, set Vegas Editing Timeline source media file to the new export f" +
					"ile location.");
			this.rdoActiveProject.UseVisualStyleBackColor = true;
			this.rdoActiveProject.CheckedChanged += new System.EventHandler(this.RdoActiveProjectCheckedChanged);
			// 
			// lblUpdateMediafolder
			// 
			this.lblUpdateMediafolder.AutoSize = true;
			this.lblUpdateMediafolder.Location = new System.Drawing.Point(12, 70);
			this.lblUpdateMediafolder.Name = "lblUpdateMediafolder";
			this.lblUpdateMediafolder.Size = new System.Drawing.Size(248, 13);
			this.lblUpdateMediafolder.TabIndex = 6;
			this.lblUpdateMediafolder.Text = "Set source media to this folder before conversion";
			// 
			// btnOpenUpdateLocationDialog
			// 
			this.btnOpenUpdateLocationDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenUpdateLocationDialog.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOpenUpdateLocationDialog.Location = new System.Drawing.Point(350, 87);
			this.btnOpenUpdateLocationDialog.Name = "btnOpenUpdateLocationDialog";
			this.btnOpenUpdateLocationDialog.Size = new System.Drawing.Size(35, 21);
			this.btnOpenUpdateLocationDialog.TabIndex = 8;
			this.btnOpenUpdateLocationDialog.Text = "...";
			this.mainToolTip.SetToolTip(this.btnOpenUpdateLocationDialog, "Browse to Timeline configuration file in Profiles folder");
			this.btnOpenUpdateLocationDialog.UseVisualStyleBackColor = true;
			this.btnOpenUpdateLocationDialog.Click += new System.EventHandler(this.BtnOpenUpdateLocationDialogClick);
			// 
			// txtUpdateLocation
			// 
			this.txtUpdateLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtUpdateLocation.Location = new System.Drawing.Point(13, 88);
			this.txtUpdateLocation.Name = "txtUpdateLocation";
			this.txtUpdateLocation.Size = new System.Drawing.Size(323, 21);
			this.txtUpdateLocation.TabIndex = 7;
			this.mainToolTip.SetToolTip(this.txtUpdateLocation, "The .txt/.csv file to save Public Tags Editor settings to");
			// 
			// btnUpdateMedia
			// 
			this.btnUpdateMedia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdateMedia.Location = new System.Drawing.Point(79, 250);
			this.btnUpdateMedia.Name = "btnUpdateMedia";
			this.btnUpdateMedia.Size = new System.Drawing.Size(129, 28);
			this.btnUpdateMedia.TabIndex = 13;
			this.btnUpdateMedia.Text = "Go: Update Media Paths";
			this.btnUpdateMedia.UseVisualStyleBackColor = true;
			this.btnUpdateMedia.Click += new System.EventHandler(this.BtnUpdateMediaClick);
			// 
			// btnUpdateCancel
			// 
			this.btnUpdateCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdateCancel.Location = new System.Drawing.Point(254, 250);
			this.btnUpdateCancel.Name = "btnUpdateCancel";
			this.btnUpdateCancel.Size = new System.Drawing.Size(65, 28);
			this.btnUpdateCancel.TabIndex = 14;
			this.btnUpdateCancel.Text = "Cancel";
			this.mainToolTip.SetToolTip(this.btnUpdateCancel, "Return to the previous screen");
			this.btnUpdateCancel.UseVisualStyleBackColor = true;
			this.btnUpdateCancel.Click += new System.EventHandler(this.BtnDoneClick);
			// 
			// chkUpdateAudio
			// 
			this.chkUpdateAudio.AutoSize = true;
			this.chkUpdateAudio.Checked = true;
			this.chkUpdateAudio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUpdateAudio.Location = new System.Drawing.Point(15, 21);
			this.chkUpdateAudio.Name = "chkUpdateAudio";
			this.chkUpdateAudio.Size = new System.Drawing.Size(109, 17);
			this.chkUpdateAudio.TabIndex = 0;
			this.chkUpdateAudio.Text = "Audio Files";
			this.mainToolTip.SetToolTip(this.chkUpdateAudio, "If checked, update the Vegas project files to point to media located in the folde" +
					"r below.");
			this.chkUpdateAudio.UseVisualStyleBackColor = true;
			// 
			// chkUpdateVideo
			// 
			this.chkUpdateVideo.AutoSize = true;
			this.chkUpdateVideo.Checked = true;
			this.chkUpdateVideo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkUpdateVideo.Location = new System.Drawing.Point(15, 43);
			this.chkUpdateVideo.Name = "chkUpdateVideo";
			this.chkUpdateVideo.Size = new System.Drawing.Size(146, 17);
			this.chkUpdateVideo.TabIndex = 1;
			this.chkUpdateVideo.Text = "Video Files";
			this.mainToolTip.SetToolTip(this.chkUpdateVideo, "If checked, update the Vegas project files to point to media located in the folde" +
					"r below.");
			this.chkUpdateVideo.UseVisualStyleBackColor = true;
			// 
			// chkStripTags
			// 
			this.chkStripTags.Checked = true;
			this.chkStripTags.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkStripTags.Location = new System.Drawing.Point(18, 192);
			this.chkStripTags.Name = "chkStripTags";
			this.chkStripTags.Size = new System.Drawing.Size(340, 43);
			this.chkStripTags.TabIndex = 12;
			this.chkStripTags.Text = "Automatically strip the old Public Tags from each new media file\'s meta data tags" +
					" (metadata only)";
			this.chkStripTags.UseVisualStyleBackColor = true;
			// 
			// grpMediaTypes
			// 
			this.grpMediaTypes.Controls.Add(this.chkUpdateVideo);
			this.grpMediaTypes.Controls.Add(this.chkUpdateAudio);
			this.grpMediaTypes.Location = new System.Drawing.Point(202, 117);
			this.grpMediaTypes.Name = "grpMediaTypes";
			this.grpMediaTypes.Size = new System.Drawing.Size(176, 69);
			this.grpMediaTypes.TabIndex = 11;
			this.grpMediaTypes.TabStop = false;
			this.grpMediaTypes.Text = "Media Types";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.CheckFileExists = true;
			this.saveFileDialog1.DefaultExt = "txt";
			this.saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
			// 
			// DlgConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(407, 326);
			this.Controls.Add(this.tabsMain);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "DlgConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "TimelineTools Export Data";
			this.mainToolTip.SetToolTip(this, "Download from http://www.timeline-tools.example [ammendment date: (2015-MAR-17), v" +
					"ersion 1.3.13]");
			this.Load += new System.EventHandler(this.DlgConfigLoad);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ActivateHelpForm);
			this.tabsMain.ResumeLayout(false);
			this.tabExportData.ResumeLayout(false);
			this.tabExportData.PerformLayout();
			this.tabBatch.ResumeLayout(false);
			this.tabBatch.PerformLayout();
			this.tabUpdateMediaPaths.ResumeLayout(false);
			this.tabUpdateMediaPaths.PerformLayout();
			this.grpMediaTypes.ResumeLayout(false);
			this.grpMediaTypes.PerformLayout();
			this.grpProject.ResumeLayout(false);
			this.grpProject.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
