using System;
using System.IO;

namespace ffMpeg
{
    /// <summary>
    /// A media file and the details Converter reads from ffmpeg's report on it.
    /// </summary>
    public class VideoFile
    {
        public VideoFile(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Could not find the media file.", path);
            }
            Path = path;
        }

        public string Path { get; set; }

        /// <summary>
        /// ffmpeg's whole report on the file.
        /// </summary>
        public string RawInfo { get; set; }

        public TimeSpan Duration { get; set; }

        public double BitRate { get; set; }

        public string AudioFormat { get; set; }

        public double AudioSampleRate { get; set; }

        public string VideoFormat { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public double VideoFrameRate { get; set; }

        public bool infoGathered { get; set; }
    }
}
