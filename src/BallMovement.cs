/*
 * Drags a 2D physics object with the mouse: a press makes its body kinematic and sets a flag,
 * Update follows the cursor while it is set, and release restores the kinematic state cached in
 * Start.
 */
using UnityEngine;

public class BallMovement : MonoBehaviour
{
    
    private bool drag;
    private Rigidbody2D rigBody;
    private bool wasKinematic;

    // Start is called before the first frame update
    void Start()
    {
        rigBody = GetComponent<Rigidbody2D>();
        wasKinematic = rigBody.isKinematic;
    }

    // Update is called once per frame
    void Update()
    {
        if(drag)
        {
            DragBall();
        }
    }

    private void OnMouseDown()
    {
        drag = true;
        rigBody.isKinematic = true;
    }

    private void OnMouseUp()
    {
        if(drag)
        {
            rigBody.isKinematic = wasKinematic;
            drag = false;
        }
    }

    private void DragBall()
    {
        // Reusing the object's own screen depth makes ScreenToWorldPoint land in the object's
        // plane.
        float z = Camera.main.WorldToScreenPoint(this.gameObject.transform.position).z;
        Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, z));
        transform.position = new Vector3(mousePos.x, mousePos.y, mousePos.z);
    }
}
