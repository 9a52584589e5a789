// Stand-in for Windows Media Player's type library (WMPLib): only what the player uses.
using System;

namespace WMPLib
{
    /// <summary>The play states the player reads, with the values of the real enum.</summary>
    public enum WMPPlayState
    {
        /// <summary>
        /// This stub has only four members, while the real WMPPlayState also has Undefined (0),
        /// ScanForward, ScanReverse, Buffering, Waiting, Transitioning, Ready and Reconnecting, up
        /// to 11.
        /// </summary>
        wmppsStopped = 1,
        wmppsPaused = 2,
        wmppsPlaying = 3,
        wmppsMediaEnded = 8
    }

    /// <summary>An opened media file: its duration, read from the file.</summary>
    public class WMPMedia
    {
        public WMPMedia(double duration) {
            this.duration = duration;
        }

        public double duration { get; }

        public string durationString {
            get { return WMPControls.FormatTime(duration); }
        }
    }

    /// <summary>The player's volume (0 - 100) and playback rate.</summary>
    public class WMPSettings
    {
        private readonly Action beforeRateChange;
        private double _rate = 1;

        public WMPSettings(Action beforeRateChange) {
            this.beforeRateChange = beforeRateChange;
        }

        public int volume { get; set; } = 100;

        public double rate {
            get { return _rate; }
            set {
                beforeRateChange();
                _rate = value;
            }
        }
    }

    /// <summary>Play, pause, stop and the position of the player that owns it.</summary>
    public class WMPControls
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer player;

        public WMPControls(AxWMPLib.AxWindowsMediaPlayer player) {
            this.player = player;
        }

        public void play() {
            player.Play();
        }

        public void pause() {
            player.Pause();
        }

        public void stop() {
            player.Stop();
        }

        public double currentPosition {
            get { return player.Position; }
            set { player.Position = value; }
        }

        public string currentPositionString {
            get { return FormatTime(currentPosition); }
        }

        public WMPMedia currentItem {
            get { return player.currentMedia; }
        }

        internal static string FormatTime(double seconds) {
            TimeSpan time = TimeSpan.FromSeconds(Math.Floor(seconds));
            return ((int)time.TotalMinutes).ToString("00") + ":" + time.Seconds.ToString("00");
        }
    }
}
