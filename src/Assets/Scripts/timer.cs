/*
 * Runs a lap timer on fixed steps while the static running flag is true; start sets the flag and
 * end clears it. It writes zero-padded minutes and seconds plus a tick count into Scoreboard for
 * the results screen.
 */
using UnityEngine;
using TMPro;

public class timer : MonoBehaviour
{
    private string endtime;
    private double min;
    private double sec;
    private double ticks;
    public static bool running;
    public TextMeshProUGUI timeText;
    public double CurrentTime = 0;
    // Start is called before the first frame update
    void Start()
    {

    }
    void FixedUpdate()
    {
        if (running)
        {
            // With a fixed step under one second, Ceiling yields 1, so each step adds one tick. At
            // a 0.02 s step, 50 ticks make one second.
            CurrentTime += System.Math.Ceiling(Time.fixedDeltaTime);
            ticks = CurrentTime ;
            // The tick count resets to 0 at exactly 50, so the value shown stays between 0 and 49.
            if (ticks == 50)
            {
                ticks -= 50;
                sec++;
                CurrentTime -= 50;
            }
            if (sec == 60)
            {
                sec -= 60;
                min++;
            }
            if (min<10)
            {
                Scoreboard.minText = "0" + min.ToString();
            }
            else
            {
                Scoreboard.minText = min.ToString();
            }
            if (sec < 10)
            {
                Scoreboard.secText = "0" + sec.ToString();
            }
            else Scoreboard.secText = sec.ToString();

            Scoreboard.tickText = ticks.ToString();
            timeText.text = Scoreboard.minText + ":" + Scoreboard.secText + ":" + Scoreboard.tickText;
            PlayerPrefs.Save();

        }
        else
        {
            // While the timer is stopped, the tick count and the shared text are cleared each
            // step.
            CurrentTime = 0;
            endtime = timeText.text;
            Scoreboard.minText = "";
            Scoreboard.secText = "";
            Scoreboard.tickText = "";
        }
    }
}
