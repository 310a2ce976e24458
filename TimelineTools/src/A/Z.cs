/*
 * Splits the selected timeline events into regions at the silences ffmpeg reports, and lets the
 * user trim, merge or delete those regions before keeping them. Analyze walks the selected grid
 * rows and builds an ffmpeg silencedetect command for each event's active take media. It hands the
 * Process to a BackgroundWorker, whose Worker_DoWork reads stderr line by line, collects
 * silence_end times and reports each one so ShowProgress can move the cursor. After each run,
 * Analyze turns those times into consecutive SilenceSearchRegion entries in abz, and RefreshList
 * mirrors abz into the list box, whose indices are used as indices into abz. The static updating
 * and settingValues flags keep the list and offset change handlers from acting on changes made in
 * code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using Sony.Vegas;
using TimelineTools;

namespace A {
	public sealed class Z : Form {
		/// <summary>
		/// Must be assigned before the form loads, because Z_Load passes it and its M to the layout
		/// store.
		/// </summary>
		public IXmlItem aby;
		/// <summary>
		/// Must be assigned before the form loads: Z_Load subscribes to its RulerFormatChanged and
		/// Z_FormClosing unsubscribes.
		/// </summary>
		public VegasEventMonitor aca;
		/// <summary>
		/// Held in the same order as the list box, so DeleteButton_Click can index it with list box
		/// indices; RefreshList must run after any change to keep the two aligned.
		/// </summary>
		public SilenceSearchRegionList abz = new SilenceSearchRegionList();
		/// <summary>
		/// Read from PanelHolder.avu in the constructor and again at the start of each analysis.
		/// </summary>
		private DataGridViewSelectedRowCollection selectedRows;
		/// <summary>
		/// Loaded from PanelHolder.avu.fk and written back only when OK succeeds;
		/// ThresholdSlider_ValueChanged keeps it equal to the slider.
		/// </summary>
		private int threshold = 90;
		private int storedTrackIndex;
		private int storedEventIndex;
		private FormMgr trackColoring;
		/// <summary>
		/// Kept in a field so Z_FormClosing can kill the run in progress.
		/// </summary>
		Process process;
		Sony.Vegas.Track track;
		Sony.Vegas.TrackEvent trackEvent;
		Sony.Vegas.Take take;
		/// <summary>
		/// Set when closing begins; Analyze checks it after each worker run and returns, so no
		/// regions are built while the form is going away.
		/// </summary>
		bool stopping = false;
		int currentTrackIndex;
		int currentEventIndex;
		private bool debugOutput;
		private FfmpegLogWindow debugWindow;
		/// <summary>
		/// Holds the whole stderr of one run, appended on the worker thread; Analyze treats an
		/// empty result as a failed analysis. The builder below holds only the line being read.
		/// </summary>
		private StringBuilder stringBuilder = new StringBuilder( UInt16.MaxValue );
		private StringBuilder tempStringBuilder = new StringBuilder( UInt16.MaxValue );
		/// <summary>
		/// Silence end times in seconds from the media start, filled on the worker thread and read
		/// by Analyze only after the worker has stopped.
		/// </summary>
		private List<double> silences = new List<double>();
		private double lastSilenceEnd;
		/// <summary>
		/// Static, so it is shared by every instance; set while code changes the list or offset
		/// controls so their handlers skip reacting.
		/// </summary>
		static bool updating;
		/// <summary>
		/// Set while MarkerList_SelectedIndexChanged writes the offset controls, so
		/// StartOffset_ValueChanged does not treat those writes as edits.
		/// </summary>
		static bool settingValues;
		/// <summary>
		/// Created with the form and disposed in Z_FormClosing.
		/// </summary>
		UndoBlock undoBlock = new UndoBlock( "X" );
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox markerList;
		private System.Windows.Forms.PictureBox busyPicture;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button cancelButton;
		private SliderBar thresholdSlider;
		private System.Windows.Forms.Label thresholdLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button analyzeButton;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.ComponentModel.BackgroundWorker worker;
		private System.Windows.Forms.Label countLabel;
		private System.Windows.Forms.Label waitLabel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button mergePreviousButton;
		private System.Windows.Forms.Button mergeNextButton;
		private DisplayLabel maxLabel;
		private DisplayLabel minLabel;
		private System.Windows.Forms.TextBox thresholdTextBox;
		private System.Windows.Forms.Label hintLabel;
		private System.Windows.Forms.Label startLabel;
		private System.Windows.Forms.Label endLabel;
		private System.Windows.Forms.Label adjustLabel;
		private System.Windows.Forms.NumericUpDown startOffset;
		private System.Windows.Forms.NumericUpDown endOffset;
		private System.Windows.Forms.CheckBox viewCursorCheckBox;

		public Z() {
			InitializeComponent();
			this.EnableOffsetControls( false );
			this.selectedRows = PanelHolder.avu.SelectedGridRows;
			System.Windows.Forms.ListBox.IntegerCollection tabOffsetsList = this.markerList.CustomTabOffsets;
			tabOffsetsList.Clear();
			System.Drawing.Graphics gx = this.markerList.CreateGraphics();
			float dpiX = gx.DpiX;
			gx.Dispose();

			double width = markerList.ClientRectangle.Width;
			// Scales the tab unit to list width and DPI: a 356-pixel client width at 96 DPI gives
			// 356 / 100 / 96 * 65 = 2.41, truncated to 2, so the tabs land at 34 and 68.
			int c = (int)(width / 100.0 / dpiX * 65.0);
			int firstTabOffset = tabOffsetsList.Add( 17 * c );
			int secondTabOffset = tabOffsetsList.Add( 34 * c );

			markerList.UseCustomTabOffsets = true;
			markerList.Refresh();
			markerList.SelectedIndex = -1;
			// Starts the slider from the threshold saved by the last OK.
			this.threshold = PanelHolder.avu.fk;
			this.storedTrackIndex = PanelHolder.avu.fl;
			this.storedEventIndex = PanelHolder.avu.fm;
		}
		private void OnMarkersChanged() {
			this.RefreshList();
		}
		private void Z_Load( object sender, EventArgs e ) {
			TopMost = true;
			// The track coloring and the ruler-format subscription are set up here rather than in
			// the constructor because they use aby and aca, which are assigned after construction.
			this.trackColoring = new FormMgr( this, new XmlFormLayoutStore( this, ref aby, aby.M ) );
			this.trackColoring.Onclose( false, true );
			this.aca.RulerFormatChanged += new VegasEventMonitor.MonitorEventHandler( this.OnMarkersChanged );
			this.thresholdSlider.Value = this.threshold;
			this.thresholdTextBox.Text = this.threshold.ToString();
			// Needs at least one selected row; the last one names the event shown in the status.
			// The track cell holds a 1-based number, hence the minus one.
			DataGridViewRow lastRow = this.selectedRows[this.selectedRows.Count - 1];
			this.currentTrackIndex = ( int ) lastRow.Cells[IH.A( 5965 )].Value - 1;
			this.currentEventIndex = ( int ) lastRow.Cells[IH.A( 5976 )].Value;
			string status = IH.A( 117948 ) + ( this.currentTrackIndex + 1 ).ToString() + " and event " + this.currentEventIndex.ToString();
			this.statusLabel.Text = status;
		}
		/// <summary>
		/// While the worker runs, this handler first kills the tool and asks the worker to stop; the
		/// Analyze loop then sees stopping and exits. Either way the layout is kept, the handler
		/// unsubscribed and the undo block disposed.
		/// </summary>
		private void Z_FormClosing( object sender, FormClosingEventArgs e ) {
			this.stopping = true;
			if( this.worker.IsBusy ) {
				try {
					this.process.Kill();
				}
				catch {
				}
				try {
					this.worker.CancelAsync();
				}
				catch {
				}
			}
			// Removal uses a new delegate, which matches the subscribed one because delegates
			// compare by target and method.
			this.trackColoring.OnExit();
			this.aca.RulerFormatChanged -= new VegasEventMonitor.MonitorEventHandler( this.OnMarkersChanged );
			this.undoBlock.Dispose();
		}
		private void CancelButton_Click( object sender, EventArgs e ) {
			// Makes the same abz.A() call that Analyze makes before a run, then closes without
			// storing the threshold.
			this.abz.A();
			BF.ano.UpdateUI();
			Close();
		}
		private void OkButton_Click( object sender, EventArgs e ) {
			// The dialog stays open if the user refuses to keep overlapping regions.
			if( !this.ResolveOverlaps() ) {
				return;
			}
			PanelHolder.avu.fk = this.threshold;
			BF.ano.UpdateUI();
			Close();
		}
		/// <summary>
		/// Walks abz in order, comparing each region's ait.Position with the previous region's
		/// ait.End. On an overlap, No stops the walk and returns false. Yes trims the earlier
		/// region's end to the later one's start and zeroes its EndOffset, each trim in its own
		/// undo block. For example, regions at 0–5 s and 4–8 s become 0–4 s and 4–8 s.
		/// </summary>
		private bool ResolveOverlaps() {
			bool saveMarkers = true;
			SilenceSearchRegion previousMarker = null;
			foreach( SilenceSearchRegion marker in this.abz ) {
				if( previousMarker == null ) {
					previousMarker = marker;
					continue;
				}
				if( marker.ait.Position < previousMarker.ait.End ) {
					DialogResult result = System.Windows.Forms.MessageBox.Show( this, "Check region boundaries of " + previousMarker.ait.Label.Trim() + " and " + marker.ait.Label.Trim() + " they overlap.\r\nPress OK if you want to save anyway.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 );
					if( result == DialogResult.No ) {
						saveMarkers = false;
						break;
					}
					using( new UndoBlock( "Trim marker length" ) ) {
						previousMarker.ait.End = marker.ait.Position;
						previousMarker.EndOffset = 0;
					}
				}
				previousMarker = marker;
			}
			return saveMarkers;
		}

		private void AnalyzeButton_Click( object sender, EventArgs e ) {
			this.Analyze();
		}
		/// <summary>
		/// Rebuilds the list box from abz while keeping the selection by index: earlier indices are
		/// reselected where they still exist, otherwise the first item is selected. updating is set
		/// so MarkerList_SelectedIndexChanged ignores these changes, and it is cleared even when an
		/// exception is swallowed.
		/// </summary>
		void RefreshList() {
			try {
				Z.updating = true;
				ListBox.SelectedIndexCollection selectedIndices = this.markerList.SelectedIndices;
				var list = new List<int>();
				// Copied because SelectedIndices is live and Items.Clear would empty it.
				foreach( int t in selectedIndices ) {
					list.Add( t );
				}
				this.markerList.BeginUpdate();
				// DisplayMember is cleared while the items are replaced and set back to D once
				// they are all added.
				this.markerList.DisplayMember = null;
				this.markerList.Items.Clear();
				foreach( SilenceSearchRegion zb in abz ) {
					int index = this.markerList.Items.Add( zb );
				}
				this.markerList.DisplayMember = "D";
				if( this.markerList.Items.Count > 0 ) {
					foreach( int ind in list ) {
						if( ind >= this.markerList.Items.Count ) break;
						this.markerList.SetSelected( ind, true );
					}
					selectedIndices = this.markerList.SelectedIndices;
					if( selectedIndices.Count == 0 ) {
						this.markerList.SetSelected( 0, true );
					}
				}

				this.markerList.EndUpdate();
				this.deleteButton.Enabled = this.markerList.Items.Count > 0;
				this.okButton.Enabled = this.markerList.Items.Count > 0;
				this.countLabel.Text = this.markerList.Items.Count.ToString() + " markers";
			}
			catch {
			}
			Z.updating = false;
		}

		/// <summary>
		/// Runs one ffmpeg pass per selected row, last row first, and waits for each pass by
		/// pumping messages, so the form stays responsive while this loop stays on the UI thread.
		/// Regions are added to abz event by event. Any exception ends the whole run silently; the
		/// finally block restores the controls and the cursor position saved on entry.
		/// </summary>
		void Analyze() {
			Sony.Vegas.Timecode storedCursorPosition = BF.ano.Transport.CursorPosition;
			try {
				this.abz.A();
				BF.ano.UpdateUI();

				this.EnableOffsetControls( false );

				// The empty check uses the rows captured earlier; the rows are then read again
				// from PanelHolder.avu.
				if( selectedRows == null || selectedRows.Count == 0 )
					return;
				this.debugOutput = false;
				this.UseWaitCursor = true;
				selectedRows = PanelHolder.avu.SelectedGridRows;
				this.busyPicture.Enabled = true;
				this.analyzeButton.Enabled = false;
				this.waitLabel.Text = "Wait. Analyzing events.";
				this.waitLabel.Visible = true;
				this.abz.A();
				this.markerList.Items.Clear();
				this.markerList.SelectedIndex = -1;

				for( int i = this.selectedRows.Count - 1; i >= 0; i-- ) {
					DataGridViewRow row = this.selectedRows[i];
					this.silences.Clear();
					StringBuilder builded = this.stringBuilder.Remove( 0, this.stringBuilder.Length );
					StringBuilder tempBuilded = this.tempStringBuilder.Remove( 0, this.tempStringBuilder.Length );
					this.process = new Process();
					this.process.StartInfo.UseShellExecute = false;
					this.process.StartInfo.RedirectStandardError = true;
					this.process.StartInfo.CreateNoWindow = true;
					// The track cell is 1-based, while the event cell is used directly as a
					// 0-based index.
					this.currentTrackIndex = ( int ) row.Cells[IH.A( 5965 )].Value - 1;
					this.currentEventIndex = ( int ) row.Cells[IH.A( 5976 )].Value;
					this.track = BF.ano.Project.Tracks[currentTrackIndex];
					this.trackEvent = this.track.Events[currentEventIndex];
					this.take = this.trackEvent.ActiveTake;
					// Collapses the timeline selection to the event start before the pass.
					BF.ano.Transport.SelectionStart = this.trackEvent.Start;
					BF.ano.Transport.SelectionLength = Timecode.FromFrames( 0L );
					BF.ano.UpdateUI();
					string status = "Analysing event on track " + ( this.currentTrackIndex + 1 ).ToString() + " and event " + this.currentEventIndex.ToString();
					this.statusLabel.Text = status;
					var format = new NumberFormatInfo();
					format.NumberDecimalSeparator = ".";
					string mediaPath = this.take.MediaPath;
					string exePath = Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().Location );
					// level comes from BF.A applied to the slider value with the bounds Minimum +
					// 1 and Maximum. For a level of 90, ratio is (100 - 90) / 100 = 0.1, which is
					// formatted as "0.1" using "." whatever the culture and placed after n=-.
					double level = BF.A<int>( this.thresholdSlider.Value, this.thresholdSlider.Minimum + 1, this.thresholdSlider.Maximum );
					double ratio = (100 - level) / 100.0;
					string volume = ratio.ToString( "#0.######", format );
					// Video, subtitle and data streams are dropped and the output goes to NUL, so
					// only audio is decoded; the detection lines come on stderr, the only stream
					// redirected.
					string arguments = "-i \"" + mediaPath + "\" -max_interleave_delta 0 -f matroska -vn -sn -dn -y NUL" +
							" -af silencedetect=n=-" + volume + IH.A( 118597 );
					// TG.bit() chooses which of two executable names beside the extension assembly
					// is used.
					exePath = Path.Combine( exePath, TG.bit() ? "!!!ffmpeg.exe" : "!ffmpeg.exe" );
					// Not beside the extension, the bare name is looked up on the PATH.
					if( !File.Exists( exePath ) )
						exePath = Path.GetFileName( exePath );
					this.process.StartInfo.FileName = exePath;
					this.process.StartInfo.Arguments = arguments;


					// Holding Shift here opens an editor for the argument string. Still holding
					// Shift after the editor closes turns on logging to the FfmpegLogWindow kept
					// in BF.ann, which is created again if it was never made or has been disposed.
					if( TG.KeyPress( Keys.ShiftKey ) ) {
						InputDialog editor = new InputDialog();
						editor.CallerForm = this;
						editor.Title = "edit your ffmpeg string";
						editor.LabelText = "add one more shift do not do this";
						editor.Message = arguments;
						editor.Width = 600;
						editor.Height = 130;
						editor.Name = "ffmpeg_ff";
						if( editor.ShowDialog( this ) == DialogResult.OK ) {
							arguments = editor.Message;
							this.process.StartInfo.Arguments = arguments;
						}
						editor.Close();
						editor = null;

						if( TG.KeyPress( Keys.ShiftKey ) ) {
							this.debugOutput = true;
							this.debugWindow = BF.ann;
							if( BF.ann == null ) {
								BF.ann = new FfmpegLogWindow();
								this.debugWindow = BF.ann;
								this.debugWindow.Show( this );
								System.Windows.Forms.Application.DoEvents();
							}
							else {
								if( BF.ann.IsDisposed ) {
									BF.ann = new FfmpegLogWindow();
									this.debugWindow = BF.ann;
								}
								try {
									this.debugWindow.Show( this );
								}
								catch {
								}
							}
							this.Log( "BACKGROUND WORKER ARGUMENTS= " );
							this.Log( DateTime.Now.Millisecond + "ffmpeg CONSOLE ARGUMENTS= " + status + "\n" );
							this.Log( DateTime.Now.Millisecond + "TIME COMPUTER START PROCESS (after Knopfki)" );
							this.Log( "FILENAME part 1= " + exePath + "\n" );
							this.Log( "FILENAME part 2= " + arguments + "BACKGROUND WORKER ARGUMENTS= " );
							this.Log( DateTime.Now.Millisecond + "TIME COMPUTER START PROCESS (before sinfull thing)" );
						}
					}
					// The worker starts the process itself, and this loop pumps messages until the
					// worker finishes, so progress updates and closing keep working.
					this.worker.RunWorkerAsync( this.process );

					while( this.worker.IsBusy ) {
						System.Windows.Forms.Application.DoEvents();

					}
					// Returning here still runs the finally block.
					if( this.stopping ) {
						return;
					}
					this.Log( "\n" + DateTime.Now.Millisecond + " aaas.Length   " + this.stringBuilder.ToString() + "  ABRACADABRA21" );
					// An empty capture also results when the process fails to start, because
					// Worker_DoWork swallows that exception; the event is then skipped with a
					// message.
					if( this.stringBuilder.ToString().Length == 0 ) {
						DialogResult result = System.Windows.Forms.MessageBox.Show( "No file analyzed: " + Path.GetFileName( mediaPath ) );
						continue;
					}
					this.Log( DateTime.Now.Millisecond + "TIME COMPUTER START PROCESS (after sinfull thing)" );
					// Regions run from the event start to each silence end that lands inside the
					// event. Ends mapping to 12 s and 15 s in an event starting at 10 s give #1
					// from 10 to 12 s and #2 from 12 to 15 s.
					Timecode position = this.trackEvent.Start;
					Timecode initial = position;
					SilenceSearchRegion marker = null;
					int number = 1;
					foreach( double silenceEnd in silences ) {
						position = this.ToProjectTime( this.trackEvent, TG.rofr( Sony.Vegas.Timecode.FromSeconds( silenceEnd ) ) );
						if( IsInsideEvent( this.trackEvent, position ) ) {
							marker = new SilenceSearchRegion( this.trackEvent, initial, position, "#" + number++ );
							this.abz.A( marker );
							initial = position;
						}
					}
					// The closing region ends at BF.B of the take's end on the timeline and the
					// event end. It is added even when no silence was found, so each analyzed
					// event yields at least one region.
					Timecode finalTimecode = BF.B( this.trackEvent.Start + this.trackEvent.ActiveTake.Length, this.trackEvent.End );
					this.abz.A( new SilenceSearchRegion( this.trackEvent, initial, finalTimecode, "#" + number++ ) );
					if( this.abz.Count > 0 ) {
						this.EnableOffsetControls( true );
					}
				}

				Log( DateTime.Now.Millisecond + "TIME AFTER ALL " );
				busyPicture.Enabled = false;
			}
			catch {
			}
			finally {
				busyPicture.Enabled = false;
				analyzeButton.Enabled = true;
				waitLabel.Visible = false;
				statusLabel.Text = "";
				RefreshList();
				this.UseWaitCursor = false;
				BF.ano.Transport.CursorPosition = storedCursorPosition;
			}
		}

		/// <summary>
		/// Does nothing unless logging was switched on for this run, and errors while writing to
		/// the window are ignored.
		/// </summary>
		private void Log( string msg ) {
			if( this.debugOutput ) {
				try {
					// The worker thread logs too: its lines reach the window on the window's own thread.
					if( this.debugWindow.InvokeRequired ) {
						this.debugWindow.BeginInvoke( ( MethodInvoker ) ( () => this.Log( msg ) ) );
						return;
					}
					this.debugWindow.RichText.Text += msg;
				}
				catch {
				}
			}
		}
		/// <summary>
		/// Returns false and leaves value as NaN unless the line starts with "[silencedetect" and
		/// contains a "silence_end" token. ffmpeg writes "silence_end: 2.5 | silence_duration: 1", so
		/// the number is read from the next space-separated token, using "." as the decimal separator.
		/// </summary>
		private bool TryParseSilenceEnd( string line, ref double value ) {
			bool result = false;
			value = Double.NaN;
			var format = new NumberFormatInfo();
			format.NumberDecimalSeparator = ".";
			if( line.StartsWith( "[silencedetect" ) ) {
				var parts = line.Split( ' ' );
				int partIndex = this.IndexOfContaining( parts, "silence_end" );
				if( partIndex > -1 ) {
					// A silence_end token with nothing after it, or a value that is not a number,
					// makes this throw; in Worker_DoWork that ends reading for the event.
					value = Convert.ToDouble( parts[partIndex + 1], format );
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Maps a time measured from the media start onto the timeline; with event Start 10 s, take
		/// Offset 3 s and a time of 5 s, the result is 10 - 3 + 5 = 12 s.
		/// </summary>
		private Timecode ToProjectTime( TrackEvent tr, Timecode at ) {
			return (tr.Start - tr.ActiveTake.Offset) + at;
		}
		/// <summary>
		/// True when the time lies from the event start up to BF.B of the take length and event
		/// length past it, with both ends included.
		/// </summary>
		private bool IsInsideEvent( TrackEvent tr, Timecode at ) {
			bool retV = false;
			Timecode Ta = Timecode.FromFrames( 0L );
			Timecode Tb = BF.B( tr.ActiveTake.Length, tr.Length );
			Timecode Tc = at - tr.Start;
			if( Tc >= Ta )
				if( Tc <= Tb )
					retV = true;
			return retV;
		}
		/// <summary>
		/// Returns the index of the first part that contains findMe as a substring, or -1 if none
		/// does; an empty array has upper bound -1, so it also returns -1.
		/// </summary>
		private int IndexOfContaining( string[] parts, string findMe ) {
			int found = -1;
			int index = 0;
			while( index <= parts.GetUpperBound( 0 ) ) {
				if( parts[index].Contains( findMe ) ) {
					found = index;
					break;
				}
				index++;
			}
			return found;
		}
		/// <summary>
		/// Runs on the worker thread. It starts the process and reads stderr one line at a time,
		/// appending each line to stringBuilder and recording each parsed silence end in silences
		/// and through ReportProgress. EndOfStream is checked after each read, so at least one line
		/// is read. Holding Left Ctrl and X stops reading early, and any exception ends reading
		/// silently.
		/// </summary>
		private void Worker_DoWork( object sender, DoWorkEventArgs e ) {
			bool userCanceled = false;
			this.Log( DateTime.Now.Millisecond + "TIME COMPUTER START ANALYZE  " );
			Process ffmpeg = e.Argument as Process;
			try {
				if( ffmpeg != null ) {
					this.Log( DateTime.Now.Millisecond + "TIME COMPUTER START ANALYZE PART 2  " );
					bool started = ffmpeg.Start();
					do {
						StringBuilder appended = this.tempStringBuilder.Append( ffmpeg.StandardError.ReadLine() );
						StringBuilder collected = this.stringBuilder.AppendLine( this.tempStringBuilder.ToString() );
						Log( this.tempStringBuilder.ToString() + "\n" );


						// lastSilenceEnd is passed by ref and comes back NaN when a line does not
						// parse, so only parsed values are kept.
						if( this.TryParseSilenceEnd( this.tempStringBuilder.ToString(), ref this.lastSilenceEnd ) ) {
							this.silences.Add( this.lastSilenceEnd );
							// The percentage argument is unused; the silence time travels in
							// UserState.
							this.worker.ReportProgress( 0, ( object ) this.lastSilenceEnd );
						}
						StringBuilder removed = this.tempStringBuilder.Remove( 0, this.tempStringBuilder.Length );

						if( TG.KeyPress( Keys.LControlKey ) ) {
							if( TG.KeyPress( Keys.X ) ) {
								userCanceled = true;
								break;
							}
						}
					} while( !ffmpeg.StandardError.EndOfStream );
				}
			}
			catch {
			}
			ffmpeg.Dispose();
			if( userCanceled ) {
				this.Log( DateTime.Now.Millisecond + "TIME COMPUTER EXIT BECAUSE OF CANCEL" );
			}
			else {
				this.Log( DateTime.Now.Millisecond + "TIME COMPUTER EXIT " );
			}
		}

		private void Worker_ProgressChanged( object sender, ProgressChangedEventArgs e ) {
			this.ShowProgress( ( double ) e.UserState );
		}
		/// <summary>
		/// The Invoke branch handles calls from another thread. The cursor moves to the silence end
		/// on the timeline, the same position ToProjectTime gives, only when that position lies
		/// inside the event.
		/// </summary>
		private void ShowProgress( double currentValue ) {
			if( this.InvokeRequired ) {
				MethodInvoker invoker = () => this.ShowProgress( currentValue );
				object result = this.Invoke( invoker );
				return;
			}
			Timecode v = Timecode.FromSeconds( currentValue );
			if( IsInsideEvent( this.trackEvent, this.ToProjectTime( this.trackEvent, v ) ) ) {
				BF.ano.Transport.CursorPosition = this.trackEvent.Start - this.trackEvent.ActiveTake.Offset + v;
				BF.ano.UpdateUI();
			}
		}
		/// <summary>
		/// All three buttons start disabled. Merging needs exactly one selected region with a
		/// neighbour on that side, and delete needs any selection; with 3 items and index 0
		/// selected, only merge-next and delete are enabled.
		/// </summary>
		private void UpdateButtons() {
			ListBox.SelectedObjectCollection selectedItems = this.markerList.SelectedItems;
			this.mergePreviousButton.Enabled = false;
			this.mergeNextButton.Enabled = false;
			this.deleteButton.Enabled = false;
			if( this.markerList.Items.Count == 0 ) {
				return;
			}
			int selectedIndex = this.markerList.SelectedIndex;
			this.mergePreviousButton.Enabled = selectedIndex > 0 && selectedItems.Count == 1;
			this.mergeNextButton.Enabled = selectedIndex < this.markerList.Items.Count - 1 && selectedItems.Count == 1;
			this.deleteButton.Enabled = selectedItems.Count > 0;
		}
		/// <summary>
		/// Ignored while updating is set. With one region selected it selects that region on the
		/// timeline and loads its offsets into the controls; with several selected it zeroes both
		/// controls. settingValues makes StartOffset_ValueChanged skip these writes, and updating
		/// makes EndOffset_ValueChanged skip its per-region work.
		/// </summary>
		private void MarkerList_SelectedIndexChanged( object sender, EventArgs e ) {
			try {
				if( Z.updating ) return;

				ListBox.SelectedObjectCollection selectedItems = this.markerList.SelectedItems;
				if( this.markerList.Items.Count == 0 ) return;

				this.UpdateButtons();

				Z.updating = true;
				Z.settingValues = true;
				if( selectedItems.Count == 1 ) {
					SilenceSearchRegion marker = this.markerList.SelectedItem as SilenceSearchRegion;
					if( marker != null ) {
						this.SelectMarker( marker, true );
						this.startOffset.Value = ( decimal ) marker.StartOffset;
						this.endOffset.Value = ( decimal ) marker.EndOffset;
					}
				}
				else {
					this.endOffset.Value = 0;
					this.startOffset.Value = 0;
				}
			}
			catch {
			}
			Z.settingValues = false;
			Z.updating = false;
		}
		/// <summary>
		/// Sets the timeline selection to the region's ait span. When moving, the cursor goes to
		/// marker.E or marker.D depending on ais, which is flipped, so repeated calls alternate
		/// between the two. Holding Shift, or passing false, puts the cursor back where it was.
		/// </summary>
		private void SelectMarker( SilenceSearchRegion marker, bool defaultFromCurrentState = true ) {
			if( marker.ait != null ) {
				bool moveCursor = TG.KeyPress( Keys.ShiftKey ) ? false : defaultFromCurrentState;
				Sony.Vegas.Timecode storedState = BF.ano.Transport.CursorPosition;
				BF.ano.Transport.SelectionStart = marker.ait.Position;
				BF.ano.Transport.SelectionLength = marker.ait.Length;
				if( moveCursor ) {
					BF.ano.Transport.CursorPosition = marker.ais ? marker.E : marker.D;
					marker.ais = !marker.ais;
					BF.ano.Transport.ViewCursor( this.viewCursorCheckBox.Checked );
				} else {
					BF.ano.Transport.CursorPosition = storedState;
				}
			}

		}
		private void ThresholdSlider_ValueChanged( object sender, EventArgs e ) {
			this.threshold = this.thresholdSlider.Value;
			this.thresholdTextBox.Text = this.threshold.ToString();
			this.thresholdTextBox.Refresh();
		}
		/// <summary>
		/// Extends the previous region's End to the selected region's E and zeroes its EndOffset,
		/// then removes the selected region through DeleteButton_Click, which acts on the list
		/// selection. At index 0 there is no previous item; the resulting exception is caught and
		/// only UpdateButtons runs.
		/// </summary>
		private void MergePreviousButton_Click( object sender, EventArgs e ) {
			try {
				int selectedIndex = this.markerList.SelectedIndex;
				SilenceSearchRegion current = this.markerList.SelectedItem as SilenceSearchRegion;
				SilenceSearchRegion previous = this.markerList.Items[selectedIndex - 1] as SilenceSearchRegion;
				previous.End = current.E;
				previous.EndOffset = 0;
				this.SelectMarker( previous, false );
				this.DeleteButton_Click( null, null );
			}
			catch {
			}
			this.UpdateButtons();
		}
		/// <summary>
		/// Removes regions from the highest selected index down, so the lower indices into abz stay
		/// valid, disposing each region before removing it. It then reselects the indices that
		/// still exist and rebuilds the list; deleting index 4 of 5 leaves 4 items, so item 0 ends
		/// up selected.
		/// </summary>
		private void DeleteButton_Click( object sender, EventArgs e ) {
			try {
				Z.updating = true;
				ListBox.SelectedIndexCollection selectedIndices = this.markerList.SelectedIndices;

				var list = new List<int>();
				foreach( int t in selectedIndices ) {
					list.Add( t );
				}
				for( int i = list.Count - 1; i >= 0; i-- ) {
					SilenceSearchRegion marker = this.abz[list[i]];
					marker.Dispose();
					bool removed = this.abz.Remove( marker );
				}
				if( this.abz.Count > 0 ) {
					foreach( int ind in list ) {
						if( ind >= 0 )
							if( ind < this.abz.Count )
								this.markerList.SetSelected( ind, true );
					}
					this.RefreshList();
					selectedIndices = this.markerList.SelectedIndices;
					if( selectedIndices.Count == 0 ) {
						this.markerList.SetSelected( 0, true );
					}
				}
			}
			catch {
			}
			this.UpdateButtons();
			Z.updating = false;
		}
		/// <summary>
		/// Moves the next region's Start back to the selected region's D and zeroes its
		/// StartOffset, then removes the selected region.
		/// </summary>
		private void MergeNextButton_Click( object sender, EventArgs e ) {
			try {
				int selectedIndex = this.markerList.SelectedIndex;
				SilenceSearchRegion current = this.markerList.SelectedItem as SilenceSearchRegion;
				SilenceSearchRegion next = this.markerList.Items[selectedIndex + 1] as SilenceSearchRegion;
				next.Start = current.D;
				next.StartOffset = 0;
				this.SelectMarker( next, false );
				this.DeleteButton_Click( null, null );
			}
			catch {
			}
			this.UpdateButtons();
		}
		private void ThresholdTextBox_KeyDown( object sender, KeyEventArgs e ) {
			Keys keyCode = e.KeyCode;
			if( keyCode != Keys.Return )
				return;
			// Enter applies the typed value the same way that leaving the box does.
			this.ThresholdTextBox_Leave( null, null );
			e.Handled = true;
			e.SuppressKeyPress = true;
		}
		/// <summary>
		/// Text that is not a number is ignored. A number passes through BF.A with the slider's
		/// Minimum and Maximum before becoming the slider value, and the slider's change handler
		/// then rewrites the box.
		/// </summary>
		private void ThresholdTextBox_Leave( object sender, EventArgs e ) {
			int value = 0;
			string text = this.thresholdTextBox.Text.Trim();
			if( int.TryParse( text, out value ) ) {
				this.thresholdSlider.Value = BF.A<int>( value, this.thresholdSlider.Minimum, this.thresholdSlider.Maximum );
			}
		}
		/// <summary>
		/// For each selected region, marker.A receives the control value and its result is added
		/// back to the control. The region's ait is then moved to D and E, and the cursor goes to
		/// the new start, all inside one undo block. updating makes the nested ValueChanged raised
		/// by that write skip the loop.
		/// </summary>
		private void StartOffset_ValueChanged( object sender, EventArgs e ) {
			try {
				if( Z.settingValues ) {
					return;
				}
				using( new UndoBlock( IH.A( 119735 ) ) ) {
					ListBox.SelectedObjectCollection selectedItems = this.markerList.SelectedItems;
					if( selectedItems.Count == 0 ) {
						return;
					}
					foreach( SilenceSearchRegion marker in selectedItems ) {
						if( marker != null && !Z.updating ) {
							Z.updating = true;
							this.startOffset.Value += ( decimal ) marker.A( ( int ) this.startOffset.Value );
							marker.ait.Position = marker.D;
							marker.ait.End = marker.E;
							BF.ano.Transport.CursorPosition = marker.ait.Position;
							Z.updating = false;
							if( selectedItems.Count == 1 )
								this.SelectMarker( marker, false );
						}
					}
					this.RefreshList();
				}
			}
			catch {
			}
		}
		/// <summary>
		/// Mirrors the start handler for the region end and moves the cursor to the end. It has no
		/// settingValues check and relies on updating alone.
		/// </summary>
		private void EndOffset_ValueChanged( object sender, EventArgs e ) {
			using( new UndoBlock( "Trim marker length" ) ) {
				ListBox.SelectedObjectCollection selectedItems = this.markerList.SelectedItems;
				if( selectedItems.Count == 0 ) {
					return;
				}
				foreach( SilenceSearchRegion marker in selectedItems ) {
					if( marker != null && !Z.updating ) {
						Z.updating = true;
						this.endOffset.Value += ( decimal ) marker.B( ( int ) this.endOffset.Value );
						Z.updating = false;
						marker.ait.Position = marker.D;
						marker.ait.End = marker.E;
						BF.ano.Transport.CursorPosition = marker.ait.End;
						if( selectedItems.Count == 1 )
							this.SelectMarker( marker, false );
					}
				}
				this.RefreshList();
			}
		}
		/// <summary>
		/// The offset controls stay disabled until an analysis adds regions.
		/// </summary>
		private void EnableOffsetControls( bool state ) {
			this.startLabel.Enabled = state;
			this.endLabel.Enabled = state;
			this.startOffset.Enabled = state;
			this.endOffset.Enabled = state;
		}
		/// <summary>
		/// KeyPreview lets the form see Ctrl+F1 before any child control does.
		/// </summary>
		private void Z_KeyDown( object sender, KeyEventArgs e ) {
			if( e.Control ) {
				Keys keyCode = e.KeyCode;
				if( keyCode != Keys.F1 )
					return;
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.ShowHelp();
			}
		}
		private void ShowHelp() {
			Process help = System.Diagnostics.Process.Start( "https://help.example/timeline-tools" );
		}
		void Z_HelpButtonClicked( object sender, System.ComponentModel.CancelEventArgs e ) {
			this.ShowHelp();
		}
		/// <summary>
		/// Only the designer components are disposed here; the undo block is disposed in
		/// Z_FormClosing.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Lays out the controls. The decimal bit pattern for each offset control's Minimum sets
		/// the sign bit on 100, giving -100; the controls are ReadOnly, so their values change only
		/// through the up and down arrows.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Z ) );
			this.markerList = new System.Windows.Forms.ListBox();
			this.busyPicture = new System.Windows.Forms.PictureBox();
			this.deleteButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.thresholdLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.analyzeButton = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.worker = new System.ComponentModel.BackgroundWorker();
			this.countLabel = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.mergePreviousButton = new System.Windows.Forms.Button();
			this.mergeNextButton = new System.Windows.Forms.Button();
			this.hintLabel = new System.Windows.Forms.Label();
			this.startOffset = new System.Windows.Forms.NumericUpDown();
			this.endOffset = new System.Windows.Forms.NumericUpDown();
			this.viewCursorCheckBox = new System.Windows.Forms.CheckBox();
			this.thresholdTextBox = new System.Windows.Forms.TextBox();
			this.waitLabel = new System.Windows.Forms.Label();
			this.startLabel = new System.Windows.Forms.Label();
			this.endLabel = new System.Windows.Forms.Label();
			this.adjustLabel = new System.Windows.Forms.Label();
			this.minLabel = new DisplayLabel();
			this.maxLabel = new DisplayLabel();
			this.thresholdSlider = new SliderBar();
			( ( System.ComponentModel.ISupportInitialize ) ( this.busyPicture ) ).BeginInit();
			this.statusStrip.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this.startOffset ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.endOffset ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.thresholdSlider ) ).BeginInit();
			this.SuspendLayout();
			// 
			// markerList
			// 
			this.markerList.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.markerList.FormattingEnabled = true;
			this.markerList.Location = new System.Drawing.Point( 6, 110 );
			this.markerList.Name = IH.A( 119964 );
			this.markerList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.markerList.Size = new System.Drawing.Size( 356, 251 );
			this.markerList.TabIndex = 0;
			this.markerList.SelectedIndexChanged += new System.EventHandler( this.MarkerList_SelectedIndexChanged );
			// 
			// busyPicture
			// 
			this.busyPicture.Enabled = false;
			this.busyPicture.Image = ( ( System.Drawing.Image ) ( resources.GetObject( IH.A( 83799 ) ) ) );
			this.busyPicture.InitialImage = ( ( System.Drawing.Image ) ( resources.GetObject( IH.A( 83834 ) ) ) );
			this.busyPicture.Location = new System.Drawing.Point( 6, 7 );
			this.busyPicture.Name = IH.A( 83883 );
			this.busyPicture.Size = new System.Drawing.Size( 108, 52 );
			this.busyPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.busyPicture.TabIndex = 1;
			this.busyPicture.TabStop = false;
			// 
			// deleteButton
			// 
			this.deleteButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.deleteButton.Enabled = false;
			this.deleteButton.Location = new System.Drawing.Point( 376, 201 );
			this.deleteButton.Name = IH.A( 119987 );
			this.deleteButton.Size = new System.Drawing.Size( 75, 35 );
			this.deleteButton.TabIndex = 2;
			this.deleteButton.Text = IH.A( 120016 );
			this.toolTip.SetToolTip( this.deleteButton, IH.A( 120041 ) );
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler( this.DeleteButton_Click );
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.cancelButton.Location = new System.Drawing.Point( 376, 333 );
			this.cancelButton.Name = IH.A( 518 );
			this.cancelButton.Size = new System.Drawing.Size( 75, 27 );
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = IH.A( 1885 );
			this.toolTip.SetToolTip( this.cancelButton, IH.A( 120136 ) );
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler( this.CancelButton_Click );
			// 
			// thresholdLabel
			// 
			this.thresholdLabel.AutoSize = true;
			this.thresholdLabel.Font = new System.Drawing.Font( IH.A( 410 ), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.thresholdLabel.Location = new System.Drawing.Point( 127, 12 );
			this.thresholdLabel.Name = IH.A( 41 );
			this.thresholdLabel.Size = new System.Drawing.Size( 136, 13 );
			this.thresholdLabel.TabIndex = 5;
			this.thresholdLabel.Text = IH.A( 120217 );
			// 
			// okButton
			// 
			this.okButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point( 376, 282 );
			this.okButton.Name = IH.A( 120274 );
			this.okButton.Size = new System.Drawing.Size( 75, 44 );
			this.okButton.TabIndex = 6;
			this.okButton.Text = IH.A( 120293 );
			this.toolTip.SetToolTip( this.okButton, IH.A( 120306 ) );
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler( this.OkButton_Click );
			// 
			// analyzeButton
			// 
			this.analyzeButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.analyzeButton.Location = new System.Drawing.Point( 376, 121 );
			this.analyzeButton.Name = IH.A( 120612 );
			this.analyzeButton.Size = new System.Drawing.Size( 75, 37 );
			this.analyzeButton.TabIndex = 7;
			this.analyzeButton.Text = IH.A( 120643 );
			this.toolTip.SetToolTip( this.analyzeButton, IH.A( 120670 ) );
			this.analyzeButton.UseVisualStyleBackColor = true;
			this.analyzeButton.Click += new System.EventHandler( this.AnalyzeButton_Click );
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.statusLabel} );
			this.statusStrip.Location = new System.Drawing.Point( 0, 367 );
			this.statusStrip.Name = IH.A( 84116 );
			this.statusStrip.Size = new System.Drawing.Size( 460, 22 );
			this.statusStrip.TabIndex = 8;
			this.statusStrip.Text = IH.A( 84116 );
			// 
			// statusLabel
			// 
			this.statusLabel.Font = new System.Drawing.Font( IH.A( 410 ), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.statusLabel.Name = IH.A( 120755 );
			this.statusLabel.Size = new System.Drawing.Size( 0, 17 );
			// 
			// worker
			// 
			this.worker.WorkerReportsProgress = true;
			this.worker.WorkerSupportsCancellation = true;
			this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler( this.Worker_DoWork );
			this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.Worker_ProgressChanged );
			// 
			// countLabel
			// 
			this.countLabel.AutoSize = true;
			this.countLabel.Font = new System.Drawing.Font( IH.A( 410 ), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.countLabel.Location = new System.Drawing.Point( 5, 91 );
			this.countLabel.Name = IH.A( 120772 );
			this.countLabel.Size = new System.Drawing.Size( 76, 13 );
			this.countLabel.TabIndex = 9;
			this.countLabel.Text = IH.A( 120799 );
			// 
			// mergePreviousButton
			// 
			this.mergePreviousButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mergePreviousButton.Enabled = false;
			this.mergePreviousButton.Location = new System.Drawing.Point( 376, 166 );
			this.mergePreviousButton.Name = IH.A( 120832 );
			this.mergePreviousButton.Size = new System.Drawing.Size( 75, 30 );
			this.mergePreviousButton.TabIndex = 12;
			this.mergePreviousButton.Text = IH.A( 120857 );
			this.toolTip.SetToolTip( this.mergePreviousButton, IH.A( 120878 ) );
			this.mergePreviousButton.UseVisualStyleBackColor = true;
			this.mergePreviousButton.Click += new System.EventHandler( this.MergePreviousButton_Click );
			// 
			// mergeNextButton
			// 
			this.mergeNextButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.mergeNextButton.Enabled = false;
			this.mergeNextButton.Location = new System.Drawing.Point( 376, 241 );
			this.mergeNextButton.Name = IH.A( 121040 );
			this.mergeNextButton.Size = new System.Drawing.Size( 75, 27 );
			this.mergeNextButton.TabIndex = 13;
			this.mergeNextButton.Text = IH.A( 121067 );
			this.toolTip.SetToolTip( this.mergeNextButton, IH.A( 121090 ) );
			this.mergeNextButton.UseVisualStyleBackColor = true;
			this.mergeNextButton.Click += new System.EventHandler( this.MergeNextButton_Click );
			// 
			// hintLabel
			// 
			this.hintLabel.AutoSize = true;
			this.hintLabel.Font = new System.Drawing.Font( IH.A( 66562 ), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.hintLabel.Location = new System.Drawing.Point( 332, 12 );
			this.hintLabel.Name = IH.A( 425 );
			this.hintLabel.Size = new System.Drawing.Size( 113, 12 );
			this.hintLabel.TabIndex = 18;
			this.hintLabel.Text = IH.A( 121254 );
			this.toolTip.SetToolTip( this.hintLabel, IH.A( 121307 ) );
			// 
			// startOffset
			// 
			this.startOffset.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.startOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.startOffset.Enabled = false;
			this.startOffset.Font = new System.Drawing.Font( IH.A( 410 ), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.startOffset.Location = new System.Drawing.Point( 342, 81 );
			this.startOffset.Minimum = new decimal( new int[] {
			100,
			0,
			0,
			-2147483648} );
			this.startOffset.Name = IH.A( 121533 );
			this.startOffset.ReadOnly = true;
			this.startOffset.Size = new System.Drawing.Size( 37, 22 );
			this.startOffset.TabIndex = 25;
			this.startOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip( this.startOffset, IH.A( 121552 ) );
			this.startOffset.ValueChanged += new System.EventHandler( this.StartOffset_ValueChanged );
			// 
			// endOffset
			// 
			this.endOffset.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.endOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.endOffset.Enabled = false;
			this.endOffset.Font = new System.Drawing.Font( IH.A( 410 ), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.endOffset.Location = new System.Drawing.Point( 408, 82 );
			this.endOffset.Minimum = new decimal( new int[] {
			100,
			0,
			0,
			-2147483648} );
			this.endOffset.Name = IH.A( 121954 );
			this.endOffset.ReadOnly = true;
			this.endOffset.Size = new System.Drawing.Size( 37, 22 );
			this.endOffset.TabIndex = 26;
			this.endOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip( this.endOffset, IH.A( 121969 ) );
			this.endOffset.ValueChanged += new System.EventHandler( this.EndOffset_ValueChanged );
			// 
			// viewCursorCheckBox
			// 
			this.viewCursorCheckBox.AutoSize = true;
			this.viewCursorCheckBox.Checked = true;
			this.viewCursorCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.viewCursorCheckBox.Location = new System.Drawing.Point( 120, 87 );
			this.viewCursorCheckBox.Name = IH.A( 122361 );
			this.viewCursorCheckBox.Size = new System.Drawing.Size( 139, 17 );
			this.viewCursorCheckBox.TabIndex = 27;
			this.viewCursorCheckBox.Text = IH.A( 122388 );
			this.toolTip.SetToolTip( this.viewCursorCheckBox, IH.A( 122439 ) );
			this.viewCursorCheckBox.UseVisualStyleBackColor = true;
			// 
			// thresholdTextBox
			// 
			this.thresholdTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.thresholdTextBox.Location = new System.Drawing.Point( 272, 9 );
			this.thresholdTextBox.Name = IH.A( 122761 );
			this.thresholdTextBox.Size = new System.Drawing.Size( 27, 20 );
			this.thresholdTextBox.TabIndex = 17;
			this.thresholdTextBox.Text = IH.A( 122804 );
			this.thresholdTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.thresholdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler( this.ThresholdTextBox_KeyDown );
			this.thresholdTextBox.Leave += new System.EventHandler( this.ThresholdTextBox_Leave );
			// 
			// waitLabel
			// 
			this.waitLabel.BackColor = System.Drawing.SystemColors.Window;
			this.waitLabel.Font = new System.Drawing.Font( IH.A( 66562 ), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.waitLabel.ForeColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( ( byte ) ( 192 ) ) ) ), ( ( int ) ( ( ( byte ) ( 0 ) ) ) ), ( ( int ) ( ( ( byte ) ( 0 ) ) ) ) );
			this.waitLabel.Location = new System.Drawing.Point( 21, 147 );
			this.waitLabel.Name = IH.A( 122809 );
			this.waitLabel.Size = new System.Drawing.Size( 323, 161 );
			this.waitLabel.TabIndex = 10;
			this.waitLabel.Text = resources.GetString( IH.A( 122830 ) );
			this.waitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// startLabel
			// 
			this.startLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.startLabel.AutoSize = true;
			this.startLabel.Enabled = false;
			this.startLabel.Font = new System.Drawing.Font( IH.A( 410 ), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.startLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.startLabel.Location = new System.Drawing.Point( 309, 85 );
			this.startLabel.Name = IH.A( 122861 );
			this.startLabel.Size = new System.Drawing.Size( 32, 14 );
			this.startLabel.TabIndex = 20;
			this.startLabel.Text = IH.A( 14173 );
			this.startLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// endLabel
			// 
			this.endLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.endLabel.AutoSize = true;
			this.endLabel.Enabled = false;
			this.endLabel.Font = new System.Drawing.Font( IH.A( 410 ), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.endLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.endLabel.Location = new System.Drawing.Point( 381, 85 );
			this.endLabel.Name = IH.A( 122870 );
			this.endLabel.Size = new System.Drawing.Size( 27, 14 );
			this.endLabel.TabIndex = 22;
			this.endLabel.Text = IH.A( 122879 );
			this.endLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// adjustLabel
			// 
			this.adjustLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.adjustLabel.AutoSize = true;
			this.adjustLabel.Font = new System.Drawing.Font( IH.A( 410 ), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.adjustLabel.Location = new System.Drawing.Point( 295, 61 );
			this.adjustLabel.Name = IH.A( 83906 );
			this.adjustLabel.Size = new System.Drawing.Size( 160, 13 );
			this.adjustLabel.TabIndex = 23;
			this.adjustLabel.Text = IH.A( 122886 );
			// 
			// minLabel
			// 
			this.minLabel.AutoSize = true;
			this.minLabel.Font = new System.Drawing.Font( IH.A( 410 ), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.minLabel.Location = new System.Drawing.Point( 126, 41 );
			this.minLabel.Name = IH.A( 122953 );
			this.minLabel.Size = new System.Drawing.Size( 10, 11 );
			this.minLabel.TabIndex = 16;
			this.minLabel.Text = IH.A( 16016 );
			// 
			// maxLabel
			// 
			this.maxLabel.AutoSize = true;
			this.maxLabel.Font = new System.Drawing.Font( IH.A( 410 ), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
			this.maxLabel.Location = new System.Drawing.Point( 429, 40 );
			this.maxLabel.Name = IH.A( 122988 );
			this.maxLabel.Size = new System.Drawing.Size( 20, 11 );
			this.maxLabel.TabIndex = 14;
			this.maxLabel.Text = IH.A( 123023 );
			// 
			// thresholdSlider
			// 
			this.thresholdSlider.LargeChange = 10;
			this.thresholdSlider.Location = new System.Drawing.Point( 139, 28 );
			this.thresholdSlider.Maximum = 100;
			this.thresholdSlider.Name = IH.A( 123030 );
			this.thresholdSlider.Size = new System.Drawing.Size( 287, 45 );
			this.thresholdSlider.TabIndex = 4;
			this.thresholdSlider.TickFrequency = 5;
			this.thresholdSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.thresholdSlider.Value = 50;
			this.thresholdSlider.ValueChanged += new System.EventHandler( this.ThresholdSlider_ValueChanged );
			// 
			// Z
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 460, 389 );
			this.Controls.Add( this.viewCursorCheckBox );
			this.Controls.Add( this.endOffset );
			this.Controls.Add( this.startOffset );
			this.Controls.Add( this.adjustLabel );
			this.Controls.Add( this.endLabel );
			this.Controls.Add( this.startLabel );
			this.Controls.Add( this.hintLabel );
			this.Controls.Add( this.thresholdTextBox );
			this.Controls.Add( this.waitLabel );
			this.Controls.Add( this.minLabel );
			this.Controls.Add( this.maxLabel );
			this.Controls.Add( this.mergeNextButton );
			this.Controls.Add( this.mergePreviousButton );
			this.Controls.Add( this.countLabel );
			this.Controls.Add( this.statusStrip );
			this.Controls.Add( this.analyzeButton );
			this.Controls.Add( this.okButton );
			this.Controls.Add( this.thresholdLabel );
			this.Controls.Add( this.cancelButton );
			this.Controls.Add( this.deleteButton );
			this.Controls.Add( this.busyPicture );
			this.Controls.Add( this.markerList );
			this.Controls.Add( this.thresholdSlider );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ( ( System.Drawing.Icon ) ( resources.GetObject( IH.A( 1898 ) ) ) );
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = IH.A( 123057 );
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = IH.A( 123086 );
			this.toolTip.SetToolTip( this, IH.A( 4011 ) );
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler( this.Z_HelpButtonClicked );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.Z_FormClosing );
			this.Load += new System.EventHandler( this.Z_Load );
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.Z_KeyDown );
			( ( System.ComponentModel.ISupportInitialize ) ( this.busyPicture ) ).EndInit();
			this.statusStrip.ResumeLayout( false );
			this.statusStrip.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize ) ( this.startOffset ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.endOffset ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize ) ( this.thresholdSlider ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

	}
}
