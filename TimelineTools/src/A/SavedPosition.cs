using Sony.Vegas;

namespace A
{
    /// <summary>
    /// A saved position: a Timecode with a label.
    /// </summary>
    public sealed class SavedPosition : Timecode
    {
        public SavedPosition(Timecode position, string text) : base(position)
        {
            Text = text;
        }

        public SavedPosition(double milliseconds, string text) : base(milliseconds)
        {
            Text = text;
        }

        public string Text { get; set; }
    }
}
