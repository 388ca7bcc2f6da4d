using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Randomises wind at start and mirrors force and direction into UI text every frame.
/// </summary>
public class WindSpeedMeasure : MonoBehaviour
{

    public float[] speeds = new float[3];
    public float windSpeed;
    public int directionSwitch;
    public float test;

    public Text windText;   //for UI text
    public Text directionText;  //refers to text UI
    private AreaEffector2D areaEffector;    //making effector
    private SpriteRenderer renderSprite;  //for flipping direction since windzone is a sprite

    // Start is called before the first frame update
    void Start()
    {
        areaEffector = this.GetComponent<AreaEffector2D>();   
        renderSprite = this.GetComponent<SpriteRenderer>();
        speeds[0] = 0f;
        // Random.Range with floats includes both ends, so the start force is 0 to 10.
        areaEffector.forceMagnitude = Random.Range(0f, 10f);
        // Integer range excludes 4, so values 1 or 2 give east and 3 gives west, about two to one.
        directionSwitch = Random.Range(1,4);
        // The random start direction is applied once; the direction dropdown may change it later.
        if(directionSwitch <= 2){
            areaEffector.forceAngle = 0f;      //changed wind direct to force angle
            renderSprite.flipX = false;
        }
        else if(directionSwitch > 2){
            areaEffector.forceAngle = 180f;      //changed wind direct to force angle
            renderSprite.flipX = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        windSpeed = areaEffector.forceMagnitude; //getting wind speed from area effector2d
        
        windText.text = "Wind: " + windSpeed.ToString();    //milk out values to UI text
        
        // Exact float comparison works because only 0 and 180 are ever assigned here.
        if(areaEffector.forceAngle == 0f){
            directionText.text = "East";
        }
        else if(areaEffector.forceAngle == 180f){
            directionText.text = "West";
        }
        
       
}
}
