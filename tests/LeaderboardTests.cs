using UnityEngine;
using Xunit;

// Sending a score and listing the leaderboard.
public class LeaderboardTests
{
    [Fact]
    public void SendingAScoreStoresTheRoundAndAsksForTheLeaderboard()
    {
        using var database = Play.FreshDatabase();
        var host = Play.Scene("TowerScene");
        host.Events("drag Palette 0 1", "drag Palette 0 2", "drag Palette 0 3", "collide WreckingBall Ground 4", "frames 300", "set NameInput Ada", "click NamePanel Sender");

        var command = database.CreateCommand();
        command.CommandText = "SELECT PlayerName, ScoreValue, Grade FROM TableScores";
        using var row = command.ExecuteReader();
        Assert.True(row.Read());
        Assert.Equal(("Ada", 9L, "F"), (row.GetString(0), row.GetInt64(1), row.GetString(2)));
        Assert.False(row.Read());
        Assert.Equal(("Ada", "F"), (PlayerPrefs.GetString("player_name"), PlayerPrefs.GetString("player_grade")));
        Assert.NotNull(host.Find("ScoreList"));
    }
}
