/*
 * Closes the application when its public quit method is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class QuitGame: MonoBehaviour
{

    public void quit()
    {
        Application.Quit();
    }
}
