using UnityEngine;

//Purpose: Draws a line between two objects
public class ChainLines : MonoBehaviour
{
    //storing game objects
    public GameObject object1;
    public GameObject object2;
    private LineRenderer line;
    
    // Start is called before the first frame update
    void Start()
    {
        // The renderer is added at runtime, so this object must not already carry a LineRenderer.
        line = gameObject.AddComponent<LineRenderer>();
        line.startWidth = 0.05f;
        line.endWidth = 0.05f;
        // Exactly two points: one per tracked object.
        line.positionCount = 2;
    }

    // Update is called once per frame
    void Update()
    {
        //if either object is deleted make things stop drawing lines when that happens
        if(object1 != null && object2 != null)
        {
            // If either object is gone the line keeps its last drawn positions.
            line.SetPosition(0,object1.transform.position);
            line.SetPosition(1,object2.transform.position);
        }
    }
}
