using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Dictionary from string keys to DuplicateTakeEntry values, with no added behaviour.
    /// </summary>
    public sealed class DuplicateTakeMap : System.Collections.Generic.Dictionary<string, DuplicateTakeEntry>
    {
        public DuplicateTakeMap()
        { }
    }
}
