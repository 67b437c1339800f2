/*
 * Draws the up and right axes and a normalized blend of the two whose weight swings between 0 and
 * 1 every five seconds, and shows the weight on screen.
 */
using UnityEngine;

public class CodeDemonstration : MonoBehaviour
{
    private float Value;

    void Update()
    {
        Vector3 a = Vector3.up;
        Vector3 b = Vector3.right;

        Value = Mathf.Sin(Time.time * 6.28f * 0.2f) * 0.5f + 0.5f;

        Vector3 v = Vector3.Lerp(a, b, Value);

        v.Normalize();

        Debug.DrawRay(Vector3.zero, a, Color.black);
        Debug.DrawRay(Vector3.zero, b, Color.white);
        Debug.DrawRay(Vector3.zero, v, Color.green);
    }

    void OnGUI()
    {
        GUI.Label(new Rect(Screen.width / 2, Screen.height / 2, 100, 100), Value.ToString("F1"));
    }
}
