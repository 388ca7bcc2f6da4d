using UnityEngine;
using UnityEngine.UI;

//Purpose: Toggles placement menu open and closed
public class PlacementMenu : MonoBehaviour
{
    public bool menuActive;
    public GameObject blockMenu;
    
    // Start is called before the first frame update
    void Start()
    {
        menuActive = false;
        blockMenu.SetActive(menuActive);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ToggleActive()
    {
        // Flips the flag, then applies it, so the menu always mirrors menuActive.
        if(!menuActive)
        { 
            menuActive = true;
        }
        else if(menuActive)
        {
            menuActive = false;
        }
        blockMenu.SetActive(menuActive);
    }
}
