using UnityEngine;
using UnityEngine.UI;

//Purpose: Backup highest score and grade to next scene
public class HighScoreBackup : MonoBehaviour
{

    public float scoreGet;
    public Text scoreText;
    public Text gradeText;
    public Text playerText;
    public string gradePass;
    public string lastPlayer;

    // Start is called before the first frame update
    void Start()
    {
        // These keys are written by ScoreManager and SendScore; missing keys give 0 and empty
        // strings.
        scoreGet = PlayerPrefs.GetFloat("high_score");
        gradePass = PlayerPrefs.GetString("player_grade");
        lastPlayer = PlayerPrefs.GetString("player_name");
        scoreText.text = scoreGet.ToString();
        gradeText.text = gradePass;
        playerText.text = lastPlayer;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
