/*
 * Lists the media files of one folder in a grid, previews the selected file in an embedded Windows
 * Media Player, and acts on the checked files. The checked files can be added as events to
 * curtrack, copied to another folder, or dragged out of the grid. The caller must set action and
 * ui_themes before the form loads, and curtrack before an import; curpath may be preset. On load,
 * populate_datagridview fills the grid from curpath, leaving out files whose full path is already
 * a key of action. Selection changes reach the player through tmr_Select, and tmr_Pause pauses
 * video soon after it starts playing. Import, copy and drag all read the check-box column, not the
 * row selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using AxWMPLib;
using WMPLib;
using Sony.Vegas;
using TimelineTools;

namespace A
{
	/// <summary>
	/// Lists the media files of a folder, previews them and adds the checked ones to the current track.
	/// </summary>
	public sealed class I : Form
	{
		public I()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			// With autoStart off, setting URL in tmr_Select_Tick only loads the file, and that
			// method decides whether to call play.
			Windows_Media_Player_1.settings.autoStart = false;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private IContainer components;
		private TextBox txt_fpath;
		private Label lbl_fpath;
		private Button btn_select_folder;
		private Button btn_import;
		private Button btn_viewer_loc;
		private Button btn_ok;
		private Label lbl_total_files;
		private FolderBrowserDialog fbd_import_folders;
		private AutoFitGridView dgv_file_browser;
		private SplitContainer spc_main;
		private AxWindowsMediaPlayer Windows_Media_Player_1;
		private ToolTip tt_main;
		private System.Windows.Forms.Timer tmr_Select;
		private System.Windows.Forms.Timer tmr_Pause;
		private CheckBox chk_autoplay_toggle;
		private DynamicContextMenu cms_file_browser;
		private ToolStripMenuItem mnu_uncheck_all;
		private ToolStripMenuItem mnu_check_all;
		private ToolStripMenuItem mnu_check_selected;
		private ToolStripMenuItem mnu_uncheck_selected;
		private ToolStripMenuItem mnu_reset;
		private ToolStripSeparator mnu_separator;
		private Button btn_help;
		
		/// <summary>
		/// tmr_Pause gets no Interval here, so it runs at the Timer default of 100 ms. KeyPreview
		/// lets the form's KeyDown handler see keys before the focused control does.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(I));
			txt_fpath = new TextBox();
			lbl_fpath = new Label();
			btn_select_folder = new Button();
			btn_import = new Button();
			btn_viewer_loc = new Button();
			btn_ok = new Button();
			lbl_total_files = new Label();
			fbd_import_folders = new FolderBrowserDialog();
			spc_main = new SplitContainer();
			chk_autoplay_toggle = new CheckBox();
			dgv_file_browser = new AutoFitGridView();
			cms_file_browser = new DynamicContextMenu(components);
			mnu_reset = new ToolStripMenuItem();
			mnu_separator = new ToolStripSeparator();
			mnu_uncheck_all = new ToolStripMenuItem();
			mnu_check_all = new ToolStripMenuItem();
			mnu_uncheck_selected = new ToolStripMenuItem();
			mnu_check_selected = new ToolStripMenuItem();
			Windows_Media_Player_1 = new AxWindowsMediaPlayer();
			tt_main = new ToolTip(components);
			btn_help = new Button();
			tmr_Select = new System.Windows.Forms.Timer(components);
			tmr_Pause = new System.Windows.Forms.Timer(components);
			spc_main.Panel1.SuspendLayout();
			spc_main.Panel2.SuspendLayout();
			spc_main.SuspendLayout();
			((ISupportInitialize)dgv_file_browser).BeginInit();
			cms_file_browser.SuspendLayout();
			((ISupportInitialize)Windows_Media_Player_1).BeginInit();
			SuspendLayout();
			// txt_fpath
			txt_fpath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txt_fpath.Location = new Point(8, 24);
			txt_fpath.Name = IH.A(2308);
			txt_fpath.Size = new Size(657, 21);
			txt_fpath.TabIndex = 2;
			tt_main.SetToolTip(txt_fpath, IH.A(2349));
			txt_fpath.KeyDown += new KeyEventHandler(folder_location_KeyDown);
			// lbl_fpath
			lbl_fpath.AutoSize = true;
			lbl_fpath.Location = new Point(8, 6);
			lbl_fpath.Name = IH.A(41);
			lbl_fpath.Size = new Size(102, 13);
			lbl_fpath.TabIndex = 3;
			lbl_fpath.Text = IH.A(2491);
			// btn_select_folder
			btn_select_folder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btn_select_folder.Location = new Point(672, 17);
			btn_select_folder.Name = IH.A(1735);
			btn_select_folder.Size = new Size(56, 28);
			btn_select_folder.TabIndex = 4;
			btn_select_folder.Text = IH.A(1754);
			tt_main.SetToolTip(btn_select_folder, IH.A(2530));
			btn_select_folder.UseVisualStyleBackColor = true;
			btn_select_folder.Click += new EventHandler(btn_select_folder_Click);
			// btn_import
			btn_import.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btn_import.Location = new Point(10, 439);
			btn_import.Name = IH.A(2599);
			btn_import.Size = new Size(75, 34);
			btn_import.TabIndex = 5;
			btn_import.Text = IH.A(2630);
			tt_main.SetToolTip(btn_import, IH.A(2663));
			btn_import.UseVisualStyleBackColor = true;
			btn_import.Click += new EventHandler(import_files);
			// btn_viewer_loc
			btn_viewer_loc.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btn_viewer_loc.Location = new Point(106, 439);
			btn_viewer_loc.Name = IH.A(2797);
			btn_viewer_loc.Size = new Size(75, 34);
			btn_viewer_loc.TabIndex = 6;
			btn_viewer_loc.Text = IH.A(2828);
			tt_main.SetToolTip(btn_viewer_loc, IH.A(2857));
			btn_viewer_loc.UseVisualStyleBackColor = true;
			btn_viewer_loc.Click += new EventHandler(btn_viewer_loc_Click);
			// btn_ok
			btn_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btn_ok.Location = new Point(199, 439);
			btn_ok.Name = IH.A(518);
			btn_ok.Size = new Size(75, 34);
			btn_ok.TabIndex = 7;
			btn_ok.Text = IH.A(2950);
			tt_main.SetToolTip(btn_ok, IH.A(2961));
			btn_ok.UseVisualStyleBackColor = true;
			btn_ok.Click += new EventHandler(btn_ok_Click);
			// lbl_total_files
			lbl_total_files.AutoSize = true;
			lbl_total_files.Location = new Point(6, 6);
			lbl_total_files.Name = IH.A(3010);
			lbl_total_files.Size = new Size(107, 13);
			lbl_total_files.TabIndex = 8;
			lbl_total_files.Text = IH.A(3037);
			// fbd_import_folders
			fbd_import_folders.RootFolder = Environment.SpecialFolder.MyComputer;
			fbd_import_folders.ShowNewFolderButton = false;
			// spc_main
			spc_main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			spc_main.Location = new Point(7, 54);
			spc_main.Name = IH.A(3080);
			spc_main.Panel1.AutoScroll = true;
			spc_main.Panel1.AutoScrollMinSize = new Size(280, 0);
			spc_main.Panel1.Controls.Add(chk_autoplay_toggle);
			spc_main.Panel1.Controls.Add(lbl_total_files);
			spc_main.Panel1.Controls.Add(dgv_file_browser);
			spc_main.Panel1.Controls.Add(btn_import);
			spc_main.Panel1.Controls.Add(btn_viewer_loc);
			spc_main.Panel1.Controls.Add(btn_ok);
			spc_main.Panel1MinSize = 280;
			spc_main.Panel2.Controls.Add(Windows_Media_Player_1);
			spc_main.Size = new Size(763, 477);
			spc_main.SplitterDistance = 296;
			spc_main.TabIndex = 10;
			// chk_autoplay_toggle
			chk_autoplay_toggle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			chk_autoplay_toggle.AutoSize = true;
			chk_autoplay_toggle.Location = new Point(150, 4);
			chk_autoplay_toggle.Name = IH.A(3111);
			chk_autoplay_toggle.Size = new Size(136, 17);
			chk_autoplay_toggle.TabIndex = 10;
			chk_autoplay_toggle.Text = IH.A(3134);
			chk_autoplay_toggle.UseVisualStyleBackColor = true;
			// dgv_file_browser
			dgv_file_browser.AllowUserToAddRows = false;
			dgv_file_browser.AllowUserToDeleteRows = false;
			dgv_file_browser.AllowUserToResizeRows = false;
			dgv_file_browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgv_file_browser.AutoAdjust = true;
			dgv_file_browser.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font(IH.A(410), 8.25F);
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.False;
			dgv_file_browser.ColumnHeadersDefaultCellStyle = headerStyle;
			dgv_file_browser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgv_file_browser.ContextMenuStrip = cms_file_browser;
			dgv_file_browser.EditMode = DataGridViewEditMode.EditOnEnter;
			dgv_file_browser.Location = new Point(3, 25);
			dgv_file_browser.Name = IH.A(3181);
			dgv_file_browser.Resizing = false;
			dgv_file_browser.RowHeadersVisible = false;
			dgv_file_browser.RowHeadersWidth = 10;
			dgv_file_browser.RowTemplate.Height = 20;
			dgv_file_browser.ScrollMode = true;
			dgv_file_browser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgv_file_browser.Size = new Size(290, 405);
			dgv_file_browser.TabIndex = 9;
			dgv_file_browser.CellClick += new DataGridViewCellEventHandler(dgv_file_browser_CellClick);
			dgv_file_browser.ColumnAdded += new DataGridViewColumnEventHandler(col_Add);
			dgv_file_browser.SelectionChanged += new EventHandler(dgv_file_browser_SelectionChanged);
			dgv_file_browser.MouseDown += new MouseEventHandler(dgv_file_browser_mouse_down);
			dgv_file_browser.MouseMove += new MouseEventHandler(dgv_file_browser_mousemove);
			// cms_file_browser
			cms_file_browser.Items.AddRange(new ToolStripItem[] {
				mnu_reset,
				mnu_separator,
				mnu_uncheck_all,
				mnu_check_all,
				mnu_uncheck_selected,
				mnu_check_selected});
			cms_file_browser.Name = IH.A(3216);
			cms_file_browser.Size = new Size(278, 120);
			// mnu_reset
			mnu_reset.Name = IH.A(3251);
			mnu_reset.Size = new Size(277, 22);
			mnu_reset.Text = IH.A(3352);
			mnu_reset.Click += new EventHandler(chk_ckall_chk_ckd_CheckedChanged);
			// mnu_separator
			mnu_separator.Name = IH.A(3429);
			mnu_separator.Size = new Size(274, 6);
			// mnu_uncheck_all
			mnu_uncheck_all.Name = IH.A(3466);
			mnu_uncheck_all.Size = new Size(277, 22);
			mnu_uncheck_all.Text = IH.A(3537);
			mnu_uncheck_all.Click += new EventHandler(uncheck_rows);
			// mnu_check_all
			mnu_check_all.Name = IH.A(3560);
			mnu_check_all.Size = new Size(277, 22);
			mnu_check_all.Text = IH.A(3613);
			mnu_check_all.Click += new EventHandler(check_rows);
			// mnu_uncheck_selected
			mnu_uncheck_selected.Name = IH.A(3632);
			mnu_uncheck_selected.Size = new Size(277, 22);
			mnu_uncheck_selected.Text = IH.A(3695);
			mnu_uncheck_selected.Click += new EventHandler(uncheck_selected);
			// mnu_check_selected
			mnu_check_selected.Name = IH.A(3734);
			mnu_check_selected.Size = new Size(277, 22);
			mnu_check_selected.Text = IH.A(3797);
			mnu_check_selected.Click += new EventHandler(check_selected);
			// Windows_Media_Player_1
			Windows_Media_Player_1.Dock = DockStyle.Fill;
			Windows_Media_Player_1.Enabled = true;
			Windows_Media_Player_1.Location = new Point(0, 0);
			Windows_Media_Player_1.Name = IH.A(3832);
			Windows_Media_Player_1.OcxState = (AxHost.State)resources.GetObject(IH.A(3859));
			Windows_Media_Player_1.Size = new Size(463, 477);
			Windows_Media_Player_1.TabIndex = 0;
			Windows_Media_Player_1.PlayStateChange += new _WMPOCXEvents_PlayStateChangeEventHandler(Windows_Media_Player_1_PlayStateChange);
			// btn_help
			btn_help.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btn_help.Font = new Font(IH.A(410), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			btn_help.Location = new Point(742, 17);
			btn_help.Name = IH.A(3904);
			btn_help.Size = new Size(26, 27);
			btn_help.TabIndex = 11;
			btn_help.Text = IH.A(3919);
			tt_main.SetToolTip(btn_help, IH.A(3922));
			btn_help.UseVisualStyleBackColor = true;
			btn_help.Click += new EventHandler(btn_open_help_Click);
			// tmr_Select
			tmr_Select.Interval = 10;
			tmr_Select.Tick += new EventHandler(tmr_Select_Tick);
			// tmr_Pause
			tmr_Pause.Tick += new EventHandler(tmr_Pause_Tick);
			// I
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(775, 537);
			Controls.Add(btn_help);
			Controls.Add(spc_main);
			Controls.Add(btn_select_folder);
			Controls.Add(lbl_fpath);
			Controls.Add(txt_fpath);
			Font = new Font(IH.A(410), 8.25F);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			KeyPreview = true;
			Name = IH.A(3941);
			Text = IH.A(3972);
			tt_main.SetToolTip(this, IH.A(4011));
			FormClosing += new FormClosingEventHandler(frm_file_browser_FormClosing);
			Load += new EventHandler(frm_file_browser_Load);
			KeyDown += new KeyEventHandler(dgv_file_browser_KeyDown);
			spc_main.Panel1.ResumeLayout(false);
			spc_main.Panel1.PerformLayout();
			spc_main.Panel2.ResumeLayout(false);
			spc_main.ResumeLayout(false);
			((ISupportInitialize)dgv_file_browser).EndInit();
			cms_file_browser.ResumeLayout(false);
			((ISupportInitialize)Windows_Media_Player_1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		
		private FormMgr mUIThemes;
		public IXmlItem ui_themes;
		/// <summary>
		/// Keys are full file paths. Files whose path is a key are neither listed nor imported, and
		/// with no curpath the load handler takes its folder from the first key.
		/// </summary>
		public Dictionary<string, string> action;
		public Track curtrack;
		public string curpath = "";
		/// <summary>
		/// The three extension lists are compared, ignoring case, against each file's extension
		/// after the IH.A(4540) text is removed from it.
		/// </summary>
		private string[] aud = new string[] {IH.A(5543), IH.A(5550), IH.A(5557), IH.A(5564), IH.A(5571), IH.A(5576), IH.A(5583), IH.A(5590), IH.A(5597), IH.A(5602), IH.A(5611), IH.A(5618), IH.A(5625), IH.A(5632), IH.A(5639), IH.A(5646), IH.A(5653), IH.A(5660), IH.A(5667), IH.A(5674)};
		private string[] vid = new string[] {IH.A(5681), IH.A(5688), IH.A(5697), IH.A(5704), IH.A(5713), IH.A(5720), IH.A(5727), IH.A(5734), IH.A(5741), IH.A(5748), IH.A(5755), IH.A(5762), IH.A(5769), IH.A(5776)};
		private string[] img = new string[] {IH.A(5783), IH.A(5790), IH.A(5797), IH.A(5806), IH.A(5813), IH.A(5824), IH.A(5831), IH.A(5838), IH.A(5845), IH.A(5852), IH.A(5861), IH.A(5868), IH.A(5873), IH.A(5880), IH.A(5887), IH.A(5894)};
		/// <summary>
		/// Holds the file last loaded into the player, so PlayStateChange can tell whether that
		/// file is a video.
		/// </summary>
		private string LastFile = "";
		/// <summary>
		/// Holds the destination folder for copies, kept apart from curpath.
		/// </summary>
		private string last_text_browser_2 = "";
		/// <summary>
		/// A drag-size box around the mouse-down point. A drag starts only once the pointer leaves
		/// it, and Rectangle.Empty means no drag is pending.
		/// </summary>
		private Rectangle dragBoxFromMouseDown = default(Rectangle);
		
		/// <summary>
		/// Tries the audio, then the video, then the image list and returns at the first match, so
		/// the result is true if any list holds ext.
		/// </summary>
		private bool verify_extension_any(string ext)
		{
			bool result = false;
			result = verify_extension_audio(ext);
			if (!result) {
				result = verify_extensions_video(ext);
				if (!result) {
					result = verify_extension_image(ext);
				}
			}
			return result;
		}
		/// <summary>
		/// Covers the extensions a video track accepts on import, which are images or videos.
		/// </summary>
		private bool verify_extension_visual(string ext)
		{
			bool result = false;
			result = verify_extension_image(ext);
			if (!result) {
				result = verify_extensions_video(ext);
			}
			return result;
		}
		private bool verify_extension_image(string ext)
		{
			bool result = false;
			try {
				// The comparison ignores case under the current culture. A null ext throws, and
				// the exception is logged through BF.A before false is returned.
				for (int counter = img.GetLowerBound(0); counter <= img.GetUpperBound(0); counter++) {
					if (ext.Equals(img[counter], StringComparison.CurrentCultureIgnoreCase)) {
						return true;
					}
				}
			} catch (Exception ex) {string InterpCatch =
				BF.A(ex, IH.A(4132), ex.ToString(), "");
			}
			return result;
		}
		private bool verify_extensions_video(string ext)
		{
			bool result = false;
			try {
				for (int counter = vid.GetLowerBound(0); counter <= vid.GetUpperBound(0); counter++) {
					if (ext.Equals(vid[counter], StringComparison.CurrentCultureIgnoreCase)) {
						return true;
					}
				}
			} catch (Exception ex) {string InterpCatch =
				BF.A(ex, IH.A(4191), ex.ToString(), "");
			}
			return result;
		}
		private bool verify_extension_audio(string ext)
		{
			bool result = false;
			try {
				for (int counter = aud.GetLowerBound(0); counter <= aud.GetUpperBound(0); counter++) {
					if (ext.Equals(aud[counter], StringComparison.CurrentCultureIgnoreCase)) {
						return true;
					}
				}
			} catch (Exception ex) {string InterpCatch =
				BF.A(ex, IH.A(4250), ex.ToString(), "");
			}
			return result;
		}
		
		void frm_file_browser_Load(object sender, EventArgs e)
		{
			// Reads ui_themes.M outside the try, so ui_themes must be set before the form loads.
			mUIThemes = new FormMgr(
				this,
				new XmlFormLayoutStore(
								this,
								ref ui_themes,
								ui_themes.M));
			mUIThemes.Onclose(true, true);
			try {
				// Dictionary order decides which key counts as first. If action is empty, curpath
				// stays empty and populate_datagridview returns at once.
				if (string.IsNullOrEmpty(curpath)) {
					foreach (string key in action.Keys) {
						curpath = Path.GetDirectoryName(key);
						break;
					}
				}
				txt_fpath.Text = curpath;
				// The copy destination starts out as the shown folder.
				last_text_browser_2 = curpath;
				Refresh();
				populate_datagridview();
			} catch (Exception ex) {string InterpCatch =
				BF.A(ex, IH.A(4309), ex.ToString(), "");
			}
		}
		void frm_file_browser_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The size and position read at load are written back when the form closes.
			mUIThemes.OnExit();
		}
		
		void btn_select_folder_Click(object sender, EventArgs e)
		{
			try {
				fbd_import_folders.SelectedPath = curpath;
				fbd_import_folders.Description = IH.A(4384);
				if (FolderDialogHelper.A(fbd_import_folders, this) == DialogResult.Cancel) {return;}
				curpath = fbd_import_folders.SelectedPath;
				txt_fpath.Text = curpath;
				// trigger the grid to populate itself
				populate_datagridview();
			} catch (Exception ex) {string InterpCatch =
				BF.A(ex, IH.A(4433), ex.ToString(), "");
			}
		}
		/// <summary>
		/// Enter is marked handled and suppressed, so the press goes no further once the path is
		/// applied.
		/// </summary>
		void folder_location_KeyDown(object sender, KeyEventArgs e)
		{
			Keys k = e.KeyCode;
			switch (k) {
				case Keys.Return:
					e.Handled = true;
					e.SuppressKeyPress = true;
					// A typed folder is listed as it is; for anything else GetDirectoryName drops
					// the last path element, so "C:\a\b\clip.avi" gives "C:\a\b".
					curpath = Directory.Exists(txt_fpath.Text.Trim()) ? txt_fpath.Text.Trim() : System.IO.Path.GetDirectoryName(txt_fpath.Text.Trim());
					// If curpath is not an existing folder, populate returns at once: the grid
					// keeps its earlier listing while curpath already holds the new value.
					populate_datagridview();
					break;
			}
		}
		/// <summary>
		/// Builds a new table each time with three columns: a check box (false), the full path and
		/// the last write time. Only the top folder is searched, and any file whose checks throw is
		/// skipped without notice.
		/// </summary>
		private void populate_datagridview()
		{
			if (string.IsNullOrEmpty(curpath) || !Directory.Exists(curpath)) {return;}
			string[] files = Directory.GetFiles(curpath, IH.A(4498), SearchOption.TopDirectoryOnly);
			DataTable table = null;
			table = new DataTable(IH.A(4505));
			DataColumn cloumn = table.Columns.Add(IH.A(4516), typeof(bool));
			DataColumn hname = table.Columns.Add(IH.A(4505), typeof(string));
			DataColumn hdate = table.Columns.Add(IH.A(4523), typeof(DateTime));
			object[] obj = new object[table.Columns.Count];
			using (WaitCursorScope capi = new WaitCursorScope()) {
				for (int i = files.GetLowerBound(0); i <= files.GetUpperBound(0); i++) {
					if (!action.ContainsKey(files[i])) {
						try {
							if (verify_extension_any(Path.GetExtension(files[i]).Replace(IH.A(4540), ""))) {
								obj[0] = false;
								obj[1] = files[i];
								obj[2] = File.GetLastWriteTime(files[i]);
								table.Rows.Add(obj);
							}
						} catch {}
					}
				}
				// The player is cleared before the grid is rebound, so it never keeps showing a
				// file from the previous folder.
				Windows_Media_Player_1.URL = "";
				// Populate the table
				try {
					// With rows, it rebinds and sorts by path or date only; the check column is
					// not sortable. It then selects the first row and makes its check cell
					// current, which also feeds tmr_Select. With no rows the grid is unbound and
					// the count label keeps its old text.
					if (table.Rows.Count > 0) {
						dgv_file_browser.DataSource = null;
						dgv_file_browser.SuspendLayout();
						dgv_file_browser.ScrollBars = ScrollBars.None;
						dgv_file_browser.DataSource = table;
						dgv_file_browser.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
						dgv_file_browser.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
						dgv_file_browser.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
						dgv_file_browser.ResumeLayout();
						dgv_file_browser.A();
						dgv_file_browser.ScrollBars = ScrollBars.Both;
						dgv_file_browser.Rows[0].Selected = true;
						dgv_file_browser.FirstDisplayedScrollingRowIndex = 0;
						dgv_file_browser.CurrentCell = dgv_file_browser.Rows[0].Cells[0];
						dgv_file_browser.CurrentCell.Selected = true;
						dgv_file_browser.Refresh();
						lbl_total_files.Text = table.Rows.Count.ToString() + IH.A(4543);
					} else {
						dgv_file_browser.DataSource = null;
					}
				} catch (Exception ex) {string InterpCatch =
					BF.A(ex, IH.A(4588), ex.ToString(), "");
				}
			}
		}
		void btn_ok_Click(object sender, EventArgs e)
		{
			// The folder shown when OK is pressed is kept in the panel's fb, which it hands in as
			// curpath the next time.
			PanelHolder.avu.fb = curpath;
			Close();
		}
		/// <summary>
		/// Fires as binding creates columns: the check column is made editable and the path column
		/// read-only. The date column keeps its default.
		/// </summary>
		void col_Add(object sender, DataGridViewColumnEventArgs e)
		{
			string name = e.Column.Name;
			if (name == IH.A(4516)) {
				e.Column.ReadOnly = false;
			} else if (name == IH.A(4505)) {
				e.Column.ReadOnly = true;
			}
		}
		void dgv_file_browser_SelectionChanged(object sender, EventArgs e)
		{
			// Enabling an already-running timer does not restart it, so several selection changes
			// within 10 ms lead to one tick, which reads the selection as it stands then.
			tmr_Select.Enabled = true;
		}
		void dgv_file_browser_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try {
				// A RowIndex below zero is a header click, which does nothing.
				if (e.RowIndex < 0) {return;}
				if (TG.KeyPress(Keys.ShiftKey) || TG.KeyPress(Keys.ControlKey)) {return;}
				// Unless either TG.KeyPress check is true, the clicked row's check cell becomes
				// the current cell.
				dgv_file_browser.CurrentCell = dgv_file_browser[0, e.RowIndex];
			} catch (Exception ex) {string InterpCatch =
				BF.A(ex, IH.A(4673), ex.ToString(), "");
			}
		}
		void tmr_Select_Tick(object sender, EventArgs e)
		{
			tmr_Select.Enabled = false;
			// Cells[1] is the path column. A video always plays so a frame shows; audio and images
			// play only when autoplay is checked. Any failure is ignored.
			if (dgv_file_browser.RowCount < 1) {return;}
			if (dgv_file_browser.GetCellCount(DataGridViewElementStates.Selected) == 0) {return;}
			try {
				DataGridViewSelectedRowCollection rows = dgv_file_browser.SelectedRows;
				DataGridViewRow thisRow = rows[0];
				LastFile = (string)thisRow.Cells[1].Value;
				Windows_Media_Player_1.URL = LastFile;
				Windows_Media_Player_1.Refresh();
				if (verify_extensions_video(Path.GetExtension(LastFile).Replace(IH.A(4540), ""))) {
					Windows_Media_Player_1.Ctlcontrols.play();
				} else if (chk_autoplay_toggle.Checked) {
					Windows_Media_Player_1.Ctlcontrols.play();
				}
			} catch {};
		}
		void tmr_Pause_Tick(object sender, EventArgs e)
		{
			// Stops after one tick, so each start of a video gives one pause about 100 ms later.
			tmr_Pause.Enabled = false;
			Windows_Media_Player_1.Ctlcontrols.pause();
		}
		void Windows_Media_Player_1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
		{
			// Fires on every change to the playing state, so a video is paused shortly after each
			// time it starts playing, whether tmr_Select_Tick or the player's own controls start
			// it.
			if (Windows_Media_Player_1.playState == WMPPlayState.wmppsPlaying) {
				if (verify_extensions_video(Path.GetExtension(LastFile).Replace(IH.A(4540), ""))) {
					tmr_Pause.Enabled = true;
				}
			}
		}
		
		void btn_viewer_loc_Click(object sender, EventArgs e)
		{
			// The checked files are copied to a folder, which is remembered apart from curpath. It
			// is initially the folder shown at load.
			fbd_import_folders.SelectedPath = last_text_browser_2;
			fbd_import_folders.Description = IH.A(4762);
			if (FolderDialogHelper.A(fbd_import_folders, this) == DialogResult.Cancel) {return;}
			last_text_browser_2 = fbd_import_folders.SelectedPath;
			try {
				bool check;
				List<string> files2view = new List<string>();
				foreach (DataGridViewRow r in dgv_file_browser.Rows) {
					// Every row's check cell is set to true or false when the table is built, so
					// the cast to bool does not meet a null.
					check = (bool)r.Cells[0].Value;
					if (check) {
						files2view.Add((string)r.Cells[1].Value);
					}
				}
				if (files2view.Count > 0) {
					using (WaitCursorScope capi = new WaitCursorScope()) {
						CopyProgressForm viewer = new CopyProgressForm();
						viewer.Files = files2view;
						viewer.DestinationFolder = last_text_browser_2;
						DialogResult dlres = viewer.ShowDialog(this);
					}
				}
			} catch (Exception ex) {string InterpCatch =
				BF.A(ex, IH.A(4817), ex.ToString(), "");
			}
		}
		/// <summary>
		/// Before writing the check value, the current cell is moved off column 0, and it is moved
		/// back afterwards. Under EditOnEnter the current cell is in edit mode, and the move ends
		/// that edit before the value changes. The selection is captured first and reapplied at the
		/// end, because moving the current cell in FullRowSelect mode changes it.
		/// </summary>
		void check_rows(object sender, EventArgs e)
		{
			try {
				dgv_file_browser.SuspendLayout();
				DataGridViewSelectedRowCollection rows = dgv_file_browser.SelectedRows;
				foreach (DataGridViewRow r in dgv_file_browser.Rows) {
					if (dgv_file_browser.CurrentCell == r.Cells[0]) {
						dgv_file_browser.CurrentCell = r.Cells[1];
					}
					r.Cells[0].Value = true;
					if (dgv_file_browser.CurrentCell == r.Cells[1]) {
						dgv_file_browser.CurrentCell = r.Cells[0];
					}
				}
				foreach (DataGridViewRow r in rows) {
					r.Selected = true;
				}
				dgv_file_browser.ResumeLayout();
			} catch {};
		}
		/// <summary>
		/// Same steps as check_rows, writing false to every row.
		/// </summary>
		void uncheck_rows(object sender, EventArgs e)
		{
			try {
				dgv_file_browser.SuspendLayout();
				DataGridViewSelectedRowCollection rows = dgv_file_browser.SelectedRows;
				foreach (DataGridViewRow r in dgv_file_browser.Rows) {
					if (dgv_file_browser.CurrentCell == r.Cells[0]) {
						dgv_file_browser.CurrentCell = r.Cells[1];
					}
					r.Cells[0].Value = false;
					if (dgv_file_browser.CurrentCell == r.Cells[1]) {
						dgv_file_browser.CurrentCell = r.Cells[0];
					}
				}
				foreach (DataGridViewRow r in rows) {
					r.Selected = true;
				}
				dgv_file_browser.ResumeLayout();
			} catch {};
		}
		/// <summary>
		/// Same steps as check_rows, applied only to the rows selected when the menu was used.
		/// </summary>
		void check_selected(object sender, EventArgs e)
		{
			try {
				dgv_file_browser.SuspendLayout();
				DataGridViewSelectedRowCollection rows = dgv_file_browser.SelectedRows;
				foreach (DataGridViewRow r in rows) {
					if (dgv_file_browser.CurrentCell == r.Cells[0]) {
						dgv_file_browser.CurrentCell = r.Cells[1];
					}
					r.Cells[0].Value = true;
					if (dgv_file_browser.CurrentCell == r.Cells[1]) {
						dgv_file_browser.CurrentCell = r.Cells[0];
					}
				}
				foreach (DataGridViewRow r in rows) {
					r.Selected = true;
				}
				dgv_file_browser.ResumeLayout();
			} catch {};
		}
		/// <summary>
		/// Same steps as check_selected, writing false.
		/// </summary>
		void uncheck_selected(object sender, EventArgs e)
		{
			try {
				dgv_file_browser.SuspendLayout();
				DataGridViewSelectedRowCollection rows = dgv_file_browser.SelectedRows;
				foreach (DataGridViewRow r in rows) {
					if (dgv_file_browser.CurrentCell == r.Cells[0]) {
						dgv_file_browser.CurrentCell = r.Cells[1];
					}
					r.Cells[0].Value = false;
					if (dgv_file_browser.CurrentCell == r.Cells[1]) {
						dgv_file_browser.CurrentCell = r.Cells[0];
					}
				}
				foreach (DataGridViewRow r in rows) {
					r.Selected = true;
				}
				dgv_file_browser.ResumeLayout();
			} catch {};
		}
		void import_files(object sender, EventArgs e)
		{
			bool check = false;
			List<string> files2import = new List<string>();
			if (dgv_file_browser.Rows.Count <= 0) {return;}
			// whether were selecting a video track or not
			BF.A(curtrack, ref action);
			foreach (DataGridViewRow r in dgv_file_browser.Rows) {
				check = (bool)r.Cells[0].Value;
				if (check) {
					files2import.Add((string)r.Cells[1].Value);
				}
			}
			if (files2import.Count > 0) {
				using (WaitCursorScope capi = new WaitCursorScope()) {
					// All events added in this block become a single undo step in the project.
					using (UndoBlock ub = new UndoBlock(IH.A(4894))) {
						string ext;
						foreach (string f in files2import) {
							ext = System.IO.Path.GetExtension(f).Replace(IH.A(4540), "");
							// && binds tighter than ||: an audio track takes audio files, and a
							// video track takes image or video files. Other files are skipped.
							if (curtrack.IsAudio() && verify_extension_audio(ext) || (curtrack.IsVideo() && verify_extension_visual(ext))) {
								// Checked after BF.A has run with action by reference, so a path
								// already present as a key is not added a second time.
								if (!action.ContainsKey(f)) {
									try {
										// The new event starts where the track's last event ends,
										// read before anything is added; on a track with no events,
										// at the start.
										Timecode endTime = curtrack.Events.Count > 0 ? curtrack.Events[curtrack.Events.Count - 1].End : new Timecode();
										// Media not yet in the project's media pool is added to it
										// first; a file already in the pool reuses its entry.
										Media med = BF.ano.Project.MediaPool.Find(f) ?? BF.ano.Project.MediaPool.AddMedia(f);
										if (med != null) {
											// The take uses the first stream of the media.
											MediaStream ms = med.Streams[0];
											TrackEvent trckEvnt = null;
											if (med.HasVideo()) {
												trckEvnt = new VideoEvent();
											} else if (med.HasAudio()) {
												trckEvnt = new AudioEvent();
											} else {
												// A file with neither video nor audio is taken out
												// of the media pool, and no event is made for it.
												BF.ano.Project.MediaPool.Remove(f);
												continue;
											}
											curtrack.Events.Add(trckEvnt);
											Take tk = trckEvnt.AddTake(ms);
											trckEvnt.Start = endTime;
										}
									} catch (Exception ex) {string InterpCatch =
										BF.A(ex, IH.A(4995), ex.ToString(), "");
									}
								}
							}
						}
						BF.ano.UpdateUI();
					}
				}
			}
		}
		
		void dgv_file_browser_mouse_down(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = dgv_file_browser.HitTest(e.X, e.Y);
			if (hit.Type == DataGridViewHitTestType.Cell) {
				Size dragSize = SystemInformation.DragSize;
				// For example, with a 4 by 4 DragSize, a press at (100, 50) gives the box (98, 48,
				// 4, 4).
				dragBoxFromMouseDown = new Rectangle(
					new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
			} else {
				// Reset the rectangle if the mouse is not over a cell of the grid.
				dragBoxFromMouseDown = Rectangle.Empty;
			}
		}
		void dgv_file_browser_mousemove(object sender, MouseEventArgs e)
		{
			// A drag starts only when the left button is held and the pointer leaves the box. It
			// offers the checked files, not the selected rows, and nothing happens when none are
			// checked.
			if (dragBoxFromMouseDown != Rectangle.Empty) {
				if (!dragBoxFromMouseDown.Contains(e.X, e.Y)) {
					if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
						StringCollection files2drag = new StringCollection();
						// populate the stringcollection
						if (dgv_file_browser.Rows.Count <= 0) {return;}
						foreach (DataGridViewRow r in dgv_file_browser.Rows) {
							bool check = (bool)r.Cells[0].Value;
							if (check) {
								int i = files2drag.Add((string)r.Cells[1].Value);
							}
						}
						if (files2drag.Count == 0) {return;}
						DataObject dragData = new DataObject();
						// The list is set both as FileDrop data and as a file drop list, and the
						// only effect offered is a copy.
						dragData.SetData(DataFormats.FileDrop, files2drag);
						dragData.SetFileDropList(files2drag);
						DragDropEffects dde1 = dgv_file_browser.DoDragDrop(dragData, DragDropEffects.Copy);
					}
				}
			}
		}
		void dgv_file_browser_KeyDown(object sender, KeyEventArgs e)
		{
			// BF.A (the panel's shortcuts) works on a copy. If it handles the keys, the form's own
			// shortcuts are skipped, but e is left unmarked.
			KeyEventArgs kea = new KeyEventArgs(e.KeyData);
			BF.A(ref kea);
			if (kea.Handled) {return;}
			// The form's own shortcut is Ctrl+F1, which opens the manual.
			if (e.Control) {
				Keys k = e.KeyCode;
				switch (k) {
					case Keys.F1:
						e.Handled = true;
						e.SuppressKeyPress = true;
						show_manual();
						break;
				}
			}
		}
		void show_manual()
		{
			// Process.Start with a single string goes through the shell, so it can open a document
			// or link as well as a program.
			Process process = Process.Start(IH.A(5072));
		}
		
		void chk_ckall_chk_ckd_CheckedChanged(object sender, EventArgs e)
		{
			// Cancel is the default button, so pressing Enter on the prompt leaves the grid
			// untouched.
			if(MessageBox.Show(
				this, IH.A(5216),
				IH.A(5454),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {return;}
			dgv_file_browser.C();
			bool result = dgv_file_browser.Focus();
		}
		void btn_open_help_Click(object sender, EventArgs e)
		{
			show_manual();
		}
	}
}
