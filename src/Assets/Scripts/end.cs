/*
 * When the assigned car enters this trigger, it stops the lap timer and loads build scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class end : MonoBehaviour
{
    public GameObject car;
    private bool running = timer.running;
    void Start()
    {
 
    }

    private void OnTriggerEnter(Collider other)
    {
        // Other colliders entering the trigger are ignored.
        if (other.gameObject == car)
        {
            timer.running = false;
            SceneManager.LoadScene(2);
        }
          

    }
    void Update()
    {

    }
}
