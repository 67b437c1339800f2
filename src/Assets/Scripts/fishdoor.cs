using UnityEngine;

public class fishdoor : MonoBehaviour
{
    public GameObject car;
    public GameObject door1;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Moves the car onto the door and stores its x and z as the respawn point for map 3.
    /// </summary>
    public void fishClick()
    {
        car.transform.position = door1.transform.position;
        doorset.map = 3;
        doorset.x = car.transform.position.x;
        doorset.z = car.transform.position.z;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
