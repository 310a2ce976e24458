using System.Collections.Generic;

namespace A
{
    public sealed class CC : List<BC>
    {
    }
}
