using UnityEngine;
using UnityEngine.SceneManagement;

public class fishmapgo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void SwitchSampleScene()
    {
        // Map 3 pairs with scene 5. The respawn point is set before the scene loads.
        Scoreboard.map = 3;
        doorset.x = -561.6f;
        doorset.z = -205f;
        SceneManager.LoadScene(5);
    }
}
