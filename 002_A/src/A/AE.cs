using System.Collections.Generic;

namespace A
{
    public sealed class AE : List<ZD>
    {
    }
}
