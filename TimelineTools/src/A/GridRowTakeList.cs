using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sony.Vegas;
using TimelineTools;

namespace A
{
    /// <summary>
    /// The selected rows of the event grid read back as track, event and take. Rows whose indices
    /// no longer match the project are left out.
    /// </summary>
    public sealed class GridRowTakeList : List<GridRowTake>, IDisposable
    {
        /// <param name="rows">the grid's selected rows</param>
        /// <param name="selectionOrder">true lists the rows in the order they were selected
        /// (the collection holds them last selected first)</param>
        /// <param name="mediaOnly">true leaves out takes that have no media file</param>
        public GridRowTakeList(DataGridViewSelectedRowCollection rows, bool selectionOrder, bool mediaOnly)
        {
            IEnumerable<DataGridViewRow> list = selectionOrder ? (IEnumerable<DataGridViewRow>)BF.A(rows) : rows.Cast<DataGridViewRow>();
            foreach (DataGridViewRow row in list)
            {
                try
                {
                    Track track = BF.ano.Project.Tracks[(int)row.Cells[IH.A(5965)].Value - 1];
                    TrackEvent evnt = track.Events[(int)row.Cells[IH.A(5976)].Value];
                    Take take = evnt.Takes[((EventTakePair)row.Cells[IH.A(5987)].Value).B];
                    if (mediaOnly && (take.Media == null || string.IsNullOrEmpty(take.MediaPath)))
                    {
                        continue;
                    }
                    Add(new GridRowTake(track, evnt, take));
                }
                catch
                {
                }
            }
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
