using UnityEngine;
using UnityEngine.SceneManagement;

public class catmapgo : MonoBehaviour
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
        // Map 5 pairs with scene 7. The respawn point is set before the scene loads.
        Scoreboard.map = 5;
        doorset.x = -386.9f;
        doorset.z = -319.3f;
        SceneManager.LoadScene(7);
    }
}
