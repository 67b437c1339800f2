using UnityEngine;

public class test : MonoBehaviour
{
    public GameObject car;
    AudioSource fallSound;
    // Start is called before the first frame update
    void Start()
    {
        fallSound = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Restarts the fall sound on every frame the car stays below y = -3.
        if (car.transform.position.y < -3)
        {
            fallSound.Play();
        }
    }
}
