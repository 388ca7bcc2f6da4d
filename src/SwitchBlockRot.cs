using UnityEngine;

/// <summary>
/// Holds only a rotation flag for other scripts to read.
/// </summary>
public class SwitchBlockRot : MonoBehaviour
{

    public bool blockFlip;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
