using UnityEngine;

//Sample score entry used for sorting practice
public class Scores
{
    public int ScoreID { get; set; }
    public string ScorerName { get; set; }
    public int Value { get; set; }
}
