/*
 * These tests run scripted games through Program and check the printed lines. In each result,
 * index 0 is the start screen, each command then adds one line, and the list ends with "quit" and
 * an empty string. Car turns a screen's car field back into three numbers so positions can be
 * compared.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// One class: the scripts share static state, so these run one after another.
public class GameTests
{
    /// <summary>
    /// The tests expect this click on the title to load the menu, scene 1.
    /// </summary>
    const string Menu = "click GameController.SwitchSampleScene";

    // The screen after the start and after each command.
    static string[] Play(params string[] commands)
    {
        StringWriter output = new StringWriter();
        new Program(output).Play(new StringReader(string.Join("\n", commands)));
        // WriteLine ends each line with Environment.NewLine, so splitting on it leaves a trailing
        // "".
        return output.ToString().Split(Environment.NewLine);
    }

    static float[] Car(string screen)
    {
        // "car -1113.40 0.01 -72.60" becomes [-1113.4, 0.01, -72.6]. Single throws on a screen
        // without a car.
        return screen.Split(" | ").Single(f => f.StartsWith("car ")).Split(' ').Skip(1).Select(float.Parse).ToArray();
    }

    [Fact]
    public void TitleLeadsToMenuWhichQuits()
    {
        Assert.Equal(new[] { "scene 0", "scene 1", "quit", "" }, Play(Menu, "click QuitGame.quit"));
    }

    [Fact]
    public void EachMapButtonLoadsItsMapWithTheCarAtItsSpawnPoint()
    {
        // Index 2 is the screen after the map click: 0 is the title and 1 the menu.
        Assert.StartsWith("scene 3 | car -1113.40 0.01 -72.60 |", Play(Menu, "click easymapgo.SwitchSampleScene")[2]);
        Assert.StartsWith("scene 4 | car -105.80 0.01 -101.98 |", Play(Menu, "click fatpotatomapgo.SwitchSampleScene")[2]);
        Assert.StartsWith("scene 5 | car -561.60 0.01 -205.00 |", Play(Menu, "click fishmapgo.SwitchSampleScene")[2]);
        Assert.StartsWith("scene 6 | car 109.60 0.01 -104.10 |", Play(Menu, "click angelmapgo.SwitchSampleScene")[2]);
        Assert.StartsWith("scene 7 | car -386.90 0.01 -319.30 |", Play(Menu, "click catmapgo.SwitchSampleScene")[2]);
    }

    [Fact]
    public void ThrottleDrivesForwardSteeringTurnsAndSpeedStaysCapped()
    {
        // Screens run 2 map, 3 throttle, 4 one second, 5 steer, 6 half a second, 7 straighten, 8
        // five seconds, 9 one second.
        string[] screens = Play(Menu, "click easymapgo.SwitchSampleScene", "axis Vertical 1", "wait 1",
            "axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 5", "wait 1");
        // With no steering yet, the car keeps x and y and gains z.
        Assert.Equal(new[] { -1113.4f, 0.01f }, Car(screens[4]).Take(2));
        Assert.True(Car(screens[4])[2] > -72.6f);
        Assert.Contains("engine on", screens[4]);
        Assert.True(Car(screens[6])[0] > -1113.4f);
        float[] before = Car(screens[8]), after = Car(screens[9]);
        float moved = MathF.Sqrt(MathF.Pow(after[0] - before[0], 2) + MathF.Pow(after[2] - before[2], 2));
        // The distance covered in the last second must lie between 15 and 16.01, however long the
        // throttle has been held.
        Assert.InRange(moved, 15f, 16.01f);
    }

    [Fact]
    public void FallingOffPutsTheCarBackStoppedAtTheSpawnPoint()
    {
        string[] screens = Play(Menu, "click fishmapgo.SwitchSampleScene", "axis Vertical 1", "wait 1", "fall", "axis Vertical 0", "wait 1");
        Assert.Contains("fall sound off", screens[4]);
        // Right after the fall, the car is back at the spawn with the engine off and the fall
        // sound playing.
        Assert.StartsWith("scene 5 | car -561.60 0.01 -205.00 | engine off | fall sound on", screens[5]);
        Assert.StartsWith("scene 5 | car -561.60 0.01 -205.00 | engine off", screens[7]);
    }

    [Fact]
    public void DoorButtonsMoveTheCarAndOnlyTheMapsDoorBecomesTheRespawnPoint()
    {
        string[] maps = { "easymapgo", "fatpotatomapgo", "fishmapgo", "angelmapgo", "catmapgo" };
        string[] doors = { "easydoor.easyClick", "fatpotatodoor.fatpotatoClick", "fishdoor.fishClick", "angeldoor.angelclick", "catdoor.catclick" };
        for (int i = 0; i < 5; i++)
        {
            // Screens run 2 map, 3 map door, 4 fall, 5 circle door, 6 fall, 7 start button, 8
            // fall.
            string[] screens = Play(Menu, "click " + maps[i] + ".SwitchSampleScene", "click " + doors[i], "fall",
                "click circledoor.circleClick", "fall", "click startbutton.Click1", "fall");
            float[] door = Car(screens[3]);
            Assert.NotEqual(Car(screens[2]), door);
            Assert.Equal(new[] { door[0], 0.01f, door[2] }, Car(screens[4]));
            Assert.NotEqual(door, Car(screens[5]));
            // Falls after the circle door and after the start button both return the car to the
            // map door's point.
            Assert.Equal(Car(screens[4]), Car(screens[6]));
            Assert.NotEqual(door, Car(screens[7]));
            Assert.Equal(Car(screens[4]), Car(screens[8]));
        }
    }

    [Fact]
    public void StopwatchRunsFromStartLineToFinishLineAndRollsSecondsIntoMinutes()
    {
        // Screens run 2 map, 3 start, 4 two seconds, 5 finish, which is the results screen.
        Assert.Equal("scene 2 | text 00:02:0", Play(Menu, "click easymapgo.SwitchSampleScene", "enter start", "wait 2", "enter end")[5]);
        // Sixty seconds on the stopwatch roll into one minute.
        Assert.Contains("text 01:00:0", Play(Menu, "click easymapgo.SwitchSampleScene", "enter start", "wait 60")[4]);
    }

    [Fact]
    public void AgainReplaysTheMapJustRacedAndGoBackReturnsToTheMenu()
    {
        string[] screens = Play(Menu, "click fishmapgo.SwitchSampleScene", "enter start", "wait 1", "enter end",
            "click Again.SwitchSampleScene", "enter end", "click GoBack1.SwitchSampleScene");
        Assert.StartsWith("scene 2", screens[5]);
        Assert.StartsWith("scene 5 | car -561.60 0.01 -205.00", screens[6]);
        Assert.Equal("scene 1", screens[8]);
    }

    [Fact]
    public void CountdownTicksGainsTenSecondsAtACheckpointAndEndsInTimeUp()
    {
        // The countdown goes 60, then 59 after 1 s, then 45 after 14 s. The checkpoint gives 45 +
        // 10 - 1 = 54 a second later, then 0, then scene 8.
        string[] screens = Play(Menu, "click angelmapgo.SwitchSampleScene", "wait 1", "wait 14", "enter CheckPoint", "wait 1", "wait 54", "wait 1");
        Assert.EndsWith("text 01:00", screens[2]);
        Assert.EndsWith("text 00:59", screens[3]);
        Assert.EndsWith("text 00:45", screens[4]);
        Assert.EndsWith("text 00:54", screens[6]);
        Assert.EndsWith("text 00:00", screens[7]);
        Assert.Equal("scene 8", screens[8]);
        // After 55 s the checkpoint gives 65, and one second later the screen reads 01:04.
        Assert.EndsWith("text 01:04", Play(Menu, "click angelmapgo.SwitchSampleScene", "wait 5", "enter CheckPoint", "wait 1")[5]);
    }

    [Fact]
    public void CodeDemonstrationShowsItsLerpValue()
    {
        // No menu click, so the title scene stays and only its label shows.
        string[] screens = Play("wait 1", "wait 1.5");
        Assert.Equal("scene 0 | label 1.0", screens[1]);
        Assert.Equal("scene 0 | label 0.5", screens[2]);
    }

    [Fact]
    public void AButtonNotOnTheScreenChangesNothing()
    {
        string[] screens = Play(Menu, "click easymapgo.SwitchSampleScene", "click catdoor.catclick");
        Assert.Equal("no button catdoor.catclick on this scene", screens[3]);
        // The screen after the refused click matches the one before, so nothing changed.
        Assert.Equal(screens[2], screens[4]);
    }
}
