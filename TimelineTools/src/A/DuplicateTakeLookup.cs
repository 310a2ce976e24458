namespace A
{
    /// <summary>
    /// The first take of each name and of each lower-cased media path seen by the duplicate search.
    /// </summary>
    public sealed class DuplicateTakeLookup
    {
        private DuplicateTakeMap names = new DuplicateTakeMap();
        private DuplicateTakeMap paths = new DuplicateTakeMap();

        public void Add(DuplicateTakeEntry rd)
        {
            if (!names.ContainsKey(rd.Name))
            {
                names.Add(rd.Name, rd);
            }
            if (!paths.ContainsKey(rd.Path.ToLower()))
            {
                paths.Add(rd.Path.ToLower(), rd);
            }
        }

        /// <summary>
        /// True when a take of this name was seen.
        /// </summary>
        public bool A(string name)
        {
            return names.ContainsKey(name);
        }

        /// <summary>
        /// True when a take of this lower-cased media path was seen.
        /// </summary>
        public bool B(string lowerPath)
        {
            return paths.ContainsKey(lowerPath);
        }

        /// <summary>
        /// The first take of a name, or else of a lower-cased media path.
        /// </summary>
        public DuplicateTakeEntry this[string key]
        {
            get { return names.ContainsKey(key) ? names[key] : paths[key]; }
        }
    }
}
