// Stand-in for the Unity player (the host program): it builds the scene from a scene file and
// the command line, then runs the player loop frame by frame until Application.Quit is called
// or the given number of frames has run.
//
//   mono UnityPlayer.exe [--scene FILE] [--input FILE] [--frames N] [--platform P] [--network N]
//                        [Component] [Field=Value] ...
//
// The device played: --platform names its RuntimePlatform (Android; by default LinuxPlayer) and
// --network its connection: carrier (mobile data), lan (Wi-Fi or cable, the default) or none.
// A scene file gives them as lines "--platform Android" and "--network carrier".
//
// A scene file holds the same words as the command line, one a line ('#' starts a comment).
// A component's name creates a GameObject of that name holding it; Field=Value sets an
// inspector field of the component named last, once every object is made: a member path and its
// value as stubs/UnityEngine/Serialized.cs describes ("objects=&UISprite, &UILabel",
// "m_hangPoints[0].offset=0 2 0"), "&Name" naming the scene's object of that name. The command
// line comes after the scene file.
//
// An input file feeds Input: one event a line ('#' starts a comment), given to the first frame
// whose Time.time reaches its seconds (counted from when the file is read):
//   <seconds> key down|up <KeyCode>                               0.5 key down Escape
//   <seconds> mouse down|up <button> [<x> <y>]                    0.5 mouse down 0 100 200
//   <seconds> mouse move <x> <y>                                  0.5 mouse move 120 210
//   <seconds> touch began|moved|ended|canceled <finger> <x> <y>   0.5 touch began 0 100 200
//   <seconds> app pause|resume                                    9.5 app pause
//   <seconds> mic <wav file>                                      2.0 mic hello.wav
// A touch is Began in the frame it begins, Moved in a frame it moves, else Stationary, and
// Ended (or Canceled) in the frame it ends. Positions are in pixels from the screen's bottom left;
// a mouse button pressed or released at a position moves the mouse there first. The application
// pausing (sent to the background) or resuming sends the scripts OnApplicationPause. From a mic
// event on, a recording the game starts takes the samples of the 16-bit PCM wav file (its first
// channel) as the microphone's sound.
//
// Without --scene the player loads Main.scene beside it, the game's first scene.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Player
{
    const float FrameTime = 1f / 30f;

    static readonly List<KeyValuePair<float, Action>> s_InputEvents = new List<KeyValuePair<float, Action>>();

    public static int Main(string[] args)
    {
        int frames = -1;
        string scene = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Main.scene");
        var words = new List<string>();
        for (int i = 0; i < args.Length; ++i)
        {
            if (args[i] == "--frames")
                frames = int.Parse(args[++i]);
            else if (args[i] == "--input")
                using (var reader = File.OpenText(args[++i]))
                    ReadInput(reader);
            else if (args[i] == "--scene")
                scene = args[++i];
            else if (args[i] == "--platform" || args[i] == "--network")
                words.Add(args[i] + " " + args[++i]);
            else
                words.Add(args[i]);
        }
        if (File.Exists(scene) || args.Contains("--scene"))
            words.InsertRange(0, File.ReadAllLines(scene).Select(l => l.Split('#')[0].Trim()).Where(l => l.Length > 0));

        // as a scene loads: each object's fields are set, once every object is there, before its scripts awake
        Component last = null;
        var created = new List<Component>();
        var fields = new List<KeyValuePair<Component, string>>();
        foreach (string word in words)
        {
            if (word.StartsWith("--", StringComparison.Ordinal))
                SetDevice(word.Split(' ')[0], word.Substring(word.IndexOf(' ') + 1).Trim());
            else if (word.IndexOf('=') < 0)
                created.Add(last = CreateObject(word));
            else if (last == null)
                throw new ArgumentException("no component for " + word);
            else
                fields.Add(new KeyValuePair<Component, string>(last, word));
        }
        foreach (var field in fields)
        {
            int eq = field.Value.IndexOf('=');
            SetField(field.Key, field.Value.Substring(0, eq), field.Value.Substring(eq + 1));
        }
        foreach (var component in created)
            component.gameObject.SetActive(true);

        var clock = Stopwatch.StartNew();
        for (int frame = 0; frame != frames && !Application.s_Quit; ++frame)
        {
            Frame(FrameTime);
            int wait = (int)((frame + 1) * FrameTime * 1000 - clock.ElapsedMilliseconds);
            if (wait > 0)
                Thread.Sleep(wait);
        }
        foreach (var script in Scripts())
            script.Message("OnApplicationQuit");
        return 0;
    }

    // A GameObject holding the named component, of the game's assembly or the engine's; the
    // object starts inactive, so its scripts awake once it is activated, after their fields are set.
    public static Component CreateObject(string componentName)
    {
        Type type = Type.GetType(componentName + ", Assembly-CSharp") ?? Type.GetType("UnityEngine." + componentName + ", UnityEngine");
        if (type == null)
            throw new ArgumentException("no component named " + componentName);
        var go = new GameObject(componentName);
        go.SetActive(false);
        return go.AddComponent(type);
    }

    // The device's platform ("--platform") or network ("--network").
    public static void SetDevice(string option, string value)
    {
        if (option == "--platform")
            Application.s_Platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), value);
        else if (option == "--network")
            Application.s_Reachability = value == "carrier" ? NetworkReachability.ReachableViaCarrierDataNetwork
                : value == "none" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
        else
            throw new ArgumentException("no option " + option);
    }

    // An inspector field, set from its text as the editor stores it (the member path and value as
    // the engine's Serialized.cs reads them; "&Name" is the scene's object of that name).
    public static void SetField(Component component, string name, string value)
    {
        Serialized.Set(component, name, value, (reference, type) =>
            reference[0] == '&' ? Serialized.Pick(GameObject.s_Scene.Find(go => go.name == reference.Substring(1)), type) : null);
    }

    // The first channel of a 16-bit PCM wav file, and its sample rate.
    static float[] ReadWav(string file, out int frequency)
    {
        using (var reader = new BinaryReader(File.OpenRead(file)))
        {
            if (new string(reader.ReadChars(4)) != "RIFF" || reader.ReadInt32() < 0 || new string(reader.ReadChars(4)) != "WAVE")
                throw new InvalidDataException(file + " is not a wav file");
            int channels = 1;
            frequency = 0;
            while (true)
            {
                string chunk = new string(reader.ReadChars(4));
                int size = reader.ReadInt32();
                if (chunk == "fmt ")
                {
                    if (reader.ReadInt16() != 1)
                        throw new InvalidDataException(file + " is not PCM");
                    channels = reader.ReadInt16();
                    frequency = reader.ReadInt32();
                    reader.ReadBytes(6);
                    if (reader.ReadInt16() != 16)
                        throw new InvalidDataException(file + " is not 16-bit");
                    reader.ReadBytes(size - 16);
                }
                else if (chunk == "data")
                {
                    var samples = new float[size / 2 / channels];
                    for (int i = 0; i < samples.Length; ++i)
                    {
                        samples[i] = reader.ReadInt16() / 32768f;
                        reader.ReadBytes(2 * (channels - 1));
                    }
                    return samples;
                }
                else
                    reader.ReadBytes(size + (size & 1));
            }
        }
    }

    // Input events, one a line as described at the top; each is given to Input in its frame.
    public static void ReadInput(TextReader reader)
    {
        string line;
        while ((line = reader.ReadLine()) != null)
        {
            string[] w = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                continue;
            float time = Time.time + float.Parse(w[0], CultureInfo.InvariantCulture);
            bool down = w[2] == "down";
            Action feed;
            if (w[1] == "key")
            {
                var key = (KeyCode)Enum.Parse(typeof(KeyCode), w[3]);
                feed = () => Input.SetKey(key, down);
            }
            else if (w[1] == "mouse" && w[2] == "move")
            {
                var position = new Vector2(float.Parse(w[3], CultureInfo.InvariantCulture), float.Parse(w[4], CultureInfo.InvariantCulture));
                feed = () => Input.SetMousePosition(position);
            }
            else if (w[1] == "mouse")
            {
                int button = int.Parse(w[3]);
                if (w.Length > 5)
                {
                    var position = new Vector2(float.Parse(w[4], CultureInfo.InvariantCulture), float.Parse(w[5], CultureInfo.InvariantCulture));
                    feed = () =>
                    {
                        Input.SetMousePosition(position);
                        Input.SetMouseButton(button, down);
                    };
                }
                else
                    feed = () => Input.SetMouseButton(button, down);
            }
            else if (w[1] == "mic")
            {
                int frequency;
                float[] samples = ReadWav(w[2], out frequency);
                feed = () =>
                {
                    Microphone.input = samples;
                    Microphone.inputFrequency = frequency;
                };
            }
            else if (w[1] == "app")
            {
                bool pause = w[2] == "pause";
                feed = () =>
                {
                    foreach (var script in Scripts())
                        script.Message("OnApplicationPause", pause);
                };
            }
            else if (w[1] == "touch")
            {
                var phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[2], true);
                int finger = int.Parse(w[3]);
                var position = new Vector2(float.Parse(w[4], CultureInfo.InvariantCulture), float.Parse(w[5], CultureInfo.InvariantCulture));
                feed = () => Input.SetTouch(finger, phase, position);
            }
            else
                throw new FormatException("not an input event: " + line);
            s_InputEvents.Add(new KeyValuePair<float, Action>(time, feed));
        }
    }

    static List<MonoBehaviour> Scripts()
    {
        var scripts = new List<MonoBehaviour>();
        foreach (var go in GameObject.s_Scene.ToArray())
            if (go.activeInHierarchy)
                scripts.AddRange(go.m_Components.OfType<MonoBehaviour>());
        return scripts;
    }

    static bool Live(MonoBehaviour script)
    {
        return script != null && script.gameObject.activeInHierarchy;
    }

    // One turn of the player loop: the frame's input, Start, Update, Invoke, coroutines,
    // LateUpdate, the GUI pass (OnGUI), then the objects destroyed during the frame.
    public static void Frame(float deltaTime)
    {
        Time.frameCount++;
        Time.unscaledDeltaTime = deltaTime;
        Time.deltaTime = deltaTime * Time.timeScale;
        Time.time += Time.deltaTime;

        Input.NextFrame();
        var due = s_InputEvents.Where(e => e.Key <= Time.time).ToList();
        s_InputEvents.RemoveAll(e => e.Key <= Time.time);
        foreach (var e in due)
            e.Value();

        var scripts = Scripts();
        foreach (var script in scripts)
        {
            if (Live(script) && script.enabled && !script.m_Started)
            {
                script.m_Started = true;
                script.Message("Start");
            }
        }
        foreach (var script in scripts)
            if (Live(script) && script.enabled && script.m_Started)
                script.Message("Update");
        foreach (var script in scripts)
        {
            if (Live(script))
            {
                script.RunInvokes();
                script.StepCoroutines();
            }
        }
        foreach (var script in scripts)
            if (Live(script) && script.enabled && script.m_Started)
                script.Message("LateUpdate");
        GUI.s_Labels.Clear();
        foreach (var script in scripts)
            if (Live(script) && script.enabled && script.m_Started)
                script.Message("OnGUI");

        Object.DestroyDue();
        var destroyed = Object.s_DestroyAtFrameEnd.ToArray();
        Object.s_DestroyAtFrameEnd.Clear();
        foreach (var obj in destroyed)
            Object.DestroyImmediate(obj);
    }
}
