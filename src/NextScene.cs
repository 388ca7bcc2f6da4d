using UnityEngine;
using UnityEngine.SceneManagement;

public class NextScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    //load level based on name string
    public void LoadNewScene(string sceneName)
    {
        // The name must match a scene included in the build.
        SceneManager.LoadScene(sceneName);
    }
}
