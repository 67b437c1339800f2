using UnityEngine;

public class test : MonoBehaviour
{
    public GameObject car;
    AudioSource mock;
    // Start is called before the first frame update
    void Start()
    {
        mock = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (car.transform.position.y < -3)
        {
            mock.Play();
        }
    }
}
