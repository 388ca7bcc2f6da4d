using UnityEngine;
using UnityEngine.UI;

public class MakeNewShape : MonoBehaviour
{
    [SerializeField] GameObject finalShape;
    Vector2 mousePos;
    [SerializeField] LayerMask allShapesLayer;
    Text scoreText;
    public float heightCount;
    public float heightStore;
    public float heightTotal;
    public float heightGet;
    // Start is called before the first frame update
    void Start()
    {
        // Counts only shapes made by this instance.
        heightCount = 0;
        //IgnoreLayerCollision = 1 is the layer setting for the placement menu
        Physics2D.IgnoreLayerCollision(1,2);
    }

    // Update is called once per frame
    void Update()
    {
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Snaps the preview to whole world units.
        transform.position = new Vector2(Mathf.Round(mousePos.x),Mathf.Round(mousePos.y));
        if (Input.GetMouseButtonUp(0))
        {
            //Changed the target layer for just placed shapes
            RaycastHit2D hit2D = Physics2D.Raycast(mousePos, Vector2.zero, Mathf.Infinity, allShapesLayer);
            // A shape is placed only where no existing shape sits under the cursor.
            if(hit2D.collider == null)
            {
                Instantiate(finalShape, transform.position, Quaternion.identity);
                heightCount = heightCount + finalShape.GetComponent<BoxCollider2D>().size.y;
            }
        }
    }

    public float IncreaseHeight()
    {
        // Cumulative: each call adds one more shape height and returns the total so far.
        heightGet = heightGet + finalShape.GetComponent<BoxCollider2D>().bounds.size.y;
        return heightGet;
    }
}
