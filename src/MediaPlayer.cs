/*
 * Wraps the Windows Media Player control at a fixed spot at the bottom of the main window. It
 * loads a .wav or .mp3 file, either chosen through its own file dialog or given as a path. It
 * offers relative seeking, relative volume changes and a play/pause toggle.
 */
using System.Windows.Forms;
using System.Drawing;
using AxWMPLib;
namespace テープ起こしヘルパー
{
    class MediaPlayer : AxWindowsMediaPlayer
    {
        OpenFileDialog fd;

        public MediaPlayer()
        {
            this.Location = new Point(14, 350);
            this.Size = new Size(637, 45);
            this.fd = new OpenFileDialog();
            this.fd.Filter = "音声ファイル(*.wav;*.mp3)|*.wav;*.mp3";
        }
        public void setMediaFile()
        {
            DialogResult result = this.fd.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.URL = this.fd.FileName;
            }
        }
        public void setMediaFile(string filePath)
        {
            this.URL = filePath;
        }

        public void changeToPlayerTime(double time)
        {
            // Seeks relative to the current position: at 12.0 s, a time of -5 moves playback to
            // 7.0 s.
            this.Ctlcontrols.currentPosition += time;
        }

        public void changeAtPlayerTime(double time)
        {
            this.Ctlcontrols.currentPosition = time;
        }

        public void changeToVolume(int volume)
        {
            // Adds to the current volume, so a step of 10 from 50 gives 60.
            this.settings.volume += volume;
        }

        public void pause()
        {
            // Starts playback when the status text is empty or equals the paused status string,
            // and pauses in every other case.
            if(status == "" || status =="一時停止")
            {
                this.Ctlcontrols.play();

            }
            else
            {
                this.Ctlcontrols.pause();
            }
        }
    }
}
