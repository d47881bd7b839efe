// Stand-in for the Unity player (the host program): it builds the scene from a scene file and
// the command line, then runs the player loop frame by frame until Application.Quit is called
// or the given number of frames has run.
//
//   mono UnityPlayer.exe [--scene FILE] [--frames N] [Component] [Field=Value] ...
//
// A scene file holds the same words as the command line, one a line ('#' starts a comment).
// A component's name creates a GameObject of that name holding it; Field=Value sets an
// inspector field of the component named last. The command line comes after the scene file.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Player
{
    const float FrameTime = 1f / 30f;

    public static int Main(string[] args)
    {
        int frames = -1;
        var words = new List<string>();
        for (int i = 0; i < args.Length; ++i)
        {
            if (args[i] == "--frames")
                frames = int.Parse(args[++i]);
            else if (args[i] == "--scene")
                words.InsertRange(0, File.ReadAllLines(args[++i]).Select(l => l.Split('#')[0].Trim()).Where(l => l.Length > 0));
            else
                words.Add(args[i]);
        }

        Component last = null;
        foreach (string word in words)
        {
            int eq = word.IndexOf('=');
            if (eq < 0)
                last = CreateObject(word);
            else if (last == null)
                throw new ArgumentException("no component for " + word);
            else
                SetField(last, word.Substring(0, eq), word.Substring(eq + 1));
        }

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

    // A GameObject holding the named component, of the game's assembly or the engine's.
    public static Component CreateObject(string componentName)
    {
        Type type = Type.GetType(componentName + ", Assembly-CSharp") ?? Type.GetType("UnityEngine." + componentName + ", UnityEngine");
        if (type == null)
            throw new ArgumentException("no component named " + componentName);
        return new GameObject(componentName).AddComponent(type);
    }

    // An inspector field, set from its text as the editor stores it.
    public static void SetField(Component component, string name, string value)
    {
        var field = component.GetType().GetField(name);
        if (field == null)
            throw new ArgumentException(component.GetType().Name + " has no field " + name);
        Type type = field.FieldType;
        field.SetValue(component, type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type));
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

    // One turn of the player loop: Start, Update, Invoke, coroutines, LateUpdate, then the
    // objects destroyed during the frame.
    public static void Frame(float deltaTime)
    {
        Time.frameCount++;
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;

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

        var destroyed = Object.s_DestroyAtFrameEnd.ToArray();
        Object.s_DestroyAtFrameEnd.Clear();
        foreach (var obj in destroyed)
            Object.DestroyImmediate(obj);
    }
}
