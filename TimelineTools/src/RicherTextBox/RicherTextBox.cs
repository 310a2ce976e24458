/*
 * A rich text editor control that puts a RichTextBox under two tool strips: the main formatting
 * toolbar and a find-and-replace strip. The constructor builds every main toolbar item through
 * Add, and the host then shows or hides each one through the boolean properties that wrap its
 * Available flag. Selection changes flow into ShowSelectionFont, which mirrors the selection's
 * font in the combos and style buttons while updatingToolbar stops ChangeFont from writing that
 * back. FindNext and Replace share the search position through FindIndex and FindStartLoc. RTF set
 * before the document's window exists is held in rtfBeforeHandle and applied again once the window
 * is created.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using EmbeddedResources;

namespace RicherTextBox
{
    /// <summary>
    /// A rich text document under a toolbar whose buttons and groups the host shows or hides.
    /// </summary>
    public class RicherTextBox : UserControl
    {
        /// <summary>
        /// Returns the host's current timecode as the text to insert.
        /// </summary>
        public delegate string GetTimecode();

        /// <summary>
        /// Tells whether the text is a timecode.
        /// </summary>
        public delegate bool ValidateTimecode(string timecode);

        /// <summary>
        /// Moves the host's cursor to the timecode.
        /// </summary>
        public delegate bool SetTimecode(string timecode);

        /// <summary>
        /// Called by the Cursor button; with no subscriber the button does nothing.
        /// </summary>
        public event GetTimecode ReturnTimecodeString;

        /// <summary>
        /// Click-to-seek needs both this event and SetCursorLocation; if either has no subscriber,
        /// the mouse-up handler returns at once.
        /// </summary>
        public event ValidateTimecode ValidateTimecodeString;

        public event SetTimecode SetCursorLocation;

        private RichTextBox rtbDocument = new RichTextBox();
        private ToolStrip tsMain = new ToolStrip();
        private ToolStrip tsFindReplace = new ToolStrip();
        private ToolStripButton tsbtnSave, tsbtnLoad, tsbtnFont, tsbtnBold, tsbtnItalic, tsbtnUnderline, tsbtnAlignLeft, tsbtnAlignCenter, tsbtnAlignRight, tsbtnColor;
        private ToolStripButton tsbtnIndent, tsbtnOutdent, tsbtnBullets, tsbtnInsertPicture, tsbtnZoomIn, tsbtnZoomOut, tsbtnInsertTimestamp, tsbtnInsertCursorLocation, tsbtnWordpad, tsbtnWordWrap;
        private ToolStripSeparator tssSaveAndLoad, tssFontNameAndSize, tssBoldUnderlineItalic, tssAlignment, tssFontColor, tssIndentationAndBullets, tssInsertImage, tssZoom, tssInsertTimeAndCursor, tssWordpad, tssWordWrap;
        private ToolStripComboBox tscmbFont, tscmbFontSize;
        private ToolStripLabel tslblZoomFactor;
        private ToolStripTextBox tstxtSearch = new ToolStripTextBox(), tstxtReplace = new ToolStripTextBox();
        /// <summary>
        /// Only records the last value given to AllControlsEnabled; hiding or showing single items
        /// later does not change it.
        /// </summary>
        private bool allControlsEnabled;
        /// <summary>
        /// True only while ShowSelectionFont sets the combo indices, so the SelectedIndexChanged
        /// handlers that call ChangeFont return without touching the selection.
        /// </summary>
        private bool updatingToolbar;
        /// <summary>
        /// Holds RTF captured by KeepUntilHandleCreated while the window is not yet made; it is
        /// null otherwise and is used once by the HandleCreated handler.
        /// </summary>
        private string rtfBeforeHandle;

        public RicherTextBox()
        {
            // Add appends each item to tsMain in call order, so the order of these lines is the
            // toolbar's order from left to right.
            tsbtnSave = Add(new ToolStripButton("Save", null, delegate { SaveOrLoad(true); }), RicherTextBoxToolStripGroups.SaveAndLoad);
            tsbtnLoad = Add(new ToolStripButton("Load", null, delegate { SaveOrLoad(false); }), RicherTextBoxToolStripGroups.SaveAndLoad);
            tssSaveAndLoad = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.SaveAndLoad);
            tscmbFont = Add(new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 130 }, RicherTextBoxToolStripGroups.FontNameAndSize);
            // Only the family name is kept for the list, so each FontFamily is disposed once its
            // name is read.
            foreach (FontFamily family in FontFamily.Families)
            {
                tscmbFont.Items.Add(family.Name);
                family.Dispose();
            }
            // A size of 0 tells ChangeFont to keep the selection's current size.
            tscmbFont.SelectedIndexChanged += delegate { ChangeFont(tscmbFont.SelectedItem as string, 0f); };
            tscmbFontSize = Add(new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 45 }, RicherTextBoxToolStripGroups.FontNameAndSize);
            tscmbFontSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "36", "48", "72" });
            // The size items are invariant-culture strings, so "10" parses to 10f everywhere;
            // index -1, which ShowSelectionFont sets for an unlisted size, gives 0f, and with a
            // null name ChangeFont then returns.
            tscmbFontSize.SelectedIndexChanged += delegate { ChangeFont(null, tscmbFontSize.SelectedIndex < 0 ? 0f : float.Parse((string)tscmbFontSize.SelectedItem, CultureInfo.InvariantCulture)); };
            tsbtnFont = Add(new ToolStripButton("Font", null, delegate { ChooseFont(); }), RicherTextBoxToolStripGroups.FontNameAndSize);
            tssFontNameAndSize = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.FontNameAndSize);
            tsbtnBold = Add(new ToolStripButton("B", null, delegate { ToggleStyle(FontStyle.Bold); }), RicherTextBoxToolStripGroups.BoldUnderlineItalic);
            tsbtnItalic = Add(new ToolStripButton("I", null, delegate { ToggleStyle(FontStyle.Italic); }), RicherTextBoxToolStripGroups.BoldUnderlineItalic);
            tsbtnUnderline = Add(new ToolStripButton("U", null, delegate { ToggleStyle(FontStyle.Underline); }), RicherTextBoxToolStripGroups.BoldUnderlineItalic);
            tssBoldUnderlineItalic = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.BoldUnderlineItalic);
            tsbtnAlignLeft = Add(new ToolStripButton("Left", ToolbarIcons.AlignTableCellMiddleLeftJustHS, delegate { rtbDocument.SelectionAlignment = HorizontalAlignment.Left; }), RicherTextBoxToolStripGroups.Alignment);
            tsbtnAlignCenter = Add(new ToolStripButton("Center", ToolbarIcons.AlignTableCellMiddleCenterHS, delegate { rtbDocument.SelectionAlignment = HorizontalAlignment.Center; }), RicherTextBoxToolStripGroups.Alignment);
            tsbtnAlignRight = Add(new ToolStripButton("Right", ToolbarIcons.AlignTableCellMiddleRightHS, delegate { rtbDocument.SelectionAlignment = HorizontalAlignment.Right; }), RicherTextBoxToolStripGroups.Alignment);
            tssAlignment = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.Alignment);
            tsbtnColor = Add(new ToolStripButton("Color", null, delegate { ChooseColor(); }), RicherTextBoxToolStripGroups.FontColor);
            tssFontColor = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.FontColor);
            // Outdent is clamped at zero: an indent of 5 with INDENT 10 becomes 0, not -5.
            tsbtnIndent = Add(new ToolStripButton("Indent", ToolbarIcons.IndentHS, delegate { rtbDocument.SelectionIndent += INDENT; }), RicherTextBoxToolStripGroups.IndentationAndBullets);
            tsbtnOutdent = Add(new ToolStripButton("Outdent", ToolbarIcons.OutdentHS, delegate { rtbDocument.SelectionIndent = Math.Max(0, rtbDocument.SelectionIndent - INDENT); }), RicherTextBoxToolStripGroups.IndentationAndBullets);
            tsbtnBullets = Add(new ToolStripButton("Bullets", ToolbarIcons.List_BulletsHS, delegate { rtbDocument.SelectionBullet = !rtbDocument.SelectionBullet; }), RicherTextBoxToolStripGroups.IndentationAndBullets);
            tssIndentationAndBullets = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.IndentationAndBullets);
            tsbtnInsertPicture = Add(new ToolStripButton("Picture", ToolbarIcons.InsertPictureHS, delegate { InsertPicture(); }), RicherTextBoxToolStripGroups.Insert);
            tssInsertImage = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.Insert);
            // Each click moves the zoom by a quarter; Zoom clamps the result and updates the
            // label.
            tsbtnZoomIn = Add(new ToolStripButton("Zoom in", ToolbarIcons.ZoomIn, delegate { Zoom(0.25f); }), RicherTextBoxToolStripGroups.Zoom);
            tsbtnZoomOut = Add(new ToolStripButton("Zoom out", ToolbarIcons.ZoomOut, delegate { Zoom(-0.25f); }), RicherTextBoxToolStripGroups.Zoom);
            tslblZoomFactor = Add(new ToolStripLabel("100%"), RicherTextBoxToolStripGroups.Zoom);
            tssZoom = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.Zoom);
            // Replaces the selection with the current local date and time in the current culture's
            // default format.
            tsbtnInsertTimestamp = Add(new ToolStripButton("Time", null, delegate { rtbDocument.SelectedText = DateTime.Now.ToString(); }), RicherTextBoxToolStripGroups.VegasNotepadButtons);
            tsbtnInsertCursorLocation = Add(new ToolStripButton("Cursor", null, delegate { InsertCursorLocation(); }), RicherTextBoxToolStripGroups.VegasNotepadButtons);
            tssInsertTimeAndCursor = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.VegasNotepadButtons);
            tsbtnWordpad = Add(new ToolStripButton("WordPad", null, delegate { OpenInWordpad(); }), RicherTextBoxToolStripGroups.LaunchWordpad);
            tssWordpad = Add(new ToolStripSeparator(), RicherTextBoxToolStripGroups.LaunchWordpad);
            // Tagged with 0 rather than a named group; CheckOnClick flips Checked on each click,
            // and the handler below copies that state to WordWrap.
            tsbtnWordWrap = Add(new ToolStripButton("Wrap") { CheckOnClick = true, Checked = true }, 0);
            tsbtnWordWrap.CheckedChanged += delegate { rtbDocument.WordWrap = tsbtnWordWrap.Checked; };
            tssWordWrap = Add(new ToolStripSeparator(), 0);

            // Find sets FindStartLoc to 0 before searching, so it starts at the top; Find next
            // goes on from just after the last match.
            tsFindReplace.Items.AddRange(new ToolStripItem[]
            {
                tstxtSearch,
                new ToolStripButton("Find", ToolbarIcons.FindHS, delegate { FindStartLoc = 0; FindNext(); }),
                new ToolStripButton("Find next", ToolbarIcons.FindNextHS, delegate { FindNext(); }),
                tstxtReplace,
                new ToolStripButton("Replace", null, delegate { Replace(); }),
            });

            // Under Mono a tool-strip host that was never disposed disposes its control from the finalizer
            // thread, off the UI thread; these hosts are disposed with their toolbars instead.
            foreach (ToolStripItem host in new ToolStripItem[] { tscmbFont, tscmbFontSize, tstxtSearch, tstxtReplace })
                GC.SuppressFinalize(host);

            // With HideSelection off, a match stays highlighted while focus is in the search box.
            rtbDocument.Dock = DockStyle.Fill;
            rtbDocument.HideSelection = false;
            rtbDocument.SelectionChanged += delegate { ShowSelectionFont(); };
            // Under Mono, creating the document's window drops the formatting of what was set before;
            // it is set again once the window is made.
            rtbDocument.HandleCreated += delegate
            {
                // The field is cleared before the deferred set, so a later handle creation does
                // not apply this RTF again; BeginInvoke runs the set after creation has finished.
                if (rtfBeforeHandle != null)
                {
                    string rtf = rtfBeforeHandle;
                    rtfBeforeHandle = null;
                    rtbDocument.BeginInvoke((Action)delegate { rtbDocument.Rtf = rtf; });
                }
            };
            rtbDocument.MouseUp += rtbDocument_MouseUp;
            // Tool strips dock to the top; docking is laid out from the last control added, so
            // tsMain is topmost, the find strip sits under it, and the document fills what is
            // left.
            Controls.Add(rtbDocument);
            Controls.Add(tsFindReplace);
            Controls.Add(tsMain);
        }

        /// <summary>
        /// Stores the group in Tag and appends to tsMain; the generic return lets the constructor
        /// assign each typed field in one line.
        /// </summary>
        private T Add<T>(T item, RicherTextBoxToolStripGroups group) where T : ToolStripItem
        {
            item.Tag = group;
            tsMain.Items.Add(item);
            return item;
        }

        /// <summary>
        /// Shows or hides every toolbar, group, button and separator.
        /// </summary>
        public bool AllControlsEnabled
        {
            get { return allControlsEnabled; }
            set
            {
                allControlsEnabled = value;
                // Touches every main toolbar item, separators and the zoom label included, so
                // setting true also shows items that were hidden one by one.
                foreach (ToolStripItem item in tsMain.Items)
                {
                    item.Available = value;
                }
                // Also shows or hides both strips themselves; the items of the find strip are not
                // changed one by one.
                ToolStripVisible = value;
                FindReplaceToolStripVisible = value;
            }
        }

        /// <summary>
        /// Visible on a control also reads false while its parent is not shown; the item properties
        /// below use Available, which reports the value that was set.
        /// </summary>
        public bool ToolStripVisible { get { return tsMain.Visible; } set { tsMain.Visible = value; } }
        public bool FindReplaceToolStripVisible { get { return tsFindReplace.Visible; } set { tsFindReplace.Visible = value; } }
        public bool SaveVisible { get { return tsbtnSave.Available; } set { tsbtnSave.Available = value; } }
        public bool LoadVisible { get { return tsbtnLoad.Available; } set { tsbtnLoad.Available = value; } }
        public bool GroupSaveAndLoadSeparator { get { return tssSaveAndLoad.Available; } set { tssSaveAndLoad.Available = value; } }
        public bool FontSelectionList { get { return tscmbFont.Available; } set { tscmbFont.Available = value; } }
        public bool FontSizeList { get { return tscmbFontSize.Available; } set { tscmbFontSize.Available = value; } }
        public bool FontSelectionButton { get { return tsbtnFont.Available; } set { tsbtnFont.Available = value; } }
        public bool GroupFontNameAndSizeSeparator { get { return tssFontNameAndSize.Available; } set { tssFontNameAndSize.Available = value; } }
        public bool FontBoldVisible { get { return tsbtnBold.Available; } set { tsbtnBold.Available = value; } }
        public bool FontItalicVisible { get { return tsbtnItalic.Available; } set { tsbtnItalic.Available = value; } }
        public bool FontUnderlineVisible { get { return tsbtnUnderline.Available; } set { tsbtnUnderline.Available = value; } }
        public bool GroupBoldUnderlineItalicSeparator { get { return tssBoldUnderlineItalic.Available; } set { tssBoldUnderlineItalic.Available = value; } }
        public bool AlignLeftVisible { get { return tsbtnAlignLeft.Available; } set { tsbtnAlignLeft.Available = value; } }
        public bool AlignCenterVisible { get { return tsbtnAlignCenter.Available; } set { tsbtnAlignCenter.Available = value; } }
        public bool AlignRightVisible { get { return tsbtnAlignRight.Available; } set { tsbtnAlignRight.Available = value; } }
        public bool GroupAlignmentSeparator { get { return tssAlignment.Available; } set { tssAlignment.Available = value; } }
        public bool FontColorVisible { get { return tsbtnColor.Available; } set { tsbtnColor.Available = value; } }
        public bool GroupFontColorSeparator { get { return tssFontColor.Available; } set { tssFontColor.Available = value; } }
        public bool IndentVisible { get { return tsbtnIndent.Available; } set { tsbtnIndent.Available = value; } }
        public bool OutdentVisible { get { return tsbtnOutdent.Available; } set { tsbtnOutdent.Available = value; } }
        public bool BulletsVisible { get { return tsbtnBullets.Available; } set { tsbtnBullets.Available = value; } }
        public bool GroupIndentationAndBulletsSeparator { get { return tssIndentationAndBullets.Available; } set { tssIndentationAndBullets.Available = value; } }
        public bool InsertPictureVisible { get { return tsbtnInsertPicture.Available; } set { tsbtnInsertPicture.Available = value; } }
        public bool GroupInsertImageSeparator { get { return tssInsertImage.Available; } set { tssInsertImage.Available = value; } }
        public bool ZoomInVisible { get { return tsbtnZoomIn.Available; } set { tsbtnZoomIn.Available = value; } }
        public bool ZoomOutVisible { get { return tsbtnZoomOut.Available; } set { tsbtnZoomOut.Available = value; } }
        public bool ZoomFactorTextVisible { get { return tslblZoomFactor.Available; } set { tslblZoomFactor.Available = value; } }
        public bool GroupZoomSeparator { get { return tssZoom.Available; } set { tssZoom.Available = value; } }
        public bool InsertTimestampVisible { get { return tsbtnInsertTimestamp.Available; } set { tsbtnInsertTimestamp.Available = value; } }
        public bool InsertVegasCursorLocation { get { return tsbtnInsertCursorLocation.Available; } set { tsbtnInsertCursorLocation.Available = value; } }
        public bool GroupInsertTimeAndCursorSeparator { get { return tssInsertTimeAndCursor.Available; } set { tssInsertTimeAndCursor.Available = value; } }
        public bool SaveDocumentOpenInWordpad { get { return tsbtnWordpad.Available; } set { tsbtnWordpad.Available = value; } }
        public bool WordPadButtonSeparator { get { return tssWordpad.Available; } set { tssWordpad.Available = value; } }
        public bool WordWrapVisible { get { return tsbtnWordWrap.Available; } set { tsbtnWordWrap.Available = value; } }
        public bool GroupWordWrapSeparator { get { return tssWordWrap.Available; } set { tssWordWrap.Available = value; } }

        /// <summary>
        /// The file the Save and Load buttons use.
        /// </summary>
        public string FullFilePath { get; set; }

        /// <summary>
        /// The document's base font, which SelectionFont falls back to when the selection has no
        /// single font.
        /// </summary>
        public Font EditorFont { get { return rtbDocument.Font; } set { rtbDocument.Font = value; } }

        /// <summary>
        /// The step, in pixels, of the indent and outdent buttons.
        /// </summary>
        public int INDENT { get; set; } = 10;

        public string SearchString { get { return tstxtSearch.Text; } set { tstxtSearch.Text = value; } }

        public string ReplaceString { get { return tstxtReplace.Text; } set { tstxtReplace.Text = value; } }

        /// <summary>
        /// Passed unchanged to every Find call; the default value is RichTextBoxFinds.None.
        /// </summary>
        public RichTextBoxFinds Options { get; set; }

        /// <summary>
        /// Where the last search found the search string, or -1.
        /// </summary>
        public int FindIndex { get; set; }

        /// <summary>
        /// Where the next search starts.
        /// </summary>
        public int FindStartLoc { get; set; }

        /// <summary>
        /// The document as RTF. Text that is not RTF is taken as plain text.
        /// </summary>
        public string Rtf
        {
            get { return rtbDocument.Rtf; }
            set
            {
                // Text starting with the RTF header is parsed as RTF; anything else, "hello" for
                // example, is shown as plain text.
                if (value != null && value.StartsWith(@"{\rtf"))
                {
                    rtbDocument.Rtf = value;
                }
                else
                {
                    rtbDocument.Text = value;
                }
                // Runs after either branch so the content survives if the window has not been
                // created yet.
                KeepUntilHandleCreated();
            }
        }

        public bool SaveFile(string path)
        {
            // Always returns true; a failure arrives as an exception, which SaveOrLoad and
            // OpenInWordpad catch and show.
            rtbDocument.SaveFile(path, RichTextBoxStreamType.RichText);
            return true;
        }

        public bool LoadFile(string path)
        {
            // The file is read as RTF, and the result is kept for the window in the same way as
            // the Rtf setter.
            rtbDocument.LoadFile(path, RichTextBoxStreamType.RichText);
            KeepUntilHandleCreated();
            return true;
        }

        /// <summary>
        /// Before the document's window exists, keeps the document as RTF to set again once it does.
        /// </summary>
        private void KeepUntilHandleCreated()
        {
            // When the window already exists this clears any held copy, so an older one cannot
            // overwrite newer content.
            rtfBeforeHandle = rtbDocument.IsHandleCreated ? null : rtbDocument.Rtf;
        }

        public override void ResetText()
        {
            // Clears only the document; the search and replace texts and the toolbar stay as they
            // are.
            rtbDocument.Clear();
        }

        public void SetDocFocus()
        {
            rtbDocument.Focus();
        }

        private void SaveOrLoad(bool save)
        {
            // With no path set, Save and Load do nothing and show no message.
            if (string.IsNullOrEmpty(FullFilePath))
            {
                return;
            }
            try
            {
                if (save)
                {
                    SaveFile(FullFilePath);
                }
                else
                {
                    LoadFile(FullFilePath);
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading or writing is shown by its message only.
                MessageBox.Show(this, ex.Message);
            }
        }

        private void OpenInWordpad()
        {
            try
            {
                // Uses the host's folder, or the temporary folder when none is set; the fixed file
                // name means each click overwrites the previous copy.
                string path = Path.Combine(string.IsNullOrEmpty(Code.AppDataPath) ? Path.GetTempPath() : Code.AppDataPath, "RicherTextBox.rtf");
                SaveFile(path);
                // The path is quoted so a folder with spaces reaches WordPad as one argument;
                // nothing here reads the file back into the editor.
                Process.Start("wordpad.exe", "\"" + path + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        private Font SelectionFont()
        {
            // SelectionFont is null when the selection spans several fonts; the base font then
            // stands in for it.
            return rtbDocument.SelectionFont ?? rtbDocument.Font;
        }

        private void ChangeFont(string name, float size)
        {
            // Returns during toolbar sync and when the call would change nothing, such as a size
            // combo cleared to index -1.
            if (updatingToolbar || (name == null && size <= 0f))
            {
                return;
            }
            Font font = SelectionFont();
            // A missing name or zero size is taken from the current font, and the style is kept:
            // choosing "Arial" with size 0 keeps the size.
            rtbDocument.SelectionFont = new Font(name ?? font.FontFamily.Name, size > 0f ? size : font.Size, font.Style);
        }

        private void ToggleStyle(FontStyle style)
        {
            Font font = SelectionFont();
            // XOR flips only the given style bit: Bold|Italic ^ Bold leaves Italic, and Italic ^
            // Bold gives Bold|Italic.
            rtbDocument.SelectionFont = new Font(font, font.Style ^ style);
            // Changing the font does not move the selection, so the toolbar is refreshed here to
            // show the new style.
            ShowSelectionFont();
        }

        private void ShowSelectionFont()
        {
            Font font = SelectionFont();
            updatingToolbar = true;
            // An unlisted name or size gives index -1 and clears the combo: 10f prints as "10" and
            // is found, but 10.5f prints as "10.5" and is not.
            tscmbFont.SelectedIndex = tscmbFont.Items.IndexOf(font.FontFamily.Name);
            tscmbFontSize.SelectedIndex = tscmbFontSize.Items.IndexOf(font.Size.ToString(CultureInfo.InvariantCulture));
            updatingToolbar = false;
            // Set after the flag is cleared; setting Checked does not raise the buttons' click
            // handlers, so the styles are not toggled again.
            tsbtnBold.Checked = font.Bold;
            tsbtnItalic.Checked = font.Italic;
            tsbtnUnderline.Checked = font.Underline;
        }

        private void ChooseFont()
        {
            // The dialog opens on the selection's font, and OK replaces the whole selection font,
            // style included.
            using (FontDialog dialog = new FontDialog { Font = SelectionFont() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    rtbDocument.SelectionFont = dialog.Font;
                }
            }
        }

        private void ChooseColor()
        {
            // Opens on the selection's colour and applies the chosen one only on OK.
            using (ColorDialog dialog = new ColorDialog { Color = rtbDocument.SelectionColor })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    rtbDocument.SelectionColor = dialog.Color;
                }
            }
        }

        private void InsertPicture()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // A RichTextBox takes pictures only by pasting them.
                    using (Image image = Image.FromFile(dialog.FileName))
                    {
                        // Whatever the clipboard held before is replaced by the picture.
                        Clipboard.SetImage(image);
                        // The image is disposed after Paste, which has already placed the picture
                        // in the document.
                        rtbDocument.Paste();
                    }
                }
            }
        }

        private void Zoom(float step)
        {
            // Clamped to between 0.25 and 8: from 7.9, zooming in gives 8; from 1, three zoom-outs
            // reach 0.25 and more clicks stay there.
            rtbDocument.ZoomFactor = Math.Max(0.25f, Math.Min(8f, rtbDocument.ZoomFactor + step));
            // Shown as a rounded percentage: a factor of 1.25 shows "125%".
            tslblZoomFactor.Text = Math.Round(rtbDocument.ZoomFactor * 100f) + "%";
        }

        private void InsertCursorLocation()
        {
            if (ReturnTimecodeString != null)
            {
                // Replaces any selected text with what the host returns.
                rtbDocument.SelectedText = ReturnTimecodeString();
            }
        }

        private void FindNext()
        {
            // A start beyond the text, as after text was deleted since the last search, begins
            // again at the top.
            if (FindStartLoc > rtbDocument.TextLength)
            {
                FindStartLoc = 0;
            }
            // An empty search string counts as no match, giving -1 without calling Find.
            FindIndex = SearchString.Length == 0 ? -1 : rtbDocument.Find(SearchString, FindStartLoc, Options);
            if (FindIndex >= 0)
            {
                // Mono's Find does not select the match itself.
                rtbDocument.Select(FindIndex, SearchString.Length);
            }
            // After the last match the next search starts again at the top.
            FindStartLoc = FindIndex < 0 ? 0 : FindIndex + SearchString.Length;
        }

        private void Replace()
        {
            // Replaces only when the selection is still exactly the last match; otherwise the
            // click just finds the next match.
            if (FindIndex >= 0 && rtbDocument.SelectionStart == FindIndex && rtbDocument.SelectionLength == SearchString.Length)
            {
                rtbDocument.SelectedText = ReplaceString;
                // The next search starts after the new text, so it is not searched again:
                // replacing "cat" at 4 with "dog" starts the next search at 7.
                FindStartLoc = FindIndex + ReplaceString.Length;
            }
            FindNext();
        }

        /// <summary>
        /// A click on a word that the host takes for a timecode moves the host's cursor there.
        /// </summary>
        private void rtbDocument_MouseUp(object sender, MouseEventArgs e)
        {
            // Acts only on a plain left click that leaves no selection, and only when both host
            // handlers are set.
            if (e.Button != MouseButtons.Left || rtbDocument.SelectionLength > 0 || ValidateTimecodeString == null || SetCursorLocation == null)
            {
                return;
            }
            string text = rtbDocument.Text;
            // Keeps the caret index inside the text before it is used to read characters.
            int start = Math.Min(rtbDocument.SelectionStart, text.Length);
            int end = start;
            // Widens from the caret to the nearest whitespace on each side: a click inside "at
            // 00:01:02 mark" yields "00:01:02", and punctuation next to it stays in the word.
            while (start > 0 && !char.IsWhiteSpace(text[start - 1]))
            {
                start--;
            }
            while (end < text.Length && !char.IsWhiteSpace(text[end]))
            {
                end++;
            }
            string word = text.Substring(start, end - start);
            // A click between two whitespace characters gives an empty word, which is never passed
            // to the host.
            if (word.Length > 0 && ValidateTimecodeString(word))
            {
                SetCursorLocation(word);
            }
        }
    }
}
