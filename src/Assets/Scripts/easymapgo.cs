using UnityEngine;
using UnityEngine.SceneManagement;

public class easymapgo : MonoBehaviour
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
        // Map 1 belongs to scene 3. Again relies on this pairing when it reloads the map.
        Scoreboard.map = 1;
        doorset.x = -1113.4f; 
        doorset.z = -72.6f;
        SceneManager.LoadScene(3);
    }
}
