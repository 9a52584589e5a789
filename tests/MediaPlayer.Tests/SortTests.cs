/*
 * Checks the sort dialog that btnShuffle opens. Each chosen order is applied to Rock's file list,
 * the first file is loaded and the choice is kept, while cancelling changes nothing. With shuffle
 * checked, the same button reshuffles the list instead.
 */
using System;
using System.IO;
using System.Linq;
using Media_Player;
using Media_Player.Properties;
using Xunit;

public class SortTests : PlayerTest
{
    [Fact]
    public void SortBySizeDescendingListsLargestFirstPlaysTheFirstAndKeepsTheChoice() => Run(() => {
        Library("Rock");
        Start();
        AnswerText("Size (Descending)");
        Click("btnShuffle");

        // Data sizes of 12800, 9600 and 6400 bytes give this order, and the first file listed is
        // loaded.
        Assert.Equal(new[] { "track2.wav", "track10.wav", "track1.wav" }, Items(Files));
        Assert.Equal("track2.wav", PlayerFile);
        Assert.Equal("Size (Descending)", Settings.Default.SortBy);
    });

    [Fact]
    public void CancelLeavesTheOrderAndTheChoiceAsTheyWere() => Run(() => {
        Library("Rock", "track2.wav");
        Start();
        AnswerCancel();
        Click("btnShuffle");
        // Name order puts track10 after track2, so numbers in names compare as numbers; cancelling
        // keeps this order and the restored track2.
        Assert.Equal(new[] { "track1.wav", "track2.wav", "track10.wav" }, Items(Files));
        Assert.Equal("track2.wav", PlayerFile);
        // After a cancel the static flag reads false again, so the next click is not treated as
        // cancelled.
        Assert.False(frmPlayer.SortCancelled);

        AnswerText("Name (Descending)");
        Click("btnShuffle");
        Assert.Equal(new[] { "track10.wav", "track2.wav", "track1.wav" }, Items(Files));
        Assert.Equal("Name (Descending)", frmPlayer.SortBy);
    });

    [Fact]
    public void SortByDateModifiedAscendingListsOldestFirst() => Run(() => {
        // Modified times of three, two and one day back make track10 the oldest and track1 the
        // newest.
        File.SetLastWriteTime(Path.Combine(Rock, "track10.wav"), DateTime.Now.AddDays(-3));
        File.SetLastWriteTime(Path.Combine(Rock, "track2.wav"), DateTime.Now.AddDays(-2));
        File.SetLastWriteTime(Path.Combine(Rock, "track1.wav"), DateTime.Now.AddDays(-1));
        Library("Rock");
        Start();
        AnswerText("Date Modified (Ascending)");
        Click("btnShuffle");

        Assert.Equal(new[] { "track10.wav", "track2.wav", "track1.wav" }, Items(Files));
    });

    [Fact]
    public void ShuffleListsEveryMediaFileOnceAndReshuffles() => Run(() => {
        // Nine more WAVs, extra3 to extra11, make twelve in Rock; notes.txt must not count.
        for (int i = 3; i < 12; i++) {
            Wav("Rock/extra" + i + ".wav", 0.1);
        }
        Library("Rock");
        Start();
        Check("chkShuffle").Checked = true;
        // Leaving Rock and coming back lists it again, now with shuffle on.
        Choose(Folders, "***ROOT FOLDER***");
        Choose(Folders, "Rock");
        var first = Items(Files);
        Click("btnShuffle");
        var second = Items(Files);

        Assert.Equal(12, first.Count);
        Assert.Equal(Directory.GetFiles(Rock, "*.wav").Select(Path.GetFileName).OrderBy(f => f), first.OrderBy(f => f));
        Assert.Equal(first.OrderBy(f => f), second.OrderBy(f => f));
        // With twelve files, getting the same order twice is unlikely enough that a match is taken
        // to mean no reshuffle.
        Assert.NotEqual(first, second);
        Assert.Equal(second[0], PlayerFile);
        // No dialog opened, since an unanswered one would have been recorded here.
        Assert.Empty(Messages);
    });
}
