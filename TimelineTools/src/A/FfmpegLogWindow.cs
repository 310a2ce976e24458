using System.Windows.Forms;

namespace A
{
    /// <summary>
    /// The debug window that the silence detection writes the ffmpeg output to.
    /// </summary>
    public sealed class FfmpegLogWindow : Form
    {
        public RichTextBox RichText;

        public FfmpegLogWindow()
        {
            RichText = new RichTextBox();
            RichText.Dock = DockStyle.Fill;
            RichText.ReadOnly = true;
            Controls.Add(RichText);
            Text = "ffmpeg";
            Size = new System.Drawing.Size(600, 400);
        }
    }
}
