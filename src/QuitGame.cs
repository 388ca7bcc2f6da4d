using UnityEngine;

//Quit the game if the app is active
public class QuitGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ExitGame()
    {
        // Has no effect in the editor.
        Application.Quit();
    }
}
