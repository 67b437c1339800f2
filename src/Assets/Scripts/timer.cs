using UnityEngine;
using TMPro;

public class timer : MonoBehaviour
{
    private string endtime;
    private double min;
    private double sec;
    private double minsec;
    public static bool t;
    public TextMeshProUGUI timeText;
    public double CurrentTime = 0;
    // Start is called before the first frame update
    void Start()
    {

    }
    void FixedUpdate()
    {
        if (t)
        {
            CurrentTime += System.Math.Ceiling(Time.fixedDeltaTime);
            minsec = CurrentTime ;
            if (minsec == 50)
            {
                minsec -= 50;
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
                Scoreboard.a = "0" + min.ToString();
            }
            else
            {
                Scoreboard.a = min.ToString();
            }
            if (sec < 10)
            {
                Scoreboard.b = "0" + sec.ToString();
            }
            else Scoreboard.b = sec.ToString();

            Scoreboard.c = minsec.ToString();
            timeText.text = Scoreboard.a + ":" + Scoreboard.b + ":" + Scoreboard.c;
            PlayerPrefs.Save();

        }
        else
        {
            CurrentTime = 0;
            endtime = timeText.text;
            Scoreboard.a = "";
            Scoreboard.b = "";
            Scoreboard.c = "";
        }
    }
}
