using UnityEngine;
using UnityEngine.SceneManagement;

public class fatpotatomapgo : MonoBehaviour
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
        // Map 2 uses scene 4. The respawn coordinates are set before the scene loads.
        Scoreboard.map = 2;
        doorset.x = -105.8f;
        doorset.z = -101.98f;
        SceneManager.LoadScene(4);
    }
}
