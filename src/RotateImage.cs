using UnityEngine;

public class RotateImage : MonoBehaviour
{
    public GameObject testRotate;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
