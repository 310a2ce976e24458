using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The event grid: a DataGridView whose columns can be fitted to their content and reset.
    /// </summary>
    public class AutoFitGridView : DataGridView
    {
        private bool resizing;

        /// <summary>
        /// When true, A() fits the columns to their content.
        /// </summary>
        public bool AutoAdjust { get; set; }

        /// <summary>
        /// When true, the columns keep following their content as it changes; when false they are
        /// sized only by A() and C() and the user may drag them.
        /// </summary>
        public bool Resizing
        {
            get { return this.resizing; }
            set
            {
                this.resizing = value;
                this.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.None;
            }
        }

        /// <summary>
        /// Kept for the designer; nothing in the tree reads it.
        /// </summary>
        public bool ScrollMode { get; set; }

        /// <summary>
        /// A key that a KeyDown handler marked handled goes no further, as on .NET (Mono's grid
        /// would still move its current row).
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return e.Handled || base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// Fits the widths of the visible columns to their header and displayed cells.
        /// </summary>
        public void A()
        {
            if (this.AutoAdjust)
            {
                this.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            }
        }

        /// <summary>
        /// Puts the columns back in their own order and fits them to their content again, undoing
        /// what the user dragged.
        /// </summary>
        public void C()
        {
            foreach (DataGridViewColumn column in this.Columns)
            {
                column.DisplayIndex = column.Index;
            }
            this.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }
    }
}
