using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using Mono.Data.Sqlite;

//Purpose: Calculates the highest score a player gets
public class HighScoreCalculate : MonoBehaviour
{
    //adding scripts to hold data
    public GameObject scoreObject;
    public GameObject ball;
    public ScoreManager scoreScript;
    public CollideBall collideScript;
    public string scorePosition;
    public int scoreFind;
    public static int previousScore;
    public int scorePlace1;
    public int scorePlace2;
    public int scorePlace3;
    public int scorePlace4;
    public int countdown;
    // Start is called before the first frame update
    void Start()
    {
        //finding scripts
        scoreScript = scoreObject.GetComponent<ScoreManager>();
        collideScript = ball.GetComponent<CollideBall>();
        // Frames to wait after the ball hits before reading the final score, letting blocks
        // settle.
        countdown = 180;
    }

    // Update is called once per frame
    void Update()
    {
        //checking for when ball has hit a block
        if(collideScript.ballHit)
        {
            countdown--;
            //after a delay, calculate the total score from all blocks
            if(countdown == 0)
            {
                scoreFind = scoreScript.finalScore;
                //storing the score
                PlayerPrefs.SetInt("store_score", scoreFind);
            }
        }
    }
}
