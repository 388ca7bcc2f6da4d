using UnityEngine;

public class BoundsTest : MonoBehaviour
{

    public Bounds bounder;
    public Bounds bount2;

    // Start is called before the first frame update
    void Start()
    {
        // Both boxes are centred on the origin.
        bounder = new Bounds(new Vector3(0f,0f,0f), new Vector3(1f,2f,1f));
        bount2 = new Bounds(new Vector3(0f,0f,0f), new Vector3(4f,3f,4f));
    }

    // Update is called once per frame
    void Update()
    {
        // The second box lies wholly around the first, so after the first frame bounder stops
        // changing.
        bounder.Encapsulate(bount2);
    }
}
