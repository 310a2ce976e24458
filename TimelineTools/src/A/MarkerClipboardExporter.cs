using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// Exports the selected markers or regions of the marker list to the clipboard, one per line
    /// as the text export writes them: the time, the list separator and the label.
    /// </summary>
    public sealed class MarkerClipboardExporter
    {
        public void A(bool markers, ListBox.SelectedObjectCollection items)
        {
            try
            {
                string separator = CultureInfo.CurrentCulture.TextInfo.ListSeparator + IH.A(10258);
                StringBuilder text = new StringBuilder();
                foreach (object item in items)
                {
                    if (markers)
                    {
                        VD marker = (VD)item;
                        text.AppendLine(marker.ExportName + separator + marker.Marker.Label);
                    }
                    else
                    {
                        XD region = (XD)item;
                        text.AppendLine(region.ExportName + separator + region.Region.Label);
                    }
                }
                if (text.Length > 0)
                {
                    Clipboard.SetText(text.ToString());
                }
            }
            catch (Exception ex)
            {
                BF.A(ex, IH.A(10858), ex.Message, "");
            }
        }
    }
}
