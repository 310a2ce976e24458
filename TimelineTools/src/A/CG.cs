using System.Windows.Forms;

namespace A
{
    public class CG : TrackBar
    {
    }
}
