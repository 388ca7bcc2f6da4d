/*
 * Widens an orthographic camera in two steps as the tower grows, reading the height from a text
 * field, and moves and rescales the wind and impact zones to fit each view. Above 8 the size
 * becomes 10; above 14 both blocks run in the same frame and the second overrides the first,
 * giving size 15.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraZoom : MonoBehaviour
{

    public Text heightText;
    public float cameraZoom;
    public float towerHeight;

    private Camera mainCamera;

    public Canvas gameUI;
    public GameObject windZone;
    public GameObject impactZone;
    public GameObject wreckingBall;
    
    // Start is called before the first frame update
    void Start()
    {
        mainCamera = GetComponent<Camera>();
    }

    void Update()
    {
        // Only the part before the first comma is parsed, so text such as 9,5 yields 9.
        string[] tower = heightText.text.Split(char.Parse(","));
        towerHeight = float.Parse(tower[0]);
        // The ball is moved only on the frame the view widens, so it can still be dragged and swing.
        float sizeBefore = mainCamera.orthographicSize;
        if(towerHeight > 8)
        {
            mainCamera.orthographicSize = 10;
            windZone.transform.localScale = new Vector3(3,3);
            windZone.transform.position = new Vector3(-10.3f,8.51f);

            impactZone.transform.localScale = new Vector3(87,104);
            impactZone.transform.position = new Vector3(10.4f,9.03f);

            // True only on the first frame the size reaches 10, since later frames read back 10 or
            // 15.
            if(sizeBefore < 10)
            {
                wreckingBall.transform.position = new Vector3(0.152418f,2.6f);
            }
        }
        if(towerHeight > 14)
        {
            mainCamera.orthographicSize = 15;
            windZone.transform.position = new Vector3(-15.4f,10f);
            windZone.transform.localScale = new Vector3(4,4);
            impactZone.transform.position = new Vector3(15.4f,10f);
            impactZone.transform.localScale = new Vector3(144f,200f);
            if(sizeBefore < 15)
            {
                wreckingBall.transform.position = new Vector3(0.152418f,7.2f);
            }
        }
    }
}
