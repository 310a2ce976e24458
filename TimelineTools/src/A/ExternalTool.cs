namespace A
{
    /// <summary>
    /// An external tool that the event menus offer for a take's media file.
    /// </summary>
    public sealed class ExternalTool
    {
        public string Title { get; set; } = "";
        public string Path { get; set; } = "";
        public bool VideoTool { get; set; }
        public bool MultiFileInput { get; set; }
        public bool KeystrokeEditor { get; set; }

        public ExternalTool()
        {
        }

        public ExternalTool(string title, string path, bool videoTool, bool multiFileInput, bool keystrokeEditor)
        {
            Title = title;
            Path = path;
            VideoTool = videoTool;
            MultiFileInput = multiFileInput;
            KeystrokeEditor = keystrokeEditor;
        }

        /// <summary>
        /// The tool list shows the title.
        /// </summary>
        public override string ToString()
        {
            return Title;
        }
    }
}
