/*
 * Counts down from the inspector's minutes and seconds once per second and shows the time as
 * mm:ss. CheckPoint adds bonus seconds by writing Scoreboard.bonusSeconds. When the total runs
 * out, build scene 8 loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

using UnityEngine.SceneManagement;

public class timedown : MonoBehaviour
{
    public int m_seconds;
    public int m_min;
    public int m_sec;

    public TextMeshProUGUI timeText;

    void Start()
    {
        StartCoroutine(Countdown());

    }
    IEnumerator Countdown()
    {
        Scoreboard.min = m_min;
        Scoreboard.sec = m_sec;
        timeText.text = string.Format("{0}:{1}", Scoreboard.min.ToString("00"), Scoreboard.sec.ToString("00"));
        m_seconds = Scoreboard.min * 60 + Scoreboard.sec;
        // If the starting total is zero, the loop is skipped and scene 8 loads after one second.
        while (m_seconds > 0)
        {
            yield return new WaitForSeconds(1);
            m_seconds--;
            Scoreboard.sec--;
            if (Scoreboard.sec < 0 && Scoreboard.min > 0)
            {
                Scoreboard.min--;
                Scoreboard.sec = 59;

            }
            else if (Scoreboard.sec < 0 && Scoreboard.min == 0)
            {
                Scoreboard.sec = 0;
            }
            // Adds any pending bonus, then rebuilds minutes and seconds from the total. Example:
            // at 1:00, one second passes and the total is 59; a bonus of 10 makes it 69, shown as
            // 01:09.
            m_seconds = m_seconds + Scoreboard.bonusSeconds;
            Scoreboard.sec = m_seconds % 60;
            Scoreboard.min = m_seconds / 60;
            timeText.text = string.Format("{0}:{1}", Scoreboard.min.ToString("00"), Scoreboard.sec.ToString("00"));
            // Clearing the bonus makes each checkpoint bonus count only once.
            Scoreboard.bonusSeconds = 0;

        }
        yield return new WaitForSeconds(1);
        if (m_seconds == 0)
        {
            SceneManager.LoadScene(8);
        }
    }
}
