/*
 * Builds a fixed list of five sample scores and logs their values from highest to lowest using
 * LINQ's OrderByDescending.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using Mono.Data.Sqlite;
using System.Data;

public class PracticeLinq : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The list is rebuilt each frame, so the same five values are logged again on every
        // Update.
        List<Scores> scores = new List<Scores>();
        scores.Add(new Scores() {
            ScoreID = 1,
            ScorerName = "John",
            Value = 18
        });
        scores.Add(new Scores {
            ScoreID = 2,
            ScorerName = "Steve",
            Value = 15
        });
        scores.Add(new Scores() {
            ScoreID = 3,
            ScorerName = "Bill",
            Value = 25
        });
        scores.Add(new Scores() {
              ScoreID = 4,
              ScorerName = "Ram",
              Value = 20
        });
        scores.Add(new Scores() {
              ScoreID = 5,
              ScorerName = "Ron",
              Value = 19
        });

        // Ordering is deferred until the foreach runs; with these values it logs 25, 20, 19, 18,
        // 15.
        var descendingScore = scores.OrderByDescending(s => s.Value);
        foreach(Scores s in descendingScore)
        {
            Debug.Log(s.Value.ToString());
        }
    }
}
