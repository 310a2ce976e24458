/*
 * Shows one track's events in a grid dialog where entries can be removed, cleared, sorted by
 * column or, through a hidden button, reversed within a selected range. Changes reach the caller's
 * list only when OK is pressed. The constructor copies the caller's list into arw. Each edit
 * changes arw, then BuildTable makes a new eventTable from it in arw's order and the grid is
 * rebound to that table. When the follow check box is on, selecting a row moves the transport
 * cursor to that row's event on arv. The cursor position is saved on load and put back on close,
 * and the follow setting is read and written through art.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Sony.Vegas;
using TimelineTools;


namespace A
{
    /// <summary>
    /// Callers use the two-argument constructor. The parameterless one leaves arx and arv unset,
    /// but BuildTable and the grid handlers read arv and OK reads arx. art must also be assigned
    /// before the form loads, because SG_Load reads art.M before it checks art for null.
    /// </summary>
    public sealed class ClipListEditor : System.Windows.Forms.Form
    {
        #region Declarations

        /// <summary>
        /// This is the settings node. SG_Load passes it by ref to the layout store, so the store
        /// may replace it. The child found under the form's Name holds the follow flag.
        /// </summary>
        public IXmlItem art = null;

        /// <summary>
        /// This is created in SG_Load and told OnExit in SG_FormClosing, so it only exists between
        /// those two events.
        /// </summary>
        private FormMgr formHelper = null;

        /// <summary>
        /// This is passed with this form to TG.centeringForm when the form loads.
        /// </summary>
        public System.Windows.Forms.Control aru = null;

        /// <summary>
        /// arv is the track whose Events collection is indexed by the second grid column. Its Index
        /// is also shown in the first column and added to the table name.
        /// </summary>
        public Sony.Vegas.Track arv = null;

        /// <summary>
        /// This is the working list that the grid shows. Remove, Clear and Reverse all change it
        /// before the grid is rebuilt.
        /// </summary>
        public TrackEventItemList arw = new TrackEventItemList();

        /// <summary>
        /// This is the caller's list. It is read once in the constructor and written back only in
        /// OkButton_Click.
        /// </summary>
        public TrackEventItemList arx = null;

        /// <summary>
        /// This holds the table most recently built and bound. RemoveSelectedButton_Click looks up
        /// bound rows in it, so it must be the table the grid currently shows.
        /// </summary>
        private System.Data.DataTable eventTable = null;

        /// <summary>
        /// This is the transport cursor position captured in SG_Load and restored in
        /// SG_FormClosing.
        /// </summary>
        public Sony.Vegas.Timecode ary;

        /// <summary>
        /// Header clicks set this, and OK passes it to arx.A together with sortOrder.
        /// </summary>
        private TrackEventItem.EventSortColumn sortField;

        /// <summary>
        /// This starts as None and is updated by header clicks and by EventGrid_Sorted.
        /// </summary>
        private System.Windows.Forms.SortOrder sortOrder = System.Windows.Forms.SortOrder.None;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button clearAllButton;

        private System.Windows.Forms.ToolTip toolTip;

        private System.Windows.Forms.Button removeSelectedButton;

        private System.Windows.Forms.CheckBox followSelectionCheckBox;

        private System.Windows.Forms.Button cancelButton;

        private System.Windows.Forms.Button okButton;

        private AutoFitGridView eventGrid;

        private System.Windows.Forms.Button reverseButton;

        private System.Windows.Forms.ContextMenuStrip gridContextMenu;

        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;

        private System.Windows.Forms.Button readmeButton;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <strong>ClipListEditor</strong> class.
        /// </summary>
        public ClipListEditor()
        {
            InitializeComponent();
            return;
        }

        /// <summary>
        /// Initialises a new instance of the <strong>ClipListEditor</strong> class.
        /// </summary>
        public ClipListEditor(TrackEventItemList selectedList, Sony.Vegas.Track timelineTrack)
        {
            InitializeComponent();
            arx = selectedList;
            // The dialog edits arw, a separate copy of the caller's list. arx is only overwritten
            // in OkButton_Click, so Cancel leaves the caller's list as it was.
            bool result = arw.axk(selectedList);
            arv = timelineTrack;
            return;
        }

        #endregion

        #region Events

        private void SG_Load(object sender, System.EventArgs e)
        {
            // art is passed by ref, so after this call art may refer to whatever node the layout
            // store set.
            formHelper = new FormMgr(this, new XmlFormLayoutStore(this, ref art, art.M));
            formHelper.Onclose(true, false);
            TG.centeringForm(aru, this);
            // The playhead position is saved here so that FormClosing can put it back after
            // following the selection has moved it.
            ary = BF.ano.Transport.CursorPosition;
            // Repopulate
            eventGrid.DataSource = null;
            // The grid is bound to a freshly built table each time, so the grid rows always mirror
            // arw in list order until the user sorts by a column.
            eventGrid.DataSource = BuildTable();
            // The grid is only scrolled when it has rows, because setting
            // FirstDisplayedScrollingRowIndex to 0 needs a row 0 to exist. AllowUserToAddRows is
            // off, so Rows.Count counts only data rows.
            if (eventGrid.DataSource != null)
            {
                if (eventGrid.Rows.Count > 0)
                {
                    eventGrid.A();
                    eventGrid.FirstDisplayedScrollingRowIndex = 0;
                }
            }

            // The cursor goes to the event of row 0, if the list has one. The cell holds the
            // event's index on the track, which BuildTable wrote into the second column.
            if (eventGrid.Rows.Count > 0)
            {
                // The column was created with type int, so the boxed cell value unboxes directly
                // with the int cast.
                Sony.Vegas.TrackEvent trackEvent = arv.Events[(int)eventGrid.Rows[0].Cells[IH.A(5976)].Value];
                SavedPositionList.GoToEvent(trackEvent);
            }
            BF.ano.UpdateUI();
            if (art != null)
            {
                // The settings child is keyed by the form's Name, which InitializeComponent sets.
                // SG_FormClosing uses the same lookup, so the value written there is the one read
                // here.
                IXmlItem c = art.FindChild(this.Name, true);
                if (c != null)
                {
                    // The follow setting defaults to true when no stored value exists. It is saved
                    // again in SG_FormClosing.
                    followSelectionCheckBox.Checked = c.GetValue<bool>(IH.A(5965), true);
                }
            }
            return;
        }

        private void SG_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)  // form closing
        {
            // formHelper is told OnExit before the cursor is restored and the follow flag is
            // saved.
            formHelper.OnExit();
            // This restores the playhead saved in SG_Load on every close path, OK and Cancel
            // alike, so jumping to clips while browsing is never kept.
            BF.ano.Transport.CursorPosition = ary;
            BF.ano.Transport.ViewCursor(true);
            if (art != null)
            {
                IXmlItem c = art.FindChild(this.Name, true);
                if (c != null)
                {
                    // The attribute key matches the one read in SG_Load. If no child is found, the
                    // setting is not stored and the next load keeps the designer's checked state.
                    c.SetAttributeValue(IH.A(5965), followSelectionCheckBox.Checked);
                }
            }
            return;
        }

        private void ClearAllButton_Click(object sender, System.EventArgs e)  // clear all
        {
            // After Clear, BuildTable returns a table with columns but no rows, so the grid shows
            // only headers.
            arw.Clear();
            eventGrid.DataSource = BuildTable();
            if (eventGrid.DataSource != null)
            {
                if (eventGrid.Rows.Count > 0)
                {
                    eventGrid.A();
                }
            }
            return;
        }

        private void RemoveSelectedButton_Click(object sender, System.EventArgs e)  // remove selected
        {
            // SelectedRows is not ordered by row position, which is why the indices collected
            // below are sorted before removal.
            System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = eventGrid.SelectedRows;
            List<int> list = new List<int>();
            foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in dataGridViewSelectedRowCollection)
            {
                // The table's row order is arw's order, which a header sort does not change.
                list.Add(eventTable.Rows.IndexOf(((DataRowView)dataGridViewRow.DataBoundItem).Row));
            }

            // Indices are removed from highest to lowest, so each RemoveAt leaves the positions of
            // the indices still to be removed unchanged. Removing in ascending order would shift
            // later rows down and delete the wrong entries.
            list.Sort();
            // For example, with arw holding a, b, c, d and rows 3 and 1 selected, the list becomes
            // 3, 1. Removing 3 and then 1 leaves a, c.
            list.Reverse();
            foreach (Int32 num in list)
            {
                arw.RemoveAt(num);
            }
            eventGrid.DataSource = BuildTable();
            if (eventGrid.DataSource != null)
            {
                if (eventGrid.Rows.Count > 0)
                {
                    eventGrid.A();
                }
            }
            eventGrid.Refresh();
            return;
        }

        private void OkButton_Click(object sender, System.EventArgs e)  // ok
        {
            // The caller's list is replaced in place rather than swapped for a new object, so any
            // reference the caller holds sees the edited entries.
            arx.Clear();
            // The return value of axk is not read here, nor in the constructor.
            bool result = arx.axk(arw);
            // The last sort column and direction go back with the list. sortField keeps its
            // default value if the user never clicked a header.
            arx.A(sortField, sortOrder);
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Hide();
            return;
        }

        private void CancelButton_Click(object sender, System.EventArgs e)  // cancel
        {
            // Cancel resets the shared static sort state on TrackEventItem instead of leaving the per-dialog
            // fields in place.
            TrackEventItem.ajx = TrackEventItem.EventSortColumn.A;
            TrackEventItem.ajy = System.Windows.Forms.SortOrder.None;
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            base.Hide();
            return;
        }

        #endregion

        #region Helper Method

        private DataTable BuildTable() // update gridview
        {
            int num = 0;
            // The table name is a key string followed by the zero-based track index, for example
            // the key plus "2" for arv.Index 2. The five columns are built in this order: two int
            // columns, then three string columns.
            eventTable = new System.Data.DataTable(IH.A(5965) + arv.Index.ToString());
            eventTable.Columns.Add(IH.A(5965), typeof(int));
            eventTable.Columns.Add(IH.A(5976), typeof(int));
            eventTable.Columns.Add(IH.A(5987), typeof(string));
            eventTable.Columns.Add(IH.A(14173), typeof(string));
            eventTable.Columns.Add(IH.A(14234), typeof(string));
            object[] values = new object[eventTable.Columns.Count];

            try
            {
                // One entry that fails to convert is skipped by the inner catch and the remaining
                // entries are still listed. The outer catch returns whatever rows were added
                // before a failure.
                foreach (TrackEventItem current in arw)
                {
                    try
                    {
                        // values is reused for every row. DataRowCollection.Add copies the array
                        // into the row, so overwriting it on the next pass is harmless.
                        num = 0;
                        // The track number is shown 1-based, so Index 0 appears as 1.
                        values[num++] = arv.Index + 1;
                        // This column holds the zero-based index into arv.Events. SG_Load and
                        // EventGrid_SelectionChanged read it back to find the clip.
                        values[num++] = current.Evnt.Index;
                        values[num++] = new EventTakePair(current.Evnt.ActiveTake, current.Evnt);
                        // The start time is stored as text, so a header sort on this column
                        // compares the strings rather than the times.
                        values[num++] = current.Evnt.Start.ToPositionString();
                        values[num++] = current.Evnt.ActiveTake.Name.Trim();
                        eventTable.Rows.Add(values);

                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            // The result is never null, because eventTable is created before the try. It may have
            // no rows, or fewer rows than arw if some entries failed to convert.
            return eventTable;
        }

        /// <summary>
        /// The grid generates its columns each time DataSource is set to a new table, so this
        /// styling runs again on every rebuild. The first three columns get centred headers and a
        /// width of 50, and the start-time column gets centred cells and a width of 80. The name
        /// column gets a new header text and left padding, and its width is left as the grid sets
        /// it.
        /// </summary>
        private void EventGrid_ColumnAdded(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            string columnName = e.Column.Name;
            if (columnName == IH.A(5965) || columnName == IH.A(5976) || columnName == IH.A(5987))
            {
                e.Column.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                e.Column.Width = 50;
            }
            else if (columnName == IH.A(14173))
            {
                e.Column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                e.Column.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                e.Column.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
                e.Column.Width = 80;
            }
            else if (columnName == IH.A(14234))
            {
                e.Column.HeaderText = IH.A(14367);
                e.Column.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            }
            return;
        }

        private void EventGrid_SelectionChanged(object sender, System.EventArgs e)  // back color selection
        {
            // The buttons are enabled from the row count rather than the selection, so they stay
            // enabled while rows exist even with nothing selected.
            removeSelectedButton.Enabled = eventGrid.Rows.Count > 0;
            clearAllButton.Enabled = eventGrid.Rows.Count > 0;
            if (!followSelectionCheckBox.Checked)
            {
                return;
            }

            System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = eventGrid.SelectedRows;
            if (dataGridViewSelectedRowCollection.Count == 0)
            {
                // With nothing selected, no event is looked up, and focus is only put back on the
                // grid.
                bool flag = eventGrid.Focus();
                return;
            }
            try
            {
                foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in dataGridViewSelectedRowCollection)
                {
                    // Only the first selected row moves the timeline. The break skips the rest,
                    // and any failure in the lookup is swallowed.
                    Sony.Vegas.TrackEvent trackEvent = arv.Events[(int)dataGridViewRow.Cells[IH.A(5976)].Value];
                    SavedPositionList.GoToEvent(trackEvent);

                    BF.ano.UpdateUI();

                    break;
                }
            }
            catch
            {
            }
            // Focus goes back to the grid after the cursor has moved, whether or not the lookup
            // succeeded.
            bool flag2 = eventGrid.Focus();
            return;
        }

        private void ReverseButton_Click(object sender, System.EventArgs e)  // reverse
        {
            // reverseButton has Visible set to false in InitializeComponent, so this handler runs
            // only if that button is shown elsewhere.
            int startIndex = -1;
            int num = -1;
            System.Windows.Forms.DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = eventGrid.SelectedRows;
            try
            {
                if (dataGridViewSelectedRowCollection.Count == 0)
                {
                    bool result = eventGrid.Focus();
                }
                else
                {
                    // The last entry in SelectedRows is taken as the start of the range and the
                    // selection count as its length. This assumes the selected rows are
                    // contiguous.
                    startIndex = dataGridViewSelectedRowCollection[dataGridViewSelectedRowCollection.Count - 1].Index;
                    // For example, if SelectedRows lists rows 4, 3 and 2, startIndex is 2 and num
                    // is 3, so arw.Reverse turns entries 2 to 4 around. Grid row indices are used
                    // as arw indices here.
                    num = dataGridViewSelectedRowCollection.Count;
                    arw.Reverse(startIndex, num);
                    // DataSource is cleared before the rebuilt table is bound, in the same way as
                    // SG_Load.
                    eventGrid.DataSource = null;
                    eventGrid.DataSource = BuildTable();
                    if (eventGrid.DataSource != null)
                    {
                        if (eventGrid.Rows.Count > 0)
                        {
                            eventGrid.A();
                            eventGrid.FirstDisplayedScrollingRowIndex = 0;
                        }
                    }
                }
            }
            catch
            {
            }
            return;
        }

        private void SG_Resize(object sender, System.EventArgs e)  // resize
        {
            // This keeps a minimum height of 210 pixels. The width is not limited.
            if (base.Height < 210)
            {
                base.Height = 210;
            }
            return;
        }

        private void SelectAllMenuItem_Click(object sender, System.EventArgs e)  // select all
        {
            eventGrid.C();
            bool result = eventGrid.Focus();
            return;
        }
        
        private void SG_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)  // keydown
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    // Only Ctrl+F1 is handled. KeyPreview lets the form see the key before the
                    // focused control.
                    case System.Windows.Forms.Keys.F1:
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        ShowReadme();
                        break;
                }
            }
            return;
        }

        private void ShowReadme()
        {
            // Process.Start with a single string lets the shell decide how to open it. The
            // returned Process is not kept.
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(IH.A(145536));
            return;
        }

        private void EventGrid_Sorted(object sender, System.EventArgs e)  // sorted
        {
            // This runs after the grid has finished sorting, so it records the final direction of
            // each header sort.
            sortOrder = eventGrid.SortOrder;
            return;
        }

        private void EventGrid_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Column 2 has no case, so clicking its header leaves the previous sortField
            // unchanged.
            switch (e.ColumnIndex)
            {
                // The cases map each column to a sort column: 0 to B, 1 to C, 3 to E and 4 to D.
                // The last two are crossed relative to column order.
                case 0:
                    sortField = TrackEventItem.EventSortColumn.B;
                    break;
                case 1:
                    sortField = TrackEventItem.EventSortColumn.C;
                    break;
                case 3:
                    sortField = TrackEventItem.EventSortColumn.E;
                    break;
                case 4:
                    sortField = TrackEventItem.EventSortColumn.D;
                    break;
            }
            // The grid may not have re-sorted yet when this handler runs. EventGrid_Sorted sets
            // sortOrder again once the sort has finished.
            sortOrder = eventGrid.SortOrder;
            return;
        }

        private void ReadmeButton_Click(object sender, System.EventArgs e)  // click show readme
        {
            ShowReadme();
            return;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Only the designer container is disposed here. The grid, buttons and other controls are
        /// disposed by base.Dispose, because they are in Controls.
        /// </summary>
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

        /// <summary>
        /// The grid is set so users cannot add, delete or edit rows, and only code can edit cells.
        /// Every change to the list therefore goes through the buttons and the menu item.
        /// KeyPreview is on so that SG_KeyDown sees Ctrl+F1 whichever control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.eventGrid = new AutoFitGridView();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.removeSelectedButton = new System.Windows.Forms.Button();
            this.followSelectionCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.reverseButton = new System.Windows.Forms.Button();
            this.readmeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.eventGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // eventGrid
            // 
            this.eventGrid.AllowUserToAddRows = false;
            this.eventGrid.AllowUserToDeleteRows = false;
            this.eventGrid.AllowUserToResizeRows = false;
            this.eventGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.eventGrid.AutoAdjust = true;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.eventGrid.ColumnHeadersDefaultCellStyle = headerStyle;
            this.eventGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eventGrid.ContextMenuStrip = this.gridContextMenu;
            this.eventGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.eventGrid.Location = new System.Drawing.Point(12, 12);
            this.eventGrid.Name = IH.A(145670);
            this.eventGrid.Resizing = false;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.eventGrid.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.eventGrid.RowHeadersVisible = false;
            rowStyle.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eventGrid.RowsDefaultCellStyle = rowStyle;
            this.eventGrid.RowTemplate.Height = 20;
            this.eventGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.eventGrid.ScrollMode = false;
            this.eventGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.eventGrid.Size = new System.Drawing.Size(463, 283);
            this.eventGrid.TabIndex = 0;
            this.eventGrid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.EventGrid_ColumnAdded);
            this.eventGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.EventGrid_ColumnHeaderMouseClick);
            this.eventGrid.SelectionChanged += new System.EventHandler(this.EventGrid_SelectionChanged);
            this.eventGrid.Sorted += new System.EventHandler(this.EventGrid_Sorted);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllMenuItem});
            this.gridContextMenu.Name = IH.A(3216);
            this.gridContextMenu.Size = new System.Drawing.Size(278, 26);
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Name = IH.A(3251);
            this.selectAllMenuItem.Size = new System.Drawing.Size(277, 22);
            this.selectAllMenuItem.Text = IH.A(3352);
            this.selectAllMenuItem.Click += new System.EventHandler(this.SelectAllMenuItem_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.clearAllButton.Location = new System.Drawing.Point(502, 41);
            this.clearAllButton.Name = IH.A(145693);
            this.clearAllButton.Size = new System.Drawing.Size(112, 25);
            this.clearAllButton.TabIndex = 2;
            this.clearAllButton.Text = IH.A(145726);
            this.toolTip.SetToolTip(this.clearAllButton, IH.A(145747));
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new System.EventHandler(this.ClearAllButton_Click);
            // 
            // removeSelectedButton
            // 
            this.removeSelectedButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.removeSelectedButton.Location = new System.Drawing.Point(502, 71);
            this.removeSelectedButton.Name = IH.A(145806);
            this.removeSelectedButton.Size = new System.Drawing.Size(112, 25);
            this.removeSelectedButton.TabIndex = 3;
            this.removeSelectedButton.Text = IH.A(145851);
            this.toolTip.SetToolTip(this.removeSelectedButton, IH.A(145882));
            this.removeSelectedButton.UseVisualStyleBackColor = true;
            this.removeSelectedButton.Click += new System.EventHandler(this.RemoveSelectedButton_Click);
            // 
            // followSelectionCheckBox
            // 
            this.followSelectionCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.followSelectionCheckBox.AutoSize = true;
            this.followSelectionCheckBox.Font = new System.Drawing.Font(IH.A(410), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.followSelectionCheckBox.Location = new System.Drawing.Point(489, 14);
            this.followSelectionCheckBox.Name = IH.A(145965);
            this.followSelectionCheckBox.Size = new System.Drawing.Size(133, 17);
            this.followSelectionCheckBox.TabIndex = 1;
            this.followSelectionCheckBox.Text = IH.A(146000);
            this.toolTip.SetToolTip(this.followSelectionCheckBox, IH.A(146047));
            this.followSelectionCheckBox.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(502, 232);
            this.cancelButton.Name = IH.A(518);
            this.cancelButton.Size = new System.Drawing.Size(112, 26);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = IH.A(1885);
            this.toolTip.SetToolTip(this.cancelButton, IH.A(146164));
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(502, 200);
            this.okButton.Name = IH.A(500);
            this.okButton.Size = new System.Drawing.Size(112, 26);
            this.okButton.TabIndex = 4;
            this.okButton.Text = IH.A(2211);
            this.toolTip.SetToolTip(this.okButton, IH.A(146231));
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // reverseButton
            // 
            this.reverseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.reverseButton.Location = new System.Drawing.Point(502, 102);
            this.reverseButton.Name = IH.A(146306);
            this.reverseButton.Size = new System.Drawing.Size(112, 25);
            this.reverseButton.TabIndex = 6;
            this.reverseButton.Text = IH.A(146335);
            this.toolTip.SetToolTip(this.reverseButton, IH.A(146368));
            this.reverseButton.UseVisualStyleBackColor = true;
            this.reverseButton.Visible = false;
            this.reverseButton.Click += new System.EventHandler(this.ReverseButton_Click);
            // 
            // readmeButton
            // 
            this.readmeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.readmeButton.Location = new System.Drawing.Point(502, 264);
            this.readmeButton.Name = IH.A(34047);
            this.readmeButton.Size = new System.Drawing.Size(112, 26);
            this.readmeButton.TabIndex = 7;
            this.readmeButton.Text = IH.A(34062);
            this.toolTip.SetToolTip(this.readmeButton, IH.A(146164));
            this.readmeButton.UseVisualStyleBackColor = true;
            this.readmeButton.Click += new System.EventHandler(this.ReadmeButton_Click);
            // 
            // ClipListEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 303);
            this.Controls.Add(this.readmeButton);
            this.Controls.Add(this.reverseButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.followSelectionCheckBox);
            this.Controls.Add(this.removeSelectedButton);
            this.Controls.Add(this.clearAllButton);
            this.Controls.Add(this.eventGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = IH.A(146471);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = IH.A(146494);
            this.toolTip.SetToolTip(this, IH.A(4011));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SG_FormClosing);
            this.Load += new System.EventHandler(this.SG_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SG_KeyDown);
            this.Resize += new System.EventHandler(this.SG_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.eventGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    } //clazz
} //ns
