/*
 * Starts the player from different saved states and checks what it restores: library, folder,
 * file, volume and rate. Further tests cover the dialogs of a first start or of a missing root
 * folder, a file given on the command line, and a file handed from a second process to the running
 * one.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Media_Player.Properties;
using WMPLib;
using Xunit;

public class StartTests : PlayerTest
{
    [Fact]
    public void StartRestoresLibraryFolderAndFilePausedWithVolumeAndRate() => Run(() => {
        Library("Rock", "track2.wav");
        Settings.Default.Volume = 40;
        // A rate of 1.5 must show as 150% in the rate box.
        Settings.Default.Rate = 1.5;
        Start();

        Assert.Equal(new[] { "Music" }, Items(Libraries));
        // Sorted before comparing, since only the entries matter here and not their order in the
        // box.
        Assert.Equal(new[] { "***ROOT FOLDER***", "Jazz", "Rock" }, Items(Folders).OrderBy(f => f));
        Assert.Equal("Rock", Folders.Text);
        Assert.Equal(new[] { "track1.wav", "track2.wav", "track10.wav" }, Items(Files));
        // A restored file is loaded but left paused.
        Until(() => Player.playState == WMPPlayState.wmppsPaused, "restored file paused");
        Assert.Equal("track2.wav", PlayerFile);
        Assert.Equal(40, Player.settings.volume);
        Assert.Equal(40, Find<TrackBar>("tbVolume").Value);
        Assert.Equal(1.5, Player.settings.rate);
        Assert.Equal("150%", Find<ComboBox>("cboxRate").Text);
    });

    [Fact]
    public void StartRestoresAFileInTheRootFolder() => Run(() => {
        Library("***ROOT FOLDER***", "root.wav");
        Start();

        Assert.Equal("***ROOT FOLDER***", Folders.Text);
        Assert.Equal(new[] { "root.wav" }, Items(Files));
        Until(() => Player.playState == WMPPlayState.wmppsPaused, "restored file paused");
        Assert.Equal("root.wav", PlayerFile);
    });

    [Fact]
    public void FirstStartAsksForTheRootFolderAndNameAndSavesTheLibrary() => Run(() => {
        // Answers for the folder browser and then the name box, used in that order during Start.
        AnswerFolder(Media);
        AnswerText("Songs");
        Start();

        Assert.Equal(new[] { "Songs," + Media }, File.ReadAllLines(LibrariesFile));
        Assert.Equal("Songs", Settings.Default.SelectedLibrary);
        Assert.Equal(Media, Settings.Default.dirRootFolder);
        Assert.Contains("Rock", Items(Folders));
    });

    [Fact]
    public void StartWithAMissingRootFolderAsksAgainAndTakesNoNameTwice() => Run(() => {
        // A root that does not exist makes the player ask for a folder. The name Music is already
        // taken, so it asks again and Rock is accepted.
        Library(root: Path.Combine(Media, "gone"));
        AnswerFolder(Rock);
        AnswerText("Music");
        AnswerText("Rock");
        Start();

        Assert.Equal(new[] { "Music", "Rock" }, Items(Libraries));
        Assert.Equal("Rock", Libraries.Text);
        Assert.Contains("Rock," + Rock, File.ReadAllLines(LibrariesFile));
    });

    [Fact]
    public void OpenAFileFromTheCommandLineListsItsFolderAndPlaysIt() => Run(() => {
        Library();
        Start(Path.Combine(Rock, "track10.wav"));

        Assert.Equal(new[] { "track1.wav", "track2.wav", "track10.wav" }, Items(Files));
        Until(() => Player.playState == WMPPlayState.wmppsPlaying && PlayerFile == "track10.wav", "file playing");
        // Waits a little longer to show that nothing pauses playback afterwards.
        Pump(300);
        Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
    });

    [Fact]
    public void ASecondStartHandsItsFileToTheRunningPlayer() => Run(() => {
        Library("Rock", "track1.wav");
        Start();
        // A busy worker means the pipe server is up for the second process to reach.
        Until(() => Form.sysWorker.IsBusy, "pipe served");

        // A second player process given a.wav, which should reach this player through the pipe.
        var second = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Media_Player.frmPlayer).Assembly.Location + "\" \"" + Path.Combine(Media, "Jazz", "a.wav") + "\"") { UseShellExecute = false });
        Until(() => PlayerFile == "a.wav", "file handed over", 15000);

        Assert.Equal(new[] { "a.wav" }, Items(Files));
        Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
        Until(() => second.HasExited, "second start exited");
        // The handover opened no second window in this process.
        Assert.Single(Application.OpenForms.OfType<Media_Player.frmPlayer>());
    });
}
