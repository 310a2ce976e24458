using System.Collections.Generic;

namespace A
{
    public sealed class AC : List<ZB>
    {
    }
}
