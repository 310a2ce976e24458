using System.Windows.Forms;

namespace A
{
    public sealed class F : Form
    {
    }
}
