/*
 * Shows the ball's speed while its body is simulated and records the force of its latest
 * collision; the first hit starts a 300-frame countdown, after which the name input object is
 * activated.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollideBall : MonoBehaviour
{

    public int impactForce;
    public int impactSum;
    public int switchCount;
    public bool ballHit;
    public GameObject nameInput;
    private Rigidbody2D ballRigid;

    public Text speedText;
    public Text impactText;
    // Start is called before the first frame update
    void Start()
    {
        impactSum = impactForce;
        ballRigid = GetComponent<Rigidbody2D>();
        ballHit = false;
        switchCount = 300;
    }

    // Update is called once per frame
    void Update()
    {
        if(ballRigid.simulated)
        {
            speedText.text = "Speed: " + ballRigid.velocity.magnitude.ToString();
        }
        
        if(ballHit)
        {
            // Counts down once per frame after any hit; the equality test fires only on the frame
            // it reaches zero, and the count keeps falling past it.
            switchCount--;
            if(switchCount == 0)
            {
                nameInput.SetActive(true);
            }
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        ballHit = true;
        impactForce = Mathf.RoundToInt(collision.relativeVelocity.magnitude);
        impactText.text = "Force: " + collision.relativeVelocity.magnitude.ToString();
        impactSum = impactForce;
    }
}
