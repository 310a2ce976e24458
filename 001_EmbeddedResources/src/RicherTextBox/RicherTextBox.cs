using System.Windows.Forms;

namespace RicherTextBox
{
    public class RicherTextBox : UserControl
    {
    }
}
