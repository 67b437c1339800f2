/*
 * When the scene starts, shows the last time that timer wrote, as minutes:seconds:ticks.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class score : MonoBehaviour
{
    public TextMeshProUGUI TimeText;

    void Start()
    {
        TimeText.text = Scoreboard.minText + ":" + Scoreboard.secText + ":" + Scoreboard.tickText;
    }
    void Update()
    {
    }
}
