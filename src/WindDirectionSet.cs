/*
 * Sets the wind zone's force angle from a dropdown, flipping the zone sprite to match, and toggles
 * the selector, which starts hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindDirectionSet : MonoBehaviour
{

    public GameObject windZone;
    public Dropdown dropdown;
    public bool active;
    public GameObject directionSelector;

    void Start()
    {
        active = false;
        directionSelector.SetActive(active);
    }

    void Update()
    {
    }

    public void ChangeDirection(){
        // Angle 0 is labelled East and 180 West by WindSpeedMeasure, and flipX keeps the sprite
        // facing the same way as the force.
        if(dropdown.value == 0){
             windZone.GetComponent<AreaEffector2D>().forceAngle = 0f;
             windZone.GetComponent<SpriteRenderer>().flipX = false;
        }
        else if(dropdown.value == 1){
             windZone.GetComponent<AreaEffector2D>().forceAngle = 180f;
             windZone.GetComponent<SpriteRenderer>().flipX = true;
        }
    }

    public void ToggleActive(){
        if(!active){
            active = true;
        }
        else if(active){
            active = false;
        }
        directionSelector.SetActive(active);
    }
}
