/*
 * Turns the stored score into a letter grade, tracks the typed name every frame, and on Send
 * stores both in PlayerPrefs before loading the leaderboard scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class WebSendScore : MonoBehaviour
{
    public string playerName;
    public string grade;
    public InputField nameInput;
    public int scoreHeld;

    void Start()
    {
        scoreHeld = PlayerPrefs.GetInt("store_score");
    }

    void Update()
    {
        playerName = nameInput.text;

        // Bands are half-open, so 72 gives C, 118 gives A and 199 or more gives A+.
        if(scoreHeld < 45){
            grade = "F";
        }
        else if(scoreHeld >= 45 && scoreHeld < 60){
            grade = "E";
        }
        else if(scoreHeld >= 60 && scoreHeld < 72){
            grade = "D";
        }
        else if(scoreHeld >= 72 && scoreHeld < 86){
            grade = "C";
        }
        else if(scoreHeld >= 86 && scoreHeld < 118){
            grade = "B";
        }
        else if(scoreHeld >= 118 && scoreHeld < 199){
            grade = "A";
        }
        else if(scoreHeld >= 199){
            grade = "A+";
        }
    }

   public void Send()
    {
        // These keys are the ones WebShowScore reads after the scene loads.
        PlayerPrefs.SetString("player_name",playerName);
        PlayerPrefs.SetString("player_grade",grade);
        SceneManager.LoadScene("LeaderboardScene");
    }
}
