// Stand-in for the audio library that static class BeatDetect (TimelineTools/Timeline_Tools.cs)
// calls: register, start/stop the library, open a decode-only stream of a media file, find the
// beats in a time range through a callback, and free everything. Written from those calls only.
// Nothing is played. WAV files are decoded with NAudio into mono float samples kept per handle;
// beats come from a small onset detector below. Every call sets the code BASS_ErrorGetCode returns.
using System;
using System.Collections.Generic;
using System.IO;
using NAudio.Wave;

namespace Un4seen.Bass
{
    [Flags] public enum BASSInit { BASS_DEVICE_DEFAULT = 0 }
    [Flags] public enum BASSFlag { BASS_STREAM_DECODE = 1 }
    public enum BASSError { OK = 0, FileOpen, FileFormat, BadHandle, BadParameter }

    public static class BassNet
    {
        // The caller passes its user and key; nothing is checked.
        public static void Registration(string user, string key) { }
    }

    public static class Bass
    {
        internal sealed class Stream
        {
            public float[] Samples; public int Rate;
            public AddOn.Fx.BPMBEATPROC Callback;
            public float Bandwidth, CenterFreq, ReleaseMs; // 0 = not set
        }

        internal static readonly Dictionary<int, Stream> Streams = new Dictionary<int, Stream>();
        static int nextHandle = 1;
        static BASSError lastError;

        internal static bool Result(BASSError e) => (lastError = e) == BASSError.OK;
        internal static Stream Find(int handle)
        {
            Streams.TryGetValue(handle, out Stream s);
            Result(s == null ? BASSError.BadHandle : BASSError.OK);
            return s;
        }

        public static BASSError BASS_ErrorGetCode() => lastError;

        // There is no output device; decode-only streams do not need one.
        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win) => Result(BASSError.OK);
        public static bool BASS_Free() => Result(BASSError.OK);

        // Offset/length 0,0 (the whole file) is the only form the caller uses; others are refused.
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            if (offset != 0 || length != 0) { Result(BASSError.BadParameter); return 0; }
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) { Result(BASSError.FileOpen); return 0; }
            var s = new Stream();
            try
            {
                using (var reader = new WaveFileReader(file))
                {
                    ISampleProvider sp = reader.ToSampleProvider();
                    int ch = sp.WaveFormat.Channels;
                    s.Rate = sp.WaveFormat.SampleRate;
                    var mono = new List<float>();
                    var buf = new float[4096 * ch];
                    int n;
                    while ((n = sp.Read(buf, 0, buf.Length)) > 0)
                        for (int i = 0; i + ch <= n; i += ch)
                        {
                            float sum = 0;
                            for (int c = 0; c < ch; c++) sum += buf[i + c];
                            mono.Add(sum / ch);
                        }
                    s.Samples = mono.ToArray();
                }
            }
            catch (IOException) { Result(BASSError.FileOpen); return 0; }
            catch (UnauthorizedAccessException) { Result(BASSError.FileOpen); return 0; }
            catch (Exception) { Result(BASSError.FileFormat); return 0; }
            int h = nextHandle++;
            Streams[h] = s;
            Result(BASSError.OK);
            return h;
        }

        public static bool BASS_StreamFree(int handle) => Find(handle) != null && Streams.Remove(handle);
    }
}

namespace Un4seen.Bass.AddOn.Fx
{
    using Un4seen.Bass;

    [Flags] public enum BASSFXBpm { BASS_FX_BPM_DEFAULT = 0, BASS_FX_BPM_BKGRND = 1 }

    // Called once per beat; beatPosition is in seconds from the start of the stream.
    public delegate void BPMBEATPROC(int handle, double beatPosition, IntPtr user);

    public static class BassFx
    {
        public static bool BASS_FX_BPM_BeatCallbackSet(int handle, BPMBEATPROC proc, IntPtr user)
        {
            var s = Bass.Find(handle);
            if (s == null) return false;
            s.Callback = proc;
            return true;
        }

        // bandwidth and centerFreq (Hz) set a band filter applied before detection; release (ms) is
        // the least gap between two beats. Zero leaves that part off; negatives are refused.
        public static bool BASS_FX_BPM_BeatSetParameters(int handle, float bandwidth, float centerFreq, float release)
        {
            var s = Bass.Find(handle);
            if (s == null) return false;
            if (bandwidth < 0 || centerFreq < 0 || release < 0) return Bass.Result(BASSError.BadParameter);
            s.Bandwidth = bandwidth; s.CenterFreq = centerFreq; s.ReleaseMs = release;
            return true;
        }

        // Runs synchronously, whatever the flags. The caller hands the same delegate to
        // BeatCallbackSet and here, so only one is called: the one passed, else the one set.
        public static bool BASS_FX_BPM_BeatDecodeGet(int handle, double startSec, double endSec,
            BASSFXBpm flags, BPMBEATPROC proc, IntPtr user)
        {
            var s = Bass.Find(handle);
            if (s == null) return false;
            if (startSec < 0 || endSec < startSec) return Bass.Result(BASSError.BadParameter);
            proc = proc ?? s.Callback;
            int from = (int)Math.Min(s.Samples.LongLength, (long)(startSec * s.Rate));
            int to = (int)Math.Min(s.Samples.LongLength, (long)(endSec * s.Rate));

            // Two-pole resonator as band filter (skipped when unset or above half the rate).
            bool filter = s.Bandwidth > 0 && s.CenterFreq > 0 && s.CenterFreq < s.Rate / 2;
            double r = Math.Exp(-Math.PI * s.Bandwidth / s.Rate);
            double a1 = 2 * r * Math.Cos(2 * Math.PI * s.CenterFreq / s.Rate), a2 = -r * r;
            double y1 = 0, y2 = 0;

            // Energy of each 10 ms window of the filtered range.
            int win = Math.Max(1, s.Rate / 100);
            var energy = new double[Math.Max(0, (to - from) / win)];
            for (int i = from; i < from + energy.Length * win; i++)
            {
                double x = s.Samples[i];
                if (filter) { x = (1 - r) * x + a1 * y1 + a2 * y2; y2 = y1; y1 = x; }
                energy[(i - from) / win] += x * x / win;
            }

            // A beat is where the energy rises above twice its running average (about 1 s, seeded
            // with the first second's mean), at least release ms after the previous beat.
            double avg = 0, last = double.NegativeInfinity;
            int seed = Math.Min(100, energy.Length);
            for (int k = 0; k < seed; k++) avg += energy[k] / seed;
            bool above = false;
            for (int k = 0; k < energy.Length; k++)
            {
                double t = (double)(from + k * win) / s.Rate;
                bool now = energy[k] > 2 * avg && energy[k] > 1e-9;
                if (now && !above && (t - last) * 1000 >= s.ReleaseMs)
                {
                    last = t;
                    proc?.Invoke(handle, t, user);
                }
                above = now;
                avg += 0.01 * (energy[k] - avg);
            }
            return Bass.Result(BASSError.OK);
        }

        public static bool BASS_FX_BPM_BeatFree(int handle)
        {
            var s = Bass.Find(handle);
            if (s == null) return false;
            s.Callback = null; s.Bandwidth = s.CenterFreq = s.ReleaseMs = 0;
            return true;
        }
    }
}

namespace Un4seen.Bass.AddOn.Mix
{
    // Placeholder: TimelineTools/S.cs imports this namespace but uses nothing from it.
    internal static class Placeholder { }
}

namespace Un4seen.Bass.Misc
{
    // Placeholder: TimelineTools/S.cs imports this namespace but uses nothing from it.
    internal static class Placeholder { }
}
