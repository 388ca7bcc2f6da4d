using System;

//Single leaderboard entry, sorted from highest to lowest score
class HighScore : IComparable<HighScore>
{
    public int Score { get; set; }
    public string Name { get; set; }
    public string Grade { get; set; }

    public HighScore(string label, int score, string rank)
    {
        Name = label;
        Score = score;
        Grade = rank;
    }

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
