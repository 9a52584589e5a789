/*
 * Checks playback through the player control. Play, pause and stop are tried from every input, and
 * the end of a file is tested with and without loop. Volume and rate must reach both the player
 * and the settings, also under a comma-decimal culture. The seek bar and time labels must follow
 * playback, and clicks on the video must hide the controls or pause in full screen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Media_Player.Properties;
using WMPLib;
using Xunit;

public class PlaybackTests : PlayerTest
{
    private static void Raise(Control control, string method, EventArgs e) {
        // Looks up a protected On... method of Control by name and calls it, so a test can feed
        // made-up mouse input into a control. A misspelt name makes GetMethod return null and the
        // call throw.
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    /// <summary>Plays a four second file, long enough to watch the seek bar and the time labels.</summary>
    private void PlayLongFile() {
        Wav("Long/long.wav", 4);
        Library("Long");
        Start();
        Play("Long", "long.wav");
    }

    [Fact]
    public void PlayPauseAndStopFromButtonsTrayAndSpaceBar() => Run(() => {
        Library("Rock");
        Start();
        Play("Rock", "track2.wav");
        Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
        Click("tsmiPlayPause");
        Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
        Key(Keys.Space);
        Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
        Handler("sysTray_DoubleClick", null, EventArgs.Empty);
        Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
        Click("btnStop");
        Assert.Equal(WMPPlayState.wmppsStopped, Player.playState);
        // Space after Stop is expected to start playing again rather than leave the player
        // stopped.
        Key(Keys.Space);
        Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
        Click("tsmiStop");
        Assert.Equal(WMPPlayState.wmppsStopped, Player.playState);
        // Stopping from the tray menu must also rewind the position to 0.
        Assert.Equal(0, Player.Ctlcontrols.currentPosition);
    });

    [Theory]
    [InlineData(true, WMPPlayState.wmppsPlaying)]
    [InlineData(false, WMPPlayState.wmppsStopped)]
    public void AtTheEndLoopRestartsTheFileElseItStops(bool loop, WMPPlayState state) => Run(() => {
        Library("Rock");
        Start();
        Check("chkLoop").Checked = loop;
        Play("Rock", "track1.wav");
        var states = new List<WMPPlayState>();
        // Each state is taken from the event itself because playState has already moved on when
        // the test looks. The stub raises MediaEnded and then Stopped in the same timer tick.
        Player.PlayStateChange += (sender, e) => states.Add((WMPPlayState)e.newState);
        Until(() => states.Contains(WMPPlayState.wmppsMediaEnded), "end of file", 3000);
        // Gives the form 200 ms to react to the end, by restarting or by stopping, before the
        // checks.
        Pump(200);

        Assert.Equal("track1.wav", PlayerFile);
        Assert.Equal(state, Player.playState);
        // Whether the file loops or stops, the seek bar is expected back at 0.
        Assert.Equal(0, Find<TrackBar>("tbPlayer").Value);
    });

    [Fact]
    public void VolumeAndRateReachThePlayerAndTheSettings() => Run(() => {
        Library("Rock");
        Start();
        Play("Rock", "track2.wav");
        Find<TrackBar>("tbVolume").Value = 35;
        Handler("tbVolume_Scroll", Find<TrackBar>("tbVolume"), EventArgs.Empty);
        Assert.Equal(35, Player.settings.volume);
        Assert.Equal(35, Settings.Default.Volume);

        // Each percentage text in cboxRate must become that fraction as the rate: "5%" gives 0.05
        // and "200%" gives 2.0.
        foreach (var rate in new[] { Tuple.Create("5%", 0.05), Tuple.Create("95%", 0.95), Tuple.Create("200%", 2.0) }) {
            Choose(Find<ComboBox>("cboxRate"), rate.Item1);
            Assert.Equal(rate.Item2, Player.settings.rate);
            Assert.Equal(rate.Item2, Settings.Default.Rate);
        }
        // Moving to the next file must keep the chosen rate and volume rather than reset them.
        Click("btnNext");
        Assert.Equal(2.0, Player.settings.rate);
        Assert.Equal(35, Player.settings.volume);

        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // fr-FR uses a comma as its decimal separator. The saved 2.0 must still show as "200%",
        // and "50%" must still be read as 0.5.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        try {
            Form.Close();
            Start();
            Assert.Equal("200%", Find<ComboBox>("cboxRate").Text);
            Choose(Find<ComboBox>("cboxRate"), "50%");
            Assert.Equal(0.5, Player.settings.rate);
        } finally {
            // Restores the culture so that the tests that follow run under their usual one.
            Thread.CurrentThread.CurrentCulture = culture;
        }
    });

    [Fact]
    public void SeekBarAndTimeLabelsFollowPlaybackAndAClickSeeks() => Run(() => {
        PlayLongFile();
        TrackBar bar = Find<TrackBar>("tbPlayer");
        // A four-second file gives the bar a maximum of 4, one step per second.
        Assert.Equal(4, bar.Maximum);
        Until(() => Player.Ctlcontrols.currentPosition >= 1.2, "playback");
        Pump(200);
        // After 1.2 s of playback and another 200 ms of pumping, the bar may show 1 or 2 because
        // of timer lag.
        Assert.InRange(bar.Value, 1, 2);
        Assert.Equal("Current Time: 00:01", Find<Label>("lblProgress").Text.Substring(0, 19));
        Assert.Equal("Duration: 00:04", Find<Label>("lblDuration").Text);

        // A press three quarters of the way along the bar pauses playback and seeks to 0.75 × 4 s
        // = 3 s.
        Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bar.Width * 3 / 4, 5, 0));
        Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
        Assert.Equal(3, bar.Value);
        // The position is compared to one decimal place.
        Assert.Equal(3, Player.Ctlcontrols.currentPosition, 1);
        // Dragging with the button held to a quarter of the width seeks to 1 s while playback
        // stays paused.
        Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, bar.Width / 4, 5, 0));
        Assert.Equal(1, Player.Ctlcontrols.currentPosition, 1);
        // Releasing the button resumes playback.
        Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, bar.Width / 4, 5, 0));
        Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
    });

    [Fact]
    public void FullScreenWhilePlayingAndALeftClickHidesAndShowsTheControls() => Run(() => {
        PlayLongFile();
        Panel panel = Find<Panel>("pnlControls");
        // A left click on the video hides the control panel and the seek bar. Pump(50) gives the
        // form time to handle the click.
        Raise(Player, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        Pump(50);
        Assert.False(panel.Visible);
        Assert.False(Find<TrackBar>("tbPlayer").Visible);
        // A right click is expected to leave the controls hidden.
        Raise(Player, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
        Assert.False(panel.Visible);
        Raise(Player, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        Assert.True(panel.Visible);

        Check("chkFullScreen").Checked = true;
        Until(() => Player.fullScreen, "full screen");
        // In full screen a left click is expected to pause playback rather than show the controls.
        Raise(Player, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
        Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
        Assert.False(panel.Visible);
        // Stopping is expected to leave full screen as well.
        Click("tsmiStop");
        Assert.False(Player.fullScreen);
    });
}
