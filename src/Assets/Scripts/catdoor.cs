using UnityEngine;

public class catdoor : MonoBehaviour
{
    public GameObject car;
    public GameObject door1;
    // Start is called before the first frame update
    void Start()
    {
    }
    /// <summary>
    /// Moves the car onto the door and stores its x and z as the respawn point for map 5.
    /// </summary>
    public void catclick()
    {
        car.transform.position = door1.transform.position;
        doorset.map = 5;
        doorset.x = car.transform.position.x;
        doorset.z = car.transform.position.z;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
