using System.Collections.Generic;
using TimelineTools;

namespace A
{
    public sealed class WB : List<MediaTag>
    {
    }
}
