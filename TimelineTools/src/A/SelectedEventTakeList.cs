/*
 * A named list of SelectedEventTake items that adds no members of its own.
 */
using System.Collections.Generic;

namespace A
{
    public sealed class SelectedEventTakeList : List<SelectedEventTake>
    {
    }
}
