using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Sending a score and listing the leaderboard.
public class LeaderboardTests
{
    [Fact]
    public void SendingAScoreStoresTheRoundAndAsksForTheLeaderboard()
    {
        using var database = Play.FreshDatabase();
        var host = Play.Scene("TowerScene");
        // This places three blocks with tops at 1, 2 and 3 and then lands a ball hit, and the 300
        // frames pass the 299 after which the name panel opens. The stored 9 is three blocks times
        // the top height 3, and 9 lies in the F band below 45.
        host.Events("drag Palette 0 1", "drag Palette 0 2", "drag Palette 0 3", "collide WreckingBall Ground 4", "frames 300", "set NameInput Ada", "click NamePanel Sender");

        var command = database.CreateCommand();
        command.CommandText = "SELECT PlayerName, ScoreValue, Grade FROM TableScores";
        using var row = command.ExecuteReader();
        Assert.True(row.Read());
        Assert.Equal(("Ada", 9L, "F"), (row.GetString(0), row.GetInt64(1), row.GetString(2)));
        // A second Read returning false shows the send added exactly one row to a copy that held
        // none.
        Assert.False(row.Read());
        Assert.Equal(("Ada", "F"), (PlayerPrefs.GetString("player_name"), PlayerPrefs.GetString("player_grade")));
        Assert.NotNull(host.Find("ScoreList"));
    }

    [Fact]
    public void TheLeaderboardListsAtMostTenRowsHighestFirstAndTheLastRound()
    {
        using var database = Play.FreshDatabase();
        // score * 7 % 13 turns 1 to 12 into 7, 1, 8, 2, 9, 3, 10, 4, 11, 5, 12, 6, each value once
        // and shuffled, so the listed order can only come from sorting, not from insertion order.
        for (int score = 1; score <= 12; score++)
        {
            var insert = database.CreateCommand();
            insert.CommandText = "INSERT INTO TableScores (PlayerName, ScoreValue, Grade) VALUES (@name, @score, 'F')";
            insert.Parameters.Add(new SqliteParameter("@name", "P" + score));
            insert.Parameters.Add(new SqliteParameter("@score", score * 7 % 13));
            insert.ExecuteNonQuery();
        }
        // The host starts with no scene, so the last round's PlayerPrefs are in place before the
        // leaderboard scene reads them on load.
        var host = new Host();
        PlayerPrefs.SetFloat("high_score", 12.5f);
        PlayerPrefs.SetString("player_grade", "B");
        PlayerPrefs.SetString("player_name", "Ada");
        host.Load("LeaderboardScene");

        var rows = Engine.scene.Where(g => g.transform.parent == host.Find("ScoreList").transform).Select(row => row.GetComponent<HighScoreHold>());
        // Only ten of the twelve rows are listed, 12 down to 3, so the scores 1 and 2 are left
        // off.
        Assert.Equal(Enumerable.Range(3, 10).Reverse().Select(n => n.ToString()), rows.Select(row => row.scoreText.text));
        // The top score 12 came from loop value 11, since 77 % 13 is 12, so the first row's
        // positionText holds the name P11.
        Assert.Equal("P11", rows.First().positionText.text);
        Assert.Equal(("12.5", "B", "Ada"), (host.Text("LastScore"), host.Text("LastGrade"), host.Text("LastPlayer")));
    }

    [Fact]
    public void TheWebVariantPassesNameAndGradeOnAndShowsTheOneRow()
    {
        // There is no FreshDatabase here: the web sender is checked through PlayerPrefs and the
        // single ScoreList row.
        var host = Play.Scene("TowerScene", web: true);
        // 299 frames after the hit is when the name panel opens, as TowerTests checks.
        host.Events("collide WreckingBall Ground 4", "frames 299");
        // The score the round stored, read when the name entry starts.
        PlayerPrefs.SetInt("store_score", 90);
        host.Events("set NameInput Ada", "click NamePanel Send");
        // 90 lies in the B band, 86 to 117.
        Assert.Equal(("Ada", "B"), (PlayerPrefs.GetString("player_name"), PlayerPrefs.GetString("player_grade")));
        var row = Engine.scene.Single(g => g.transform.parent == host.Find("ScoreList").transform).GetComponent<HighScoreHold>();
        // positionText shows the player name, as it held P11 in the desktop list.
        Assert.Equal(("Ada", "90", "B"), (row.positionText.text, row.scoreText.text, row.gradeText.text));
    }

    [Fact]
    public void TheButtonsLoadASceneByNameAndQuit()
    {
        using var database = Play.FreshDatabase();
        var host = Play.Scene("LeaderboardScene");
        // LoadNewScene takes the scene name as its argument, and Palette belongs to TowerScene, so
        // finding it shows the switch.
        host.Events("click PlayAgain LoadNewScene TowerScene");
        Assert.NotNull(host.Find("Palette"));
        host.Load("LeaderboardScene");
        host.Events("click Quit ExitGame");
        Assert.True(Application.quitRequested);
    }

    // The bands' edges, the same for both senders.
    [Theory]
    [InlineData(44, "F")]
    [InlineData(45, "E")]
    [InlineData(59, "E")]
    [InlineData(60, "D")]
    [InlineData(71, "D")]
    [InlineData(72, "C")]
    [InlineData(85, "C")]
    [InlineData(86, "B")]
    [InlineData(117, "B")]
    [InlineData(118, "A")]
    [InlineData(198, "A")]
    [InlineData(199, "A+")]
    public void GradesChangeAtTheBandEdges(int score, string grade)
    {
        // A fresh Host clears the scene left by the previous case, and store_score is set before
        // the one frame after which both grades are read.
        new Host();
        PlayerPrefs.SetInt("store_score", score);
        var panel = new GameObject("NamePanel");
        var input = panel.AddComponent<InputField>();
        panel.AddComponent<SendScore>().nameInput = input;
        // Both senders share one InputField, so one frame grades the same score with each.
        panel.AddComponent<WebSendScore>().nameInput = input;
        Engine.Step();
        // Bands: under 45 F, 45 to 59 E, 60 to 71 D, 72 to 85 C, 86 to 117 B, 118 to 198 A, 199
        // and up A+.
        Assert.Equal((grade, grade), (panel.GetComponent<SendScore>().grade, panel.GetComponent<WebSendScore>().grade));
    }

    [Fact]
    public void AnEmptyNameIsStoredAsAnEmptyString()
    {
        using var database = Play.FreshDatabase();
        new Host();
        var panel = new GameObject("NamePanel");
        var send = panel.AddComponent<SendScore>();
        send.nameInput = panel.AddComponent<InputField>();
        Engine.Step();
        // Sender runs after one frame with the input's text never set, and the name comes back as
        // an empty string, not as a database NULL.
        send.Sender();
        var command = database.CreateCommand();
        command.CommandText = "SELECT PlayerName FROM TableScores";
        Assert.Equal("", command.ExecuteScalar());
    }

    [Fact]
    public void HighScoresSortHighestFirst()
    {
        var scores = new List<HighScore> { new HighScore("a", 5, "F"), new HighScore("b", 9, "F"), new HighScore("c", 5, "F"), new HighScore("d", 1, "F") };
        // Sort uses HighScore's CompareTo, which puts higher scores first. List.Sort is not
        // stable, so only the scores are checked, not whether a or c comes first.
        scores.Sort();
        Assert.Equal(new[] { 9, 5, 5, 1 }, scores.Select(s => s.Score));
        // Equal scores compare as 0, so the names break no ties.
        Assert.Equal(0, scores[1].CompareTo(scores[2]));
    }
}
