using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// A context menu that owns the items built for it each time it opens.
    /// </summary>
    public class DynamicContextMenu : ContextMenuStrip
    {
        private List<ToolStripItem> items = new List<ToolStripItem>();

        public DynamicContextMenu(IContainer container) : base(container)
        {
        }

        /// <summary>
        /// Takes an item built for this menu; it is disposed when the menu next opens.
        /// </summary>
        public void A(object item)
        {
            ToolStripItem toolStripItem = item as ToolStripItem;
            if (toolStripItem != null && !this.items.Contains(toolStripItem))
            {
                this.items.Add(toolStripItem);
            }
        }

        /// <summary>
        /// Disposes the items built on the last opening before the Opening handlers build new ones.
        /// </summary>
        protected override void OnOpening(CancelEventArgs e)
        {
            foreach (ToolStripItem item in this.items)
            {
                item.Dispose();
            }
            this.items.Clear();
            base.OnOpening(e);
        }
    }
}
