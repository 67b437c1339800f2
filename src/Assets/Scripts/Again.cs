using UnityEngine;
using UnityEngine.SceneManagement;

public class Again : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Reloads the scene for the current map: maps 1 to 5 load build indices 3 to 7. Any other
    /// value loads nothing.
    /// </summary>
    public void SwitchSampleScene()
    {
        if (Scoreboard.map == 1)
        {
            SceneManager.LoadScene(3);
        }
        if (Scoreboard.map == 2)
        {
            SceneManager.LoadScene(4);
        }
        if (Scoreboard.map == 3)
        {
            SceneManager.LoadScene(5);
        }
        if (Scoreboard.map == 4)
        {
            SceneManager.LoadScene(6);
        }
        if (Scoreboard.map == 5)
        {
            SceneManager.LoadScene(7);
        }
    }
}
