/*
 * Recomputes each frame the tower height and block count after blocks have fallen, starting from
 * ScoreManager's totals and subtracting what the first two collision zones have caught, and
 * rewrites the score and height texts only once either zone has seen a block fall.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeductionHandler : MonoBehaviour
{

    public Text scoreText;
    public Text heightText;
    public int scoreDeduction;
    public int scoreDeduction2;
    public int scoreStart;
    public int scoreEnd;
    public float heightDeduction;
    public float heightDeduction2;
    public float heightEnd;
    public float heightStart;
    public GameObject scoreManager;
    public ScoreManager scoreScript;
    [SerializeField] FallenShapes[] fallScript;
    [SerializeField] GameObject[] collisionZones;
    
    private void Start()
    {
        scoreScript = scoreManager.GetComponent<ScoreManager>();
        // Both serialized arrays need at least two entries, and each zone object must carry a
        // FallenShapes component.
        for(int i = 0; i < 2; i++)
        {
            fallScript[i] = collisionZones[i].GetComponent<FallenShapes>();
        }
    }

    private void Update()
    {
        heightStart = scoreScript.heightSum;
        scoreStart = scoreScript.score1;
        // The summed height of the blocks caught by each zone is subtracted.
        heightDeduction = fallScript[0].shrink2;
        scoreDeduction = fallScript[0].deduct2;
        heightDeduction2 = fallScript[1].shrink2;
        scoreDeduction2 = fallScript[1].deduct2;

        heightEnd = heightStart - heightDeduction - heightDeduction2;
        // For example, a start of 50 with zone counts 1 and 2 gives 47.
        scoreEnd = scoreStart - scoreDeduction - scoreDeduction2;

        if(fallScript[0].blockFall || fallScript[1].blockFall)
        {
            heightText.text = "Height: "+ heightEnd.ToString();
            scoreText.text = "Block Count: " + scoreEnd.ToString();
        }
    }
}
