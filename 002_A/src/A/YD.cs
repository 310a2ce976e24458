using Sony.Vegas;

namespace A
{
    public sealed class YD : Timecode
    {
    }
}
