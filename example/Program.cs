// The game's start: it does the engine's part with no scene files. It builds each scene's objects in code,
// sets their fields as the inspector would, delivers the engine's messages and the player's typed commands,
// and prints one line of what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Program
{
    // Where each map's car stands, as its map button sets doorset.
    static readonly Vector3[] spawns =
    {
        new Vector3(-1113.4f, 0.01f, -72.6f),
        new Vector3(-105.8f, 0.01f, -101.98f),
        new Vector3(-561.6f, 0.01f, -205f),
        new Vector3(109.6f, 0.01f, -104.1f),
        new Vector3(-386.9f, 0.01f, -319.3f),
    };
    /// <summary>
    /// Indexed by map number 0 to 4, the same as spawns, so map i gets its own door button. The
    /// order must match both spawns and build indices 3 to 7.
    /// </summary>
    static readonly Type[] doors = { typeof(easydoor), typeof(fatpotatodoor), typeof(fishdoor), typeof(angeldoor), typeof(catdoor) };

    /// <summary>
    /// Receives every screen line, each error message and the final "quit". The tests pass a
    /// StringWriter here.
    /// </summary>
    private TextWriter output;
    /// <summary>
    /// Holds the current scene's objects in creation order, and Load empties it. Show reads
    /// objects[0] for the fall sound, so in a map the test object must stay first.
    /// </summary>
    private List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Stays null outside scenes 3 to 7. In that case enter and fall refuse to run, and Show leaves
    /// out the car fields.
    /// </summary>
    private GameObject car;
    private int scene;
    /// <summary>
    /// Counts frames since construction and is never reset by Load, so Time.time keeps rising
    /// across scene changes.
    /// </summary>
    private int frame;

    public Program(TextWriter output)
    {
        this.output = output;
    }

    public static void Main()
    {
        new Program(Console.Out).Play(Console.In);
    }

    public void Play(TextReader input)
    {
        // Makes float.Parse accept "0.5" and makes F2 print a dot on any machine, which the tests'
        // text comparisons rely on.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Time, Input.axes and Application.quitting are static and outlive one game, so each Play
        // resets them before loading.
        Time.time = 0;
        Input.axes.Clear();
        Application.quitting = false;
        Load(0);
        Show();
        string line;
        while ((line = input.ReadLine()) != null)
        {
            Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            // Checked before Show, so after a quit no screen is printed, only "quit".
            if (Application.quitting)
            {
                break;
            }
            Show();
        }
        output.WriteLine("quit");
    }

    void Command(string[] words)
    {
        // A blank line gives null here and falls to the usage message.
        switch (words.FirstOrDefault())
        {
            case "click":
                // "click GameController.SwitchSampleScene" splits into the script name and the
                // method name. GetMethod with Type.EmptyTypes matches only a public parameterless
                // method, and a missing script gives the same message as a missing method.
                string[] button = words[1].Split('.');
                MonoBehaviour script = Find(button[0]);
                MethodInfo method = script?.GetType().GetMethod(button.Last(), Type.EmptyTypes);
                if (method == null)
                {
                    output.WriteLine("no button " + words[1] + " on this scene");
                    return;
                }
                // The method runs at once. A LoadScene call inside it only sets
                // SceneManager.loading, which LoadNext applies at the end of Command.
                method.Invoke(script, null);
                break;
            case "axis":
                // The value stays set until another axis command changes it, and unset names read
                // as 0.
                Input.axes[words[1]] = float.Parse(words[2]);
                break;
            case "wait":
                // "wait 1" gives 1 / 0.02 = 50 frames. Rounding rather than truncating keeps a
                // quotient like 49.999 from losing a frame.
                for (int i = Convert.ToInt32(float.Parse(words[1]) / Time.fixedDeltaTime); i > 0; i--)
                {
                    Frame();
                }
                break;
            case "enter":
                MonoBehaviour trigger = Find(words[1]);
                if (car == null || trigger == null)
                {
                    output.WriteLine("no " + words[1] + " on this scene");
                    return;
                }
                // Delivers OnTriggerEnter to every script on the found script's object, with the
                // car's Collider as the argument.
                trigger.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
                break;
            case "fall":
                if (car == null)
                {
                    output.WriteLine("no car on this scene");
                    return;
                }
                // Sets y straight on the car's position field, then runs one frame so the scripts
                // can react to the drop.
                car.transform.position.y = -4;
                Frame();
                break;
            default:
                output.WriteLine("commands: click SCRIPT.METHOD, axis NAME VALUE, wait SECONDS, enter SCRIPT, fall");
                return;
        }
        // Applies any scene change that the command's scripts asked for before the next screen is
        // printed.
        LoadNext();
    }

    MonoBehaviour Find(string name)
    {
        // Matches the exact short type name, taking the first hit in object order. AudioSource and
        // TextMeshProUGUI are never matched because they are not MonoBehaviours.
        return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == name);
    }

    // One frame of 0.02 s, with game time counted in whole frames.
    void Frame()
    {
        frame++;
        // Computed from the count, so 50 frames give 1.0 without the error that adding 0.02 fifty
        // times would pile up.
        Time.time = frame * Time.fixedDeltaTime;
        // Cleared so that a screen shows only a label set during this frame's OnGUI.
        GUI.label = null;
        Send("FixedUpdate");
        Send("Update");
        foreach (MonoBehaviour script in objects.SelectMany(o => o.components).OfType<MonoBehaviour>())
        {
            script.StepCoroutines();
        }
        Send("OnGUI");
        // A load requested mid-frame takes effect here. The rest of a wait then runs in the new
        // scene.
        LoadNext();
    }

    void Send(string message)
    {
        // Load runs only from LoadNext, so this list never changes while a message is going out.
        foreach (GameObject o in objects)
        {
            o.SendMessage(message);
        }
    }

    void LoadNext()
    {
        if (SceneManager.loading is int next)
        {
            // Cleared before Load, so a request made by the new scene's Start waits for the next
            // LoadNext instead of being lost.
            SceneManager.loading = null;
            Load(next);
        }
    }

    /// <summary>
    /// The indices are 0 title, 1 menu, 2 results, 3 to 7 the five maps, and any higher index the
    /// time-up screen.
    /// </summary>
    void Load(int index)
    {
        scene = index;
        objects.Clear();
        car = null;
        GUI.label = null;
        if (index == 0)
        {
            Add(typeof(GameController));
            Add(typeof(CodeDemonstration));
        }
        else if (index == 1)
        {
            Add(typeof(easymapgo));
            Add(typeof(fatpotatomapgo));
            Add(typeof(fishmapgo));
            Add(typeof(angelmapgo));
            Add(typeof(catmapgo));
            Add(typeof(QuitGame));
        }
        else if (index == 2)
        {
            TextMeshProUGUI text = (TextMeshProUGUI)Add(typeof(TextMeshProUGUI));
            ((score)Add(typeof(score))).TimeText = text;
            Add(typeof(Again));
            Add(typeof(GoBack1));
        }
        else if (index <= 7)
        {
            BuildMap(index - 3);
        }
        else
        {
            Add(typeof(Again));
            Add(typeof(GoBack1));
        }
        // Start is sent only after every object is built and its fields are wired, car included.
        foreach (GameObject o in objects.ToList())
        {
            o.SendMessage("Start");
        }
    }

    void BuildMap(int map)
    {
        // Added first so it is objects[0]. Its AudioSource is what Show reports as "fall sound".
        Add(typeof(test), typeof(AudioSource));
        // Add returns CarController, whose object becomes car. Its AudioSource is reported as
        // "engine".
        car = Add(typeof(CarController), typeof(AudioSource), typeof(Collider)).gameObject;
        car.transform.position = spawns[map];
        Add(typeof(start));
        Add(typeof(end));
        Add(typeof(CheckPoint));
        timer stopwatch = (timer)Add(typeof(timer), typeof(TextMeshProUGUI));
        stopwatch.timeText = stopwatch.GetComponent<TextMeshProUGUI>();
        timedown countdown = (timedown)Add(typeof(timedown), typeof(TextMeshProUGUI));
        countdown.timeText = countdown.GetComponent<TextMeshProUGUI>();
        // The countdown starts at one minute, shown as 01:00.
        countdown.m_min = 1;
        countdown.m_sec = 0;
        // Each button's door sits at a different offset from the spawn, so moves by different
        // buttons can be told apart.
        AddButton(doors[map], spawns[map] + new Vector3(40, 0, 0));
        AddButton(typeof(circledoor), spawns[map] + new Vector3(0, 0, 80));
        AddButton(typeof(startbutton), spawns[map] + new Vector3(-40, 0, 0));
        foreach (Component component in objects.SelectMany(o => o.components))
        {
            // Fills a public field named car on any component that declares one, door buttons
            // included. Components without that field are skipped.
            component.GetType().GetField("car")?.SetValue(component, car);
        }
    }

    // A door button, with its own door object at that point.
    void AddButton(Type type, Vector3 door)
    {
        // The door object is not added to objects, so it gets no messages and never appears on
        // screen.
        GameObject door1 = new GameObject();
        door1.transform.position = door;
        Component button = Add(type);
        // Every button type passed here needs a public door1 field.
        type.GetField("door1").SetValue(button, door1);
    }

    // A new object with these components; returns the first.
    Component Add(params Type[] types)
    {
        GameObject o = new GameObject();
        objects.Add(o);
        foreach (Type type in types)
        {
            o.AddComponent(type);
        }
        // The first type in the list is the component returned.
        return o.components[0];
    }

    void Show()
    {
        // An example line is "scene 3 | car -1113.40 0.01 -72.60 | engine off | fall sound off |
        // text ...". F2 keeps exactly two decimals.
        List<string> fields = new List<string> { "scene " + scene };
        if (car != null)
        {
            Vector3 p = car.transform.position;
            fields.Add(string.Format("car {0:F2} {1:F2} {2:F2}", p.x, p.y, p.z));
            fields.Add("engine " + (car.GetComponent<AudioSource>().isPlaying ? "on" : "off"));
            fields.Add("fall sound " + (objects[0].GetComponent<AudioSource>().isPlaying ? "on" : "off"));
        }
        // Lists every text on the scene in object order, for example the stopwatch before the
        // countdown on a map.
        fields.AddRange(objects.SelectMany(o => o.components).OfType<TextMeshProUGUI>().Select(t => "text " + t.text));
        if (GUI.label != null)
        {
            fields.Add("label " + GUI.label);
        }
        output.WriteLine(string.Join(" | ", fields));
    }
}
