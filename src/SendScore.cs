/*
 * Turns the score saved by the game scene into a letter grade and writes it to a local SQLite
 * leaderboard. Start builds the connection string and reads store_score from PlayerPrefs, Update
 * keeps the name and grade in step with the input field, and Sender inserts the row, saves name
 * and grade to PlayerPrefs and loads the leaderboard scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Mono.Data.Sqlite;
using System.Data;
using UnityEngine.SceneManagement;

//Purpose: Sends score to database
public class SendScore : MonoBehaviour
{
    private string connectionString;
    public int scoreHeld;
    public string playerName;
    public string grade;
    public InputField nameInput;
    // Start is called before the first frame update
    void Start()
    {
        // The database file is read from StreamingAssets; the URI=file: prefix is the Mono SQLite
        // connection format.
        connectionString = "URI=file:" + Application.streamingAssetsPath + "/LeaderboardNext.db";
        // A missing key gives 0, which grades as F.
        scoreHeld = PlayerPrefs.GetInt("store_score");
    }

    // Update is called once per frame
    void Update()
    {
        //grade setting at the end based off set values
        playerName = nameInput.text;
        // Bands are half-open: 71 gives D and 72 gives C.
        if(scoreHeld < 45) //45 == F
        {
            grade = "F";
        }
        else if (scoreHeld >= 45 && scoreHeld < 60) //55 == E
        {
            grade = "E";
        }
        else if (scoreHeld >= 60 && scoreHeld < 72) //72 == D
        {
            grade = "D";
        }
        else if (scoreHeld >= 72 && scoreHeld < 86) //86 == C
        {
            grade = "C";
        }
        else if (scoreHeld >= 86 && scoreHeld < 118) //118 == B
        {
            grade = "B";
        }
        else if (scoreHeld >= 118 && scoreHeld < 199) //199 == A
        {
            grade = "A";
        }
        else if(scoreHeld >= 199)
        {
            grade = "A+";
        }
    }

    //for data base entry into leaderboard table
    public void Sender()
    {
        using (IDbConnection dbConn = new SqliteConnection(connectionString))
        {
            dbConn.Open();
            using (IDbCommand dbCmd = dbConn.CreateCommand())
            {
                // Values go in as named parameters, so names containing quotes are stored as typed
                // rather than altering the SQL text.
                string sqlQuery = "INSERT INTO TableScores (PlayerName, ScoreValue, Grade) " + "VALUES (@name, @score, @grade)";
                dbCmd.CommandText = sqlQuery;

                IDbDataParameter nameParam = dbCmd.CreateParameter();
                nameParam.ParameterName = "@name";
                // A null name or grade is stored as SQL NULL.
                nameParam.Value = (object)playerName ?? DBNull.Value;
                dbCmd.Parameters.Add(nameParam);

                IDbDataParameter scoreParam = dbCmd.CreateParameter();
                scoreParam.ParameterName = "@score";
                scoreParam.Value = scoreHeld;
                dbCmd.Parameters.Add(scoreParam);

                IDbDataParameter gradeParam = dbCmd.CreateParameter();
                gradeParam.ParameterName = "@grade";
                gradeParam.Value = (object)grade ?? DBNull.Value;
                dbCmd.Parameters.Add(gradeParam);

                dbCmd.ExecuteScalar();
                dbConn.Close();
            }
        }
        //player pref used to send grade
        PlayerPrefs.SetString("player_name", playerName);
        PlayerPrefs.SetString("player_grade", grade);
        // The scene loads only after the insert succeeds; an exception from the database skips
        // both PlayerPrefs writes and the load.
        SceneManager.LoadScene("LeaderboardScene");
    }
}
