using System.Windows.Forms;

namespace A
{
    public class IG : DataGridView
    {
    }
}
