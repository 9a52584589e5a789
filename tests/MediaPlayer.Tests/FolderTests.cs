/*
 * Checks the folder list of a library. The library root is listed as ***ROOT FOLDER*** and shows
 * only its own files. Choosing a folder or a file is stored in the settings. Next and previous
 * stop with a message at either end, and a folder search keeps the root entry at the top.
 */
using System.Linq;
using Media_Player.Properties;
using Xunit;

public class FolderTests : PlayerTest
{
    [Fact]
    public void ChooseFolderListsItsOwnMediaFilesOnly() => Run(() => {
        Library();
        Start();
        Choose(Folders, "***ROOT FOLDER***");
        Assert.Equal(new[] { "root.wav" }, Items(Files));
        Choose(Folders, "Rock");
        // Only the files directly inside Rock are listed, in natural order, so track10 comes last.
        Assert.Equal(new[] { "track1.wav", "track2.wav", "track10.wav" }, Items(Files));
        Assert.Equal("Rock", Settings.Default.SelectedFolder);
        Choose(Files, "track2.wav");
        Assert.Equal(Media + "\\Rock\\track2.wav", Player.URL);
        Assert.Equal("track2.wav", Settings.Default.SelectedFile);
    });

    [Fact]
    public void PreviousAndNextFolderFromButtonsAndTrayStopWithAMessageAtEitherEnd() => Run(() => {
        Library("***ROOT FOLDER***");
        Start();
        // The order is read from the list itself, so the steps below hold for whatever order the
        // folders are listed in.
        var folders = Items(Folders);
        Click("btnPreviousFolder");
        Click("btnNextFolder");
        Assert.Equal(folders[1], Folders.Text);
        Click("tsmiNextFolder");
        Assert.Equal(folders[2], Folders.Text);
        // Rock holds three files, and the other folder is expected to hold one.
        Assert.Equal(folders[2] == "Rock" ? 3 : 1, Items(Files).Count);
        // The list is expected to end at folders[2], so this press stays there and adds the
        // last-folder message.
        Click("btnNextFolder");
        Click("tsmiPreviousFolder");
        Assert.Equal(folders[1], Folders.Text);
        Assert.Equal(folders[1], Settings.Default.SelectedFolder);

        Assert.Equal(new[] { "You have reached the first folder in this library!", "You have reached the last folder in this library!" }, Messages);
    });

    [Fact]
    public void SearchFoldersListsTheMatchingFoldersAndTheRoot() => Run(() => {
        Library();
        Start();
        AnswerText("ock");
        Click("btnSearchFolder");

        // The root is kept and selected even though its name does not contain "ock".
        Assert.Equal(new[] { "***ROOT FOLDER***", "Rock" }, Items(Folders));
        Assert.Equal("***ROOT FOLDER***", Folders.Text);
        Assert.Equal(new[] { "root.wav" }, Items(Files));
    });
}
