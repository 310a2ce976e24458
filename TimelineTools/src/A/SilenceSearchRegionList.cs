using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// The regions the silence search placed, in the order they were found.
    /// </summary>
    public sealed class SilenceSearchRegionList : List<SilenceSearchRegion>
    {
        /// <summary>
        /// Takes every region off the project and empties the list.
        /// </summary>
        public void A()
        {
            foreach (SilenceSearchRegion zb in this)
            {
                zb.Dispose();
            }
            Clear();
        }

        public void A(SilenceSearchRegion zb)
        {
            Add(zb);
        }
    }
}
