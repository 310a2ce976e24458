namespace EmbeddedResources
{
    /// <summary>
    /// The string table of this part. It is lost like IH's, and gives the same placeholders.
    /// </summary>
    internal static class C
    {
        internal static string A(int n)
        {
            return global::A.IH.A(n);
        }
    }
}
