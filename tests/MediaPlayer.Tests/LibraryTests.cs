/*
 * Checks the library list, which is stored in LibrariesFile as one "name,path" line per library.
 * Adding a library asks for a folder and then a name, and the new library survives a restart.
 * Removing a library rewrites the file. Choosing or stepping to a library refreshes the folder
 * list and the saved SelectedLibrary.
 */
using System.IO;
using System.Linq;
using Media_Player.Properties;
using Xunit;

public class LibraryTests : PlayerTest
{
    /// <summary>
    /// Library() writes Alpha as the first line. Beta is appended as a second line whose path is
    /// the Rock folder, so it has no subfolders.
    /// </summary>
    private void TwoLibraries() {
        Library(name: "Alpha");
        File.AppendAllLines(LibrariesFile, new[] { "Beta," + Rock });
    }

    [Fact]
    public void AddLibraryAsksForFolderAndNameAndKeepsItForTheNextStart() => Run(() => {
        Library("Rock", "track1.wav");
        Start();
        // Both answers are queued before the click that asks for them, the folder first and then
        // the name.
        AnswerFolder(Rock);
        AnswerText("Rock Only");
        Click("btnAddLibrary");

        Assert.Equal(new[] { "Music", "Rock Only" }, Items(Libraries));
        Assert.Equal("Rock Only", Libraries.Text);
        // The new library lists only its root, loads no file and clears the saved folder.
        Assert.Equal(new[] { "***ROOT FOLDER***" }, Items(Folders));
        Assert.Equal("", Player.URL);
        Assert.Equal(new[] { "Music," + Media, "Rock Only," + Rock }, File.ReadAllLines(LibrariesFile));
        Assert.Equal("Rock Only", Settings.Default.SelectedLibrary);
        Assert.Equal("", Settings.Default.SelectedFolder);
        Click("btnPreviousLibrary");
        Assert.Equal("Music", Libraries.Text);
        Click("btnNextLibrary");
        Assert.Equal("Rock Only", Libraries.Text);
        Assert.Empty(Messages);

        // A fresh form must read the list back from the file and the selection from the settings.
        Form.Close();
        Start();
        Assert.Equal(new[] { "Music", "Rock Only" }, Items(Libraries));
        Assert.Equal("Rock Only", Libraries.Text);
    });

    [Fact]
    public void RemoveLibraryDropsTheSelectedOneFromTheListAndTheFile() => Run(() => {
        TwoLibraries();
        Start();
        Click("btnRemoveLibrary");

        Assert.Equal(new[] { "Beta" }, Items(Libraries));
        // After removing, no library is selected, so the folder and file lists stay empty.
        Assert.Empty(Items(Folders));
        Assert.Empty(Items(Files));
        Assert.Equal(new[] { "Beta," + Rock }, File.ReadAllLines(LibrariesFile));
        Assert.Equal("", Settings.Default.SelectedLibrary);
        // A second remove with nothing selected is expected to change neither the list nor the
        // file.
        Click("btnRemoveLibrary");
        Assert.Equal(new[] { "Beta" }, Items(Libraries));
        Assert.Equal(new[] { "Beta," + Rock }, File.ReadAllLines(LibrariesFile));
    });

    [Fact]
    public void ChooseLibraryListsItsFoldersAndIsSaved() => Run(() => {
        TwoLibraries();
        Start();
        Choose(Libraries, "Beta");

        Assert.Equal(new[] { "***ROOT FOLDER***" }, Items(Folders));
        Assert.Equal("Beta", Settings.Default.SelectedLibrary);
    });

    [Fact]
    public void PreviousAndNextLibraryStopWithAMessageAtEitherEnd() => Run(() => {
        TwoLibraries();
        Start();
        Click("btnPreviousLibrary");
        Assert.Equal("Alpha", Libraries.Text);
        Click("btnNextLibrary");
        Assert.Equal("Beta", Libraries.Text);
        Assert.Equal(new[] { "***ROOT FOLDER***" }, Items(Folders));
        Click("btnNextLibrary");
        Assert.Equal("Beta", Libraries.Text);
        Click("btnPreviousLibrary");
        Assert.Equal("Alpha", Libraries.Text);
        // Stepping back to Alpha lists its folders again, Rock among them, so the folder list
        // follows the library.
        Assert.Contains("Rock", Items(Folders));

        Assert.Equal(new[] { "You have reached the first library!", "You have reached the last library!" }, Messages);
    });
}
