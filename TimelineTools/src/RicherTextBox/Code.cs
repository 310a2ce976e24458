namespace RicherTextBox
{
    /// <summary>
    /// Settings the host hands to the editor.
    /// </summary>
    public static class Code
    {
        /// <summary>
        /// The host's application data folder; the editor writes its WordPad copy there.
        /// </summary>
        public static string AppDataPath { get; set; }
    }
}
