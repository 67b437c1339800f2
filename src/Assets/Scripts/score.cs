using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class score : MonoBehaviour
{
    public TextMeshProUGUI TimeText;

    void Start()
    {
        TimeText.text = Scoreboard.a + ":" + Scoreboard.b + ":" + Scoreboard.c;
    }
    void Update()
    {
    }
}
