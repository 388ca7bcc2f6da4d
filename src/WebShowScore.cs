/*
 * Builds a single leaderboard row from the score, name and grade saved in PlayerPrefs, without
 * reading the database.
 */
using System.Collections.Generic;
using UnityEngine;

public class WebShowScore : MonoBehaviour
{
    public string grade;
    public string playerName;
    List<HighScore> highScores = new List<HighScore>(); //making list
    public GameObject scorePrefab;
    public Transform scoreParent;
    public int latestScore;

    /// <summary>
    /// Runs in Awake, so the row exists before the first frame renders.
    /// </summary>
    void Awake()
    {
        latestScore = PlayerPrefs.GetInt("store_score");
        // Missing keys give an empty string, and a missing score gives 0.
        grade = PlayerPrefs.GetString("player_grade");
        playerName = PlayerPrefs.GetString("player_name");
        highScores.Add(new HighScore(playerName, latestScore, grade));
        var g = Instantiate(scorePrefab);
        for (int i = 0; i < highScores.Count; i++)
        {
            // Scale is reset after parenting because SetParent keeps world scale by default.
            g.transform.SetParent(scoreParent);
            g.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            HighScore hold = highScores[i];
            g.GetComponent<HighScoreHold>().SetScore(hold.Name, hold.Score.ToString(), hold.Grade);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
