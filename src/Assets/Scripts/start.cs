using UnityEngine;
using UnityEngine.SceneManagement;

public class start : MonoBehaviour
{
    public GameObject car;
    private bool running = timer.running;
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Only the assigned car starts the timer. Entering again while it runs changes nothing.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == car)
            timer.running = true;

    }

    // Update is called once per frame
    void Update()
    {
    }
}
