/*
 * Checks what the window shows and does: the title with library, folder, file, volume and rate;
 * the three open-location buttons, seen through an explorer.exe script on PATH that logs its
 * arguments; the file association update in the registry; and checkbox, rate, folder and file
 * choices saved on exit and restored by the next start.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Media_Player;
using Media_Player.Properties;
using Microsoft.Win32;
using Xunit;

public class WindowTests : PlayerTest
{
    [Fact]
    public void TitleShowsLibraryFolderFileVolumeAndRate() => Run(() => {
        Library("Rock");
        Start();
        Choose(Files, "track10.wav");
        Find<TrackBar>("tbVolume").Value = 60;
        // Setting Value raises no Scroll event, so the handler is run directly.
        Handler("tbVolume_Scroll", null, EventArgs.Empty);
        Choose(Find<ComboBox>("cboxRate"), "150%");

        // The title joins library, folder and file with " - ".
        Assert.StartsWith("Media Player - Music - Rock - track10.wav", Form.Text);
        Assert.Contains("60", Form.Text);
        Assert.Contains("1.5", Form.Text);
    });

    [Fact]
    public void OpenLocationStartsExplorerWithTheLibraryFolderAndFile() => Run(() => {
        string bin = Path.Combine(Media, "bin");
        string log = Path.Combine(Media, "explorer.log");
        Directory.CreateDirectory(bin);
        // The script appends its arguments as one log line per run.
        File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\nprintf '%s\\n' \"$*\" >> '" + log + "'\n");
        File.SetAttributes(Path.Combine(bin, "explorer.exe"), (FileAttributes)unchecked((int)0x80000000 | 0x1ED << 16));
        string path = Environment.GetEnvironmentVariable("PATH");
        // Put first on PATH so the player's explorer start finds this script; PATH is
        // process-wide, so the finally restores it.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try {
            Library("Rock");
            Start();
            Choose(Files, "track2.wav");
            Click("btnOpenLibrary");
            Click("btnOpenFolder");
            Click("btnOpenFile");
            // One line per button: library, folder and file.
            Until(() => File.Exists(log) && File.ReadAllLines(log).Length == 3, "three explorer starts");
        } finally {
            Environment.SetEnvironmentVariable("PATH", path);
        }
        string[] lines = File.ReadAllLines(log);
        Assert.Contains(Media, lines);
        Assert.Contains(Media + "\\Rock", lines);
        // The player joins paths with backslashes and opens the file with a /select argument.
        Assert.Contains("/select, " + Media + "\\Rock\\track2.wav", lines);
    });

    [Fact]
    public void UpdateFileAssociationsPointsRegisteredExtensionsAtThePlayer() => Run(() => {
        // Only .mp3 is registered, not .wav, so only .mp3 should get a RalraRix entry.
        Registry.ClassesRoot.CreateSubKey(".mp3").Close();
        Library();
        Start();
        Click("tsmiUpdateFileAssociations");

        // The timer closed the completion message box and kept its text.
        Assert.Equal(new[] { "Update Completed." }, Messages);
        using (RegistryKey ext = Registry.ClassesRoot.OpenSubKey(".mp3"))
        using (RegistryKey command = Registry.ClassesRoot.OpenSubKey(@"RalraRix.MP3\shell\Open\command")) {
            Assert.Equal("RalraRix.MP3", ext.GetValue(""));
            // The command is the quoted entry assembly path followed by the quoted %1 placeholder.
            Assert.Equal("\"" + System.Reflection.Assembly.GetEntryAssembly().Location + "\" \"%1\"", command.GetValue(""));
        }
        Assert.Null(Registry.ClassesRoot.OpenSubKey("RalraRix.WAV"));
    });

    [Fact]
    public void CheckboxesAndChoicesAreKeptAcrossStarts() => Run(() => {
        Library("Rock", "track1.wav");
        Start();
        foreach (string box in new[] { "chkShuffle", "chkLoop", "chkAutoPlay", "chkFullScreen" }) {
            Check(box).Checked = true;
        }
        Choose(Find<ComboBox>("cboxRate"), "80%");
        Choose(Folders, "Jazz");
        Choose(Files, "a.wav");
        Click("tsmiExit");
        // Exit either disposes the window or hides it.
        Assert.True(Form.IsDisposed || Form.Visible == false);

        // Exactly one saved settings file is expected, holding the default sort and the 0.8 rate.
        string saved = File.ReadAllText(System.Linq.Enumerable.Single(SavedSettings));
        Assert.Contains("<value>Name (Ascending)</value>", saved);
        Assert.Contains("<value>0.8</value>", saved);
        // Reloads from disk so the second start sees only what was saved; Start disposes the first
        // window before opening a new one.
        Settings.Default.Reload();
        Start();
        foreach (string box in new[] { "chkShuffle", "chkLoop", "chkAutoPlay", "chkFullScreen" }) {
            Assert.True(Check(box).Checked, box);
        }
        Assert.Equal("80%", Find<ComboBox>("cboxRate").Text);
        Assert.Equal("Jazz", Folders.Text);
        Assert.Equal("a.wav", PlayerFile);
    });
}
