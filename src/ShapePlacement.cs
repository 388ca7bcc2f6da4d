using UnityEngine;
using UnityEngine.UI;

public class ShapePlacement : MonoBehaviour
{
    // For storing the score, height and blocks placed in the placement scene
    public int placeScore;
    public float heightScore;
    public float heightTest;
    private int currentShapeID;
    GameObject currentShape;
    [SerializeField] MakeNewShape shapeScript;
    [SerializeField] GameObject[] shapeArray;
    public bool placementOn;
    public Text scoreText;
    public Text heightText;

    private void Start()
    {
        currentShapeID = 0;
        // Get the script being used from the prefab
        shapeScript = shapeArray[0].GetComponent<MakeNewShape>();
    }

    private void Update()
    {
        // getting mouse position for placed shapes
        Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Vector2 center = new Vector2(Mathf.Round(mousePos.x), Mathf.Round(mousePos.y));

        //Option for using keyboard to toggle shapes on and off screen
        if (Input.GetKeyDown("e") && placementOn == false)
        {
            // Used to instantiate shape to be placed down
            currentShape = Instantiate(shapeArray[currentShapeID], center, Quaternion.identity);
            // Only one preview shape exists at a time; E is ignored while placing.
            placementOn = true;
        }
        else if(Input.GetMouseButtonDown(1) && placementOn == true)
        {
            // Destroys the shape being selected if user wants to exit out placement mode
            Destroy(currentShape);
            placementOn = false;
            // Leaving placement resets to the first shape.
            currentShapeID = 0;
        }

        // Score to increase once the player places a new object down
        if (Input.GetMouseButtonDown(0) && placementOn == true)
        {
            // Left clicking spawns the new object and then takes its height and adds to the total
            placeScore += 10;
            heightScore += currentShape.transform.localScale.y;
            // The selected shape's script adds its height to the running total.
            shapeScript = shapeArray[currentShapeID].GetComponent<MakeNewShape>();
            shapeScript.heightGet = heightTest;
            heightTest = shapeScript.IncreaseHeight();
            scoreText.text = "Score: " + placeScore.ToString();
            heightText.text = "Height: " + heightTest.ToString();
        }

        //Checking if there are shapes available and cycling when player scrolls up
        if(Input.GetAxis("Mouse ScrollWheel") > 0 && placementOn == true)
        {
            currentShapeID += 1;
            // Wraps past the last shape back to the first.
            if(currentShapeID > shapeArray.Length - 1)
            {
                currentShapeID = 0;
            }

            // Getting the next shape in line
            Destroy(currentShape);
            currentShape = Instantiate(shapeArray[currentShapeID], center, Quaternion.identity);
        }

        //Checking if there are shapes available and cycling when player scrolls down
        else if(Input.GetAxis("Mouse ScrollWheel") < 0 && placementOn == true)
        {
            currentShapeID -= 1;
            // Wraps below zero to the last shape.
            if(currentShapeID < 0)
            {
                currentShapeID = shapeArray.Length - 1;
            }

            // Getting the previous shape in line
            Destroy(currentShape);
            currentShape = Instantiate(shapeArray[currentShapeID], center, Quaternion.identity);
        }
    }

    //To be set on an external button
    public void PlaceShapes()
    {
        // Opens and closes the preview as E and right click do.
        placementOn = !placementOn;
        if(placementOn)
        {
            currentShape = Instantiate(shapeArray[currentShapeID]);
        }
        else
        {
            Destroy(currentShape);
        }
    }
}
