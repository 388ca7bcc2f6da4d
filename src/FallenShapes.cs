/*
 * Acts as a trigger zone counting blocks that fall into it: each collider tagged Block adds one to
 * deduct2, adds its height to shrink2 and sets blockFall, while Update mirrors ScoreManager's
 * running totals.
 */
using UnityEngine;
using UnityEngine.UI;

public class FallenShapes : MonoBehaviour
{

    public GameObject placeManager;
    public ScoreManager scoreScript;

    public bool blockFall;
    public int deduction;
    public int deduct2;
    public int deductScore;
    public int subtraction;
    public int subtractScore;

    public float shrink;
    public float shrink2;
    public float collapse;

    void Start()
    {
        blockFall = false;
        scoreScript = placeManager.GetComponent<ScoreManager>();
        subtraction = 5;
    }

    void Update()
    {
        deduction = scoreScript.scoreSum;
        shrink = scoreScript.heightSum;
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Block")
        {
            subtraction--;
            // Summed height of the blocks fallen into this zone.
            shrink2 += collision.bounds.size.y;
            deduct2++;
            deductScore = deduction -1;
            blockFall = true;
            // Height left after taking this block from ScoreManager's height sum as read in the
            // last Update.
            collapse = shrink - collision.bounds.size.y;
        }
    }
}
