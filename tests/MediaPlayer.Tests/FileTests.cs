/*
 * Checks how files inside a folder are played and stepped through. Choosing a file plays it, and
 * auto-play opens the next file when one ends. A search narrows the file list. Next and previous
 * work from the buttons, the tray menu and the media keys, and they stop with a message at either
 * end unless loop wraps them round. Every test drives the form through PlayerTest's helpers.
 */
using System.Windows.Forms;
using WMPLib;
using Xunit;

public class FileTests : PlayerTest
{
    [Fact]
    public void ChoosingAFilePlaysItAndAutoPlayNextPlaysTheNextWhenItEnds() => Run(() => {
        Library();
        Start();
        Check("chkAutoPlay").Checked = true;
        Choose(Folders, "Rock");
        var states = new System.Collections.Generic.List<WMPPlayState>();
        // The handler records each state as it is raised, so the test can check the first one and
        // not only the state at the end.
        Player.PlayStateChange += (sender, e) => states.Add(Player.playState);
        Choose(Files, "track1.wav");
        Assert.Equal(Media + "\\Rock\\track1.wav", Player.URL);
        Assert.Equal(WMPPlayState.wmppsPlaying, states[0]);

        // Waits until the file reaches Paused on its own, then clicks to resume it, so it plays to
        // its end and auto-play can move on.
        Until(() => Player.playState == WMPPlayState.wmppsPaused, "start's pause");
        Click("btnPlayPause");
        // PlayerFile is given up to three seconds to change, which covers track1 ending and the
        // next file opening.
        Until(() => PlayerFile == "track2.wav", "next file", 3000);
        Assert.Equal("track2.wav", Files.Text);
        Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
    });

    [Fact]
    public void SearchFilesListsTheMatchingFilesAndPlaysTheFirst() => Run(() => {
        Library("Rock");
        Start();
        AnswerText("1");
        Click("btnSearch");

        // "1" is expected to match as a substring, and the matches keep natural order: track1 then
        // track10, with track2 left out.
        Assert.Equal(new[] { "track1.wav", "track10.wav" }, Items(Files));
        Assert.Equal("track1.wav", PlayerFile);
    });

    [Fact]
    public void NextAndPreviousFromButtonsTrayAndMediaKeysStopWithAMessageAtEitherEnd() => Run(() => {
        Library("Rock");
        Start();
        Play("Rock", "track1.wav");
        // This Previous at the first file and, further down, MediaNextTrack at track10 each leave
        // the file unchanged. Each adds one message, in the order the last assertion checks.
        Click("btnPrevious");
        Click("btnNext");
        Assert.Equal("track2.wav", PlayerFile);
        Click("tsmiPlayNext");
        // Natural order puts track10 after track2, so it is the last file in Rock.
        Assert.Equal("track10.wav", PlayerFile);
        Assert.Equal("track10.wav", Files.Text);
        Key(Keys.MediaNextTrack);
        Assert.Equal("track10.wav", PlayerFile);
        Click("tsmiPlayPrevious");
        Assert.Equal("track2.wav", PlayerFile);
        Key(Keys.MediaPreviousTrack);
        Assert.Equal("track1.wav", PlayerFile);

        Assert.Equal(new[] { "You have reached the first item in this folder!", "You have reached the last item in this folder!" }, Messages);
    });

    [Fact]
    public void NextAtTheEndWithLoopWrapsToTheFirst() => Run(() => {
        Library("Rock");
        Start();
        Check("chkLoop").Checked = true;
        Play("Rock", "track10.wav");
        Click("btnNext");

        Assert.Equal("track1.wav", Files.Text);
        Assert.Equal("track1.wav", PlayerFile);
        // With loop on, wrapping past the last file is expected to add no end-of-folder message.
        Assert.Empty(Messages);
    });
}
