using System.Drawing;
using Sony.Vegas;

namespace A
{
    /// <summary>
    /// Sets the pan/crop box of an event's first motion keyframe to a size in pixels, centred
    /// where the box is now, so a frame of that size is shown one to one.
    /// </summary>
    public sealed class PanCropPixelSize
    {
        private VideoEvent ve;

        public PanCropPixelSize(VideoEvent evnt)
        {
            ve = evnt;
        }

        public Size A
        {
            get
            {
                SizeF size = new VideoEventProperties(ve).Size;
                return new Size((int)size.Width, (int)size.Height);
            }
            set
            {
                new VideoEventProperties(ve).Size = new SizeF(value.Width, value.Height);
            }
        }
    }
}
