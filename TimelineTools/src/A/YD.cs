using Sony.Vegas;

namespace A
{
    /// <summary>
    /// A saved position: a Timecode with a label.
    /// </summary>
    public sealed class YD : Timecode
    {
        public YD(Timecode position, string text) : base(position)
        {
            Text = text;
        }

        public YD(double milliseconds, string text) : base(milliseconds)
        {
            Text = text;
        }

        public string Text { get; set; }
    }
}
