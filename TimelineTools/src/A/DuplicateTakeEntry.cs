namespace A
{
    /// <summary>
    /// The place of one take found by the duplicate search, with its name and media path. Used
    /// marks an original that is already listed.
    /// </summary>
    public sealed class DuplicateTakeEntry
    {
        public DuplicateTakeEntry(int trackNum, int eventNum, int takeNum, string name, string path)
        {
            TrackNum = trackNum;
            EventNum = eventNum;
            TakeNum = takeNum;
            Name = name;
            Path = path;
        }

        public int TrackNum { get; private set; }

        public int EventNum { get; private set; }

        public int TakeNum { get; private set; }

        public string Name { get; private set; }

        public string Path { get; private set; }

        public bool Used { get; set; }
    }
}
