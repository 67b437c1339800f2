using UnityEngine;
using UnityEngine.SceneManagement;

public class angelmapgo : MonoBehaviour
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
        // Sets the map and its fixed respawn point before scene 6 loads. Again reuses this
        // pairing.
        Scoreboard.map = 4;
        doorset.x = 109.6f;
        doorset.z = -104.1f;
        SceneManager.LoadScene(6);
    }
}
