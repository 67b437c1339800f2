using UnityEngine;
using UnityEngine.SceneManagement;

public class end : MonoBehaviour
{
    public GameObject car;
    private bool t = timer.t;
    void Start()
    {
 
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == car)
        {
            timer.t = false;
            SceneManager.LoadScene(2);
        }
          

    }
    void Update()
    {

    }
}
