using UnityEngine;
using UnityEngine.SceneManagement;
public class GoBack1 : MonoBehaviour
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
    /// Button handler. Returns to build index 1 and leaves Scoreboard and doorset as they are.
    /// </summary>
    public void SwitchSampleScene()
    {
        SceneManager.LoadScene(1);
    }
   
}
