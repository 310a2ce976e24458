using System.Collections.Generic;

namespace A
{
    public sealed class UB : List<NB>
    {
    }
}
