using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public Text scoreText;
    public Text measureHeight;
    public GameObject wreckingBall;
    public CollideBall collisionScript;
    public int score1;
    public int scoreDeduct1;
    public int scoreDeduct2;
    public float heightCheck;
    public int heightNew;
    public static int maxScore;
    public int scoreSum;
    public float heightSum;
    public static float lastScore;
    public int finalScore;
    public int blockCount;

    public GameObject holdImage;
    public ShapePlacementV2 scriptPlacer;
    [SerializeField] FallenShapes[] fallScript;
    [SerializeField] GameObject[] collisionZones;
    
    // Start is called before the first frame update
    void Start()
    {
        // holdImage must be assigned in the inspector.
        scriptPlacer = holdImage.GetComponent<ShapePlacementV2>();
        // Three zones are read here, so both arrays need at least three entries, though only two
        // are subtracted.
        for(int i = 0; i < 3; i++)
        {
            fallScript[i] = collisionZones[i].GetComponent<FallenShapes>();
        }
        collisionScript = wreckingBall.GetComponent<CollideBall>();
    }

    private void Update()
    {
        score1 = scriptPlacer.placeScore;
        heightSum = scriptPlacer.heightScore;
        scoreDeduct1 = fallScript[0].deduct2;
        scoreDeduct2 = fallScript[1].deduct2;

        //give height reading from UI text
        string[] towerHeight = measureHeight.text.Split(char.Parse(","));
        // Parses text written by BlockStrength; a non-numeric value throws every frame.
        heightCheck = float.Parse(towerHeight[0]);

        //subtract deducted scores from main score
        scoreSum = score1 - scoreDeduct1 - scoreDeduct2;

        //score = height * block count
        lastScore = heightCheck * scoreSum;

        finalScore = Mathf.RoundToInt(lastScore);

        scoreText.text = "Block Count: " + scoreSum.ToString();

        //save score as player pref
        PlayerPrefs.SetFloat("high_score", lastScore);
    }
}
