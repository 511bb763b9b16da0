// Stands in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which needs
// COM and is not on this machine. It plays nothing: it keeps the play state a real player would report
// (setting URL starts playing an existing file, as with autoStart) and raises PlayStateChange on each change.
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState)
        {
            this.newState = newState;
        }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";
        private WMPPlayState state = WMPPlayState.wmppsUndefined;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxHost.State OcxState { get; set; }

        public IWMPControls Ctlcontrols { get; }

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
        }

        // A path joined with backslashes names the same file here as on Windows.
        public string URL
        {
            get { return url; }
            set
            {
                url = (value ?? "").Replace('\\', Path.DirectorySeparatorChar);
                SetState(File.Exists(url) ? WMPPlayState.wmppsPlaying : WMPPlayState.wmppsReady);
            }
        }

        public WMPPlayState playState
        {
            get { return state; }
        }

        public void close()
        {
            SetState(WMPPlayState.wmppsUndefined);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void SetState(WMPPlayState value)
        {
            if (state == value)
                return;
            state = value;
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)value));
        }

        private class PlayerControls : IWMPControls
        {
            private readonly AxWindowsMediaPlayer player;

            public PlayerControls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            public void play()
            {
                if (File.Exists(player.url))
                    player.SetState(WMPPlayState.wmppsPlaying);
            }

            public void pause()
            {
                if (player.state == WMPPlayState.wmppsPlaying)
                    player.SetState(WMPPlayState.wmppsPaused);
            }
        }
    }
}
