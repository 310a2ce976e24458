using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The label that status and slider texts are shown in; long texts end in an ellipsis.
    /// </summary>
    public class DisplayLabel : Label
    {
    }
}
