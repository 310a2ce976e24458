using System;
using System.Collections.Generic;
using System.IO;

namespace A
{
    /// <summary>
    /// A list of media files read from a text or playlist file, one path per line. Lines starting
    /// with '#' are comments, except that an "#EXTINF:length,title" line names the next entry.
    /// Relative paths are taken from the list file's folder.
    /// </summary>
    public sealed class MediaListFile : List<MediaListEntry>
    {
        private string path;
        private string report = "";

        public MediaListFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// True when every listed file was found.
        /// </summary>
        public bool A
        {
            get { return report.Length == 0; }
        }

        /// <summary>
        /// The files that were not found, one per line.
        /// </summary>
        public string C
        {
            get { return report; }
        }

        /// <summary>
        /// Reads the list file. A file that cannot be read throws.
        /// </summary>
        public void B()
        {
            Clear();
            report = "";
            string folder = Path.GetDirectoryName(path);
            string title = null;
            foreach (string text in File.ReadAllLines(path))
            {
                string line = text.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                if (line.StartsWith("#"))
                {
                    if (line.StartsWith("#EXTINF:", StringComparison.OrdinalIgnoreCase) && line.IndexOf(',') > 0)
                    {
                        title = line.Substring(line.IndexOf(',') + 1).Trim();
                    }
                    continue;
                }
                string file = line.Trim('"');
                if (!Path.IsPathRooted(file))
                {
                    file = Path.Combine(folder, file);
                }
                bool found = File.Exists(file);
                if (!found)
                {
                    report += file + Environment.NewLine;
                }
                Add(new MediaListEntry(file, string.IsNullOrEmpty(title) ? Path.GetFileNameWithoutExtension(file) : title, found));
                title = null;
            }
        }
    }
}
