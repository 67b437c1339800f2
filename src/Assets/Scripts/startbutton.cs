using UnityEngine;

public class startbutton : MonoBehaviour
{

    public GameObject car;
    public GameObject door1;
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Moves the car onto the door without touching any respawn or map state.
    /// </summary>
    public void Click1()
    {
        car.transform.position = door1.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
