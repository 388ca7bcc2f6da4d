/*
 * Sets the wind zone's AreaEffector2D force from a dropdown and shows or hides the selector panel,
 * which starts hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindChanger : MonoBehaviour
{
    public Dropdown dropdown;
    public GameObject windZone;
    public WindSpeedMeasure windScript;

    public GameObject selector;
    public bool active;

    void Start()
    {
        windScript = windZone.GetComponent<WindSpeedMeasure>();
        active = false;
        selector.SetActive(active);
    }

    void Update()
    {
    }

    public void ChangeWindSpeed(){
        // Options 0, 1 and 2 give forces of 1, 5 and 10. Any other index leaves the force
        // unchanged.
        if(dropdown.value == 0){
             windZone.GetComponent<AreaEffector2D>().forceMagnitude = 1f;
        }
        else if(dropdown.value == 1){
             windZone.GetComponent<AreaEffector2D>().forceMagnitude = 5f;
        }
        else if(dropdown.value == 2){
             windZone.GetComponent<AreaEffector2D>().forceMagnitude = 10f;
        }
    }

    /// <summary>
    /// Flips the visibility on each call.
    /// </summary>
    public void ToggleActive(){
        if(!active){
            active = true;
        }
        else if(active){
            active = false;
        }

        selector.SetActive(active);
    }
}
