/*
 * Static values shared between scenes: timer text, countdown minutes and seconds, pending bonus
 * seconds, the chosen map, and the respawn x/z.
 */
using UnityEngine;


public static class Scoreboard
{
    public static string minText;
    public static string secText;
    public static string tickText;
    public static int min;
    public static int sec;
    public static int bonusSeconds;
    public static int map;
}
public static class doorset
{
    public static int map;
    public static float x;
    public static float z;
}
