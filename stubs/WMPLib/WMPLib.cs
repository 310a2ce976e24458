// Stand-in for the media-player control that the media browser form I (A/I.cs) shows, written
// from its calls: settings.autoStart, URL, Ctlcontrols.play()/pause(), playState and the
// PlayStateChange event, plus what the designer code sets. It plays nothing; it is a plain
// Control that keeps URL, autoStart and playState as the code sets and reads them.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState { wmppsUndefined = 0, wmppsStopped, wmppsPaused, wmppsPlaying }

    public interface IWMPSettings { bool autoStart { get; set; } }

    public interface IWMPControls { void play(); void pause(); }
}

namespace AxWMPLib
{
    using WMPLib;

    public class _WMPOCXEvents_PlayStateChangeEvent : EventArgs { }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        sealed class PlayerSettings : IWMPSettings { public bool autoStart { get; set; } = true; }

        sealed class PlayerControls : IWMPControls
        {
            readonly AxWindowsMediaPlayer p;
            public PlayerControls(AxWindowsMediaPlayer p) { this.p = p; }
            // Nothing loaded: nothing to play.
            public void play() { if (p.url.Length > 0) p.SetState(WMPPlayState.wmppsPlaying); }
            public void pause() { if (p.state == WMPPlayState.wmppsPlaying) p.SetState(WMPPlayState.wmppsPaused); }
        }

        string url = "";
        WMPPlayState state = WMPPlayState.wmppsUndefined;
        readonly PlayerSettings settingsObj = new PlayerSettings();

        public AxWindowsMediaPlayer() { Ctlcontrols = new PlayerControls(this); }

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxHost.State OcxState { get; set; }
        public IWMPSettings settings => settingsObj;
        public IWMPControls Ctlcontrols { get; }
        public WMPPlayState playState => state;

        // "" unloads; a file is loaded stopped, and starts playing if autoStart is on.
        public string URL
        {
            get => url;
            set
            {
                url = value ?? "";
                if (url.Length == 0) SetState(WMPPlayState.wmppsUndefined);
                else if (settingsObj.autoStart) SetState(WMPPlayState.wmppsPlaying);
                else SetState(WMPPlayState.wmppsStopped);
            }
        }

        void SetState(WMPPlayState s)
        {
            if (s == state) return;
            state = s;
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent());
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
