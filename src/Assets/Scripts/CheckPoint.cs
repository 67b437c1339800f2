using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    public GameObject car;

    // Start is called before the first frame update
    void Start()
    {
 
    }

    /// <summary>
    /// A ten-second bonus that the countdown adds on its next tick.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == car)
            Scoreboard.bonusSeconds = 10;

    }
    void Update()
    {

    }
}
