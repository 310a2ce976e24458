/*
 * Runs an ffmpeg executable against a media file and reads what it reports about that file. The
 * constructors choose the executable path, and init checks that it and the temp path are set,
 * throwing when the file cannot be found. GetVideoInfo runs ffmpeg with only an input argument,
 * takes the text it writes to standard error, and pulls duration, bitrate, audio and video format,
 * sample rate, frame size and frame rate out of it with regular expressions into the VideoFile.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using A;
using System.Reflection;
using TimelineTools;

namespace ffMpeg
{
    public class Converter
    {

        private String ff;
        private String result;
        private string outPath;
        private string tempPath;

        public double FramesPerSecond = (double)29.97;
        public double SampleRate = (double)44100;


        public Converter()
        {
            tempFilePath = "";
            string p = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // TG.bit picks the x64 or x86 subfolder. The temp path is set to that folder so init
            // finds one.
            if (TG.bit())
            {
                p += @"\x64\";
            }
            else
            {
                p += @"\x86\";
            }
            tempFilePath = p;
            ff = p + @"ffmpeg.exe";
            init();
        }


        public Converter(String ffmpegExePath)
        {
            // As above, the temp path is the tool's folder, so init finds one.
            tempFilePath = Path.GetDirectoryName(ffmpegExePath);
            this.ff = ffmpegExePath;
            init();
        }

        public string tempFilePath
        {
            get { return tempPath; }
            set
            {
                tempPath = value;
            }
        }

        public string ffExe
        {
            get { return ff; }
            set
            {
                ff = value;
            }
        }

        public string WorkingPath
        {
            get { return outPath; }
            set
            {
                outPath = value;
            }
        }

        private void init()
        {
            // Called by both constructors after ff and tempFilePath are assigned, so any failure
            // here throws from the constructor.
            if (String.IsNullOrEmpty(ff))
            {
                throw new Exception("No file pathname specified.");
            }
            string validPath = GetValidConverterPath();
            if (String.IsNullOrEmpty(validPath))
            {
                throw new Exception("Invalid Converter Path specified.");
            }
            // ff may become a bare file name here.
            ff = validPath;
            if (String.IsNullOrEmpty(tempFilePath))
            {
                throw new Exception("No temporary file path specified.");
            }
        }


        /// <summary>
        /// Returns ff if that path exists, else ff's file name alone if a file of that name exists
        /// relative to the current directory, else null, which init turns into an exception.
        /// </summary>
        private string GetValidConverterPath()
        {
            if (File.Exists(ff))
                return ff;
            else if (File.Exists(Path.GetFileName(ff)) == true)
                return Path.GetFileName(ff);
            return null;
        }

        /// <summary>
        /// Standard error is read to its end before WaitForExit, which keeps ffmpeg from blocking
        /// on a full stderr pipe. Any exception, such as a failed start, yields an empty string;
        /// the text is also kept in the result field.
        /// </summary>
        private string execute(string Parameter)
        {
            ProcessStartInfo psi = new ProcessStartInfo(ff, Parameter);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            StreamReader srError = null;

            try
            {
                Process process = Process.Start(psi);
                srError = process.StandardError;
                result = srError.ReadToEnd();
                process.WaitForExit();
                process.Close();
            }
            catch (Exception)
            {
                result = String.Empty;
            }
            finally
            {
                if(srError!=null)
                {
                    srError.Close();
                    srError.Dispose();
                }
            }

            return result;
        }

        /// <summary>
        /// Errors from the VideoFile constructor reach the caller; the parse itself does not throw
        /// for missing fields.
        /// </summary>
        public VideoFile GetVideoInfo(string inputPath)
        {
            VideoFile input = null;
            try
            {
                input = new VideoFile(inputPath);
            }
            catch (System.Exception err)
            {
                throw err;
            }
            GetVideoInfo(input);
            return input;
        }

        public void GetVideoInfo(VideoFile input)
        {
            // Quotes in the path are escaped with a backslash so the path stays one argument.
            String parameter = string.Format("-i \"{0}\"", input.Path.Replace("\"", "\\\""));
            String response = execute(parameter);			//ffmpeg gets its output via STDERR
            input.RawInfo = response;

            Regex re = new Regex("Duration: ([0-9]+):([0-9]+):([0-9]+).([0-9]+)");
            Match m = re.Match(input.RawInfo);
            if (m.Success)
            {
                // The whole "hh:mm:ss.xx" text, after "Duration: ".
                string x = m.Value.Substring(10);
                // "Duration: 01:02:03.45" gives parts 01, 02, 03, 45, so the TimeSpan below is 1 h
                // 2 min 3 s 450 ms.
                string[] y = x.Split(new char[] { ':', '.' });
                if (y.Length == 4)
                {
                    // ffmpeg gives hundredths of a second: ".52" is 520 ms.
                    input.Duration = new TimeSpan(0, System.Convert.ToInt16(y[0]), System.Convert.ToInt16(y[1]), System.Convert.ToInt16(y[2]), System.Convert.ToInt16(y[3]) * 10);
                }
            }

            re = new Regex("bitrate: ([0-9]*)");
            m = re.Match(input.RawInfo);
            double bitrate = 0;
            // Group 1 may be empty, as with "bitrate: N/A"; TryParse then fails and BitRate stays
            // 0.
            if (m.Success)
                double.TryParse(m.Groups[1].Value, out bitrate);
            input.BitRate = bitrate;

            re = new Regex("Audio: ([\\S]*)");
            m = re.Match(input.RawInfo);
            if (m.Success)
            {
                // The whole match is stored, label included, e.g. "Audio: aac".
                input.AudioFormat = m.Value;
                // The first "N Hz" anywhere in the report is used, and it is looked for only when
                // an audio stream was found.
                re = new Regex("([0-9]+) Hz");
                m = re.Match(input.RawInfo);
                if (m.Success)
                {
                    double samplerate = 0;
                    double.TryParse(m.Groups[1].Value, out samplerate);
                    input.AudioSampleRate = samplerate;
                }
            }

            re = new Regex("Video: ([\\S]*)");
            m = re.Match(input.RawInfo);
            if (m.Success)
            {
                // As with audio, the label is kept, e.g. "Video: h264".
                input.VideoFormat = m.Value;
            }

            // Takes the first WxH pair in the report; "1920x1080" gives width 1920 and height
            // 1080. A leading 0 is hex ("[0x1]", "0x31637661"), not a size.
            re = new Regex("([1-9][0-9]*)x([0-9]+)");
            m = re.Match(input.RawInfo);
            if (m.Success)
            {
                int width = 0, height = 0;
                int.TryParse(m.Groups[1].Value, out width);
                int.TryParse(m.Groups[2].Value, out height);
                input.Width = width;
                input.Height = height;
            }

            // The first "N fps" in the report, e.g. "29.97 fps" gives 29.97; with no match
            // VideoFrameRate is left as it was.
            re = new Regex("([0-9\\.]+) fps");
            m = re.Match(input.RawInfo);
            if (m.Success)
            {
                double framerate = 0;
                double.TryParse(m.Groups[1].Value, out framerate);
                input.VideoFrameRate = framerate;
            }
            // Set even when no pattern matched or ffmpeg could not run.
            input.infoGathered = true;
        }
    }
}
