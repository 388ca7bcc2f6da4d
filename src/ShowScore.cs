/*
 * Loads the ten highest rows of TableScores from an SQLite file in StreamingAssets and builds
 * leaderboard UI rows from them. Awake sets the connection string, the keep limit of 10 and the
 * last stored score, then calls GetData. DeleteExtraScore removes rows by player name when the
 * list holds at least saveScores entries.
 */
using System.Collections.Generic;
using UnityEngine;
using Mono.Data.Sqlite;
using System.Data;

public class ShowScore : MonoBehaviour
{
    private string connectionString;
    List<HighScore> highScores = new List<HighScore>(); //making list
    public GameObject scorePrefab;
    public Transform scoreParent;
    public int latestScore;
    public int topRanks;
    public int saveScores;

    void Awake()
    {
        connectionString = "URI=file:" + Application.streamingAssetsPath + "/LeaderboardNext.db";

        saveScores = 10;

        // Returns 0 if the key was never saved.
        latestScore = PlayerPrefs.GetInt("store_score");
        GetData();
    }

    void Start()
    {

    }

    void Update()
    {
    }

    public void GetData()
    {
        using (IDbConnection con = new SqliteConnection(connectionString))
        {
            con.Open();
            using (IDbCommand cmnd = con.CreateCommand())
            {
                string cmdText = "SELECT * FROM TableScores ORDER BY ScoreValue DESC LIMIT 10";
                cmnd.CommandText = cmdText;

                using (IDataReader dr = cmnd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // Columns 1 to 3 are read as string, int and string, and column 0 is
                        // skipped.
                        highScores.Add(new HighScore(dr.GetString(1), dr.GetInt32(2), dr.GetString(3)));
                        // Runs once per row read, each time on the list built so far.
                        ShowData();

                    }
                    con.Close();
                    dr.Close();
                }
                // The resulting order depends on how HighScore compares its instances.
                highScores.Sort();
            }
        }
    }

    public void ShowData()
    {
        // One instance is made per call, and the loop rewrites it for each entry, so it ends up
        // showing the last entry in the list.
        var g = Instantiate(scorePrefab);
        for (int i = 0; i < highScores.Count; i++)
        {
            g.transform.SetParent(scoreParent);
            // SetParent keeps world scale by default, which alters the local scale under a scaled
            // canvas, so it is reset to 1 here.
            g.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            HighScore hold = highScores[i];
            g.GetComponent<HighScoreHold>().SetScore(hold.Name, hold.Score.ToString(), hold.Grade);
        }
    }

    private void DeleteExtraScore(string deleteName)
    {

        if (saveScores <= highScores.Count)
        {

            // With 12 scores and saveScores at 10, limitSize is 2, so the DELETE runs twice. When
            // the count equals saveScores, it runs zero times.
            int limitSize = highScores.Count - saveScores;
            highScores.Reverse();
            using (IDbConnection con = new SqliteConnection(connectionString))
            {
                con.Open();
                using (IDbCommand cmnd = con.CreateCommand())
                {
                    IDbDataParameter nameParam = cmnd.CreateParameter();
                    nameParam.ParameterName = "@name";
                    nameParam.Value = deleteName;
                    // The name is bound as a parameter rather than joined into the SQL text.
                    cmnd.Parameters.Add(nameParam);

                    for (var i = 0; i < limitSize; i++)
                    {
                            string cmdText = "DELETE FROM TableScores WHERE PlayerName = @name";
                            cmnd.CommandText = cmdText;
                            cmnd.ExecuteScalar();
                    }

                }
                con.Close();
            }
        }
    }
}
