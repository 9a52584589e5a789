// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer).
// It makes no sound and shows no video: it opens the file, reads its duration with TagLibSharp,
// keeps the play state, position, volume and rate as the real control does, raises its events,
// and paints one line that says what it is playing.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public delegate void _WMPOCXEvents_ClickEventHandler(object sender, _WMPOCXEvents_ClickEvent e);

    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState) {
            this.newState = newState;
        }
    }

    public class _WMPOCXEvents_ClickEvent
    {
        public short nButton;

        public _WMPOCXEvents_ClickEvent(short nButton) {
            this.nButton = nButton;
        }
    }

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Stopwatch clock = new Stopwatch();
        private readonly Timer endTimer = new Timer { Interval = 50 };
        private double startPosition;
        private string url = "";

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_ClickEventHandler ClickEvent;

        public AxWindowsMediaPlayer() {
            Ctlcontrols = new WMPControls(this);
            settings = new WMPSettings(Rebase);
            playState = WMPPlayState.wmppsStopped;
            BackColor = Color.Black;
            ForeColor = Color.White;
            endTimer.Tick += endTimer_Tick;
        }

        /// <summary>
        /// In this stub OcxState is only held and never read, while the real AxHost control
        /// restores its persisted ActiveX state from it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public WMPControls Ctlcontrols { get; }

        public WMPSettings settings { get; }

        public WMPPlayState playState { get; private set; }

        public WMPMedia currentMedia { get; private set; }

        /// <summary>
        /// In this stub fullScreen is only a flag that the painted line reports, while the real
        /// control actually takes the video to full screen.
        /// </summary>
        public bool fullScreen { get; set; }

        /// <summary>Setting a path opens that file and plays it; "" or a file that can't be read leaves no media.</summary>
        public string URL {
            get { return url; }
            // In this stub the state goes straight to Playing inside the setter, while the real
            // control opens media asynchronously and raises Transitioning and other states before
            // Playing.
            set {
                Stop();
                url = value ?? "";
                currentMedia = Open(url);
                if (currentMedia != null) {
                    Play();
                }
                Invalidate();
            }
        }

        internal double Position {
            get { return currentMedia == null ? 0 : Math.Min(startPosition + clock.Elapsed.TotalSeconds * settings.rate, currentMedia.duration); }
            set {
                startPosition = value;
                if (clock.IsRunning) {
                    clock.Restart();
                } else {
                    clock.Reset();
                }
            }
        }

        public void BeginInit() {
        }

        public void EndInit() {
        }

        private static WMPMedia Open(string path) {
            try {
                if (path.Length == 0 || File.Exists(path) == false) {
                    return null;
                }
                using (TagLib.File file = TagLib.File.Create(path)) {
                    return new WMPMedia(file.Properties.Duration.TotalSeconds);
                }
            } catch (Exception) {
                return null;
            }
        }

        internal void Play() {
            if (currentMedia != null && playState != WMPPlayState.wmppsPlaying) {
                clock.Start();
                endTimer.Start();
                SetState(WMPPlayState.wmppsPlaying);
            }
        }

        internal void Pause() {
            if (playState == WMPPlayState.wmppsPlaying) {
                Rebase();
                clock.Stop();
                SetState(WMPPlayState.wmppsPaused);
            }
        }

        internal void Stop() {
            clock.Reset();
            startPosition = 0;
            if (playState != WMPPlayState.wmppsStopped) {
                SetState(WMPPlayState.wmppsStopped);
            }
        }

        /// <summary>Folds the time played so far into the start position, before the rate changes or the clock stops.</summary>
        private void Rebase() {
            Position = Position;
        }

        private void SetState(WMPPlayState state) {
            playState = state;
            Invalidate();
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
        }

        private void endTimer_Tick(object sender, EventArgs e) {
            Invalidate();
            if (playState == WMPPlayState.wmppsPlaying && Position >= currentMedia.duration) {
                clock.Stop();
                SetState(WMPPlayState.wmppsMediaEnded);
                Stop();
            } else if (playState != WMPPlayState.wmppsPlaying) {
                endTimer.Stop();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);
            Focus();
            short button = (short)(e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 4);
            ClickEvent?.Invoke(this, new _WMPOCXEvents_ClickEvent(button));
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            string text = playState.ToString().Substring(5) + "  " + Path.GetFileName(url.Replace('\\', '/'));
            if (currentMedia != null) {
                text += "  " + Ctlcontrols.currentPositionString + " / " + currentMedia.durationString;
            }
            text += "  volume " + settings.volume + "  rate " + settings.rate + (fullScreen ? "  full screen" : "");
            TextRenderer.DrawText(e.Graphics, text, Font, new Point(8, 8), ForeColor);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                endTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
