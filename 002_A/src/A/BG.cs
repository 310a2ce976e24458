using System.ComponentModel;
using System.Windows.Forms;

namespace A
{
    public class BG : ContextMenuStrip
    {
        public BG(IContainer container) : base(container)
        {
        }
    }
}
