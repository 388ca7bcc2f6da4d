/*
 * Holds a name, score and grade for one leaderboard row, with a comparison that ranks by score
 * alone.
 */
using System;

//Single leaderboard entry, sorted from highest to lowest score
class HighScore : IComparable<HighScore>
{
    public int Score { get; set; }
    public string Name { get; set; }
    public string Grade { get; set; }

    public HighScore(string playerName, int score, string grade)
    {
        Name = playerName;
        Score = score;
        Grade = grade;
    }

    /// <summary>
    /// Example: 80 against 50 returns -1, so 80 sorts first; equal scores return 0 whatever the
    /// names.
    /// </summary>
    public int CompareTo(HighScore other)
    {
        if(other.Score < Score)
        {
            return -1;
        }
        else if(other.Score > Score)
        {
            return 1;
        }
        return 0;
    }
}
