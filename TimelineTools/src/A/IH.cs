namespace A
{
    /// <summary>
    /// The obfuscator's string table. The table itself is lost, so each string is a placeholder
    /// made from its number alone: the same for the same number, different for different numbers.
    /// Its form is Guid text that starts with a letter, so it also serves as an XML name, a control
    /// name, a file-name part, a dictionary key and a resource name.
    /// </summary>
    internal static class IH
    {
        internal static string A(int n)
        {
            return "a0000000-0000-0000-0000-" + n.ToString("D12");
        }
    }
}
