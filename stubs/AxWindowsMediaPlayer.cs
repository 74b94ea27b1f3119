// A stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which
// needs COM and cannot run here. It plays no sound: it keeps the state that MediaPlayer sets, with
// only the members MediaPlayer uses, and shows that state as one line of text.
using System;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Label
    {
        public class PlayerControls
        {
            private AxWindowsMediaPlayer player;
            private double position = 0;

            public PlayerControls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }
            // Seconds from the start; a seek before the start stops at 0.
            public double currentPosition
            {
                get { return position; }
                set { position = Math.Max(0, value); player.showState(); }
            }
            public void play()
            {
                player.playStatus = "再生中";
                player.showState();
            }
            public void pause()
            {
                player.playStatus = "一時停止";
                player.showState();
            }
        }

        public class PlayerSettings
        {
            private AxWindowsMediaPlayer player;
            private int playerVolume = 50;

            public PlayerSettings(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }
            // Kept within 0 to 100.
            public int volume
            {
                get { return playerVolume; }
                set { playerVolume = Math.Min(100, Math.Max(0, value)); player.showState(); }
            }
        }

        private string url = "";
        // "" until something has played.
        private string playStatus = "";

        public AxWindowsMediaPlayer()
        {
            this.Ctlcontrols = new PlayerControls(this);
            this.settings = new PlayerSettings(this);
            showState();
        }

        public PlayerControls Ctlcontrols { get; }
        public PlayerSettings settings { get; }

        public string URL
        {
            get { return url; }
            set { url = value; showState(); }
        }

        public string status
        {
            get { return playStatus; }
        }

        private void showState()
        {
            this.Text = "[" + Path.GetFileName(url) + "] " + playStatus + " " + Ctlcontrols.currentPosition + "秒 音量" + settings.volume;
        }
    }
}
