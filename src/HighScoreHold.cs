using UnityEngine;
using UnityEngine.UI;


//Holds score, name, and grade from database inputs
public class HighScoreHold : MonoBehaviour
{
    public Text scoreText;
    public Text positionText;
    public Text gradeText;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetScore(string playerName, string score, string grade)
    {
        scoreText.text = score;
        positionText.text = playerName;
        gradeText.text = grade;
    }
}
