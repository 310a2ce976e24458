namespace A
{
    /// <summary>
    /// One entry of an imported media list: the file, the name its event gets, and whether the
    /// file exists.
    /// </summary>
    public sealed class MediaListEntry
    {
        public bool Found;
        public string FilePath;
        public string Name;

        public MediaListEntry(string filePath, string name, bool found)
        {
            FilePath = filePath;
            Name = name;
            Found = found;
        }
    }
}
