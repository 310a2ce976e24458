/*
 * A TrackBar subclass that adds no members and behaves as TrackBar does.
 */
using System.Windows.Forms;

namespace A
{
    public class SliderBar : TrackBar
    {
    }
}
