using UnityEngine;


public static class Scoreboard
{
    public static string a;
    public static string b;
    public static string c;
    public static int min;
    public static int sec;
    public static int second;
    public static int map;
}
public static class doorset
{
    public static int t;
    public static float x;
    public static float z;
}
