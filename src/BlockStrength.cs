/*
 * Measures each frame how far this block sits above whatever lies directly below it, writes the
 * hit point's y to the text object tagged HeightMeasure, and records a rounded impact speed when
 * it is struck by an object tagged Joint.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlockStrength : MonoBehaviour
{

    public int strengthMeasure;
    public float height;
    public float heightError;
    public bool firstPlace;
    
    public GameObject heightText;

    private Rigidbody2D rb2D;
    private BoxCollider2D box;

    // Start is called before the first frame update
    void Start()
    {
        rb2D = GetComponent<Rigidbody2D>();
        box = GetComponent<BoxCollider2D>();
        heightText = GameObject.FindWithTag("HeightMeasure");
        firstPlace = false;
    }

    // Update is called once per frame
    void Update()
    {
        // With no collider below, the branch is skipped and height, heightError and the text keep
        // last frame's values.
        RaycastHit2D grounder = Physics2D.Raycast(transform.position, Vector2.down);
        if(grounder.collider != null)
        {
            heightError = grounder.point.y;
            height = Mathf.Abs(grounder.point.y - transform.position.y);
            heightText.GetComponent<Text>().text = heightError.ToString();
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Joint")
        {
            strengthMeasure = Mathf.RoundToInt(collision.relativeVelocity.magnitude);
            Debug.Log(strengthMeasure.ToString());
        }
    }
}
