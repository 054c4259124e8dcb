// The start: plays the engine's part on the stand-ins of stubs/. It builds the scenes of Scenes.cs,
// starts in mainmenu and turns typed lines into button clicks, waits, touches and key presses.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const float FrameLength = 0.05f;
    const string Commands = "Commands: click METHOD, wait SECONDS, touch OBJECT OTHER, key KEY, show";

    public static void Main()
    {
        Engine.build = Scenes.Build;
        Engine.Load("mainmenu");
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var command = words.Length > 0 ? words[0] : "";
            if (command == "click" && words.Length == 2)
            {
                Click(words[1]);
            }
            else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
            {
                Wait(seconds);
            }
            else if (command == "touch" && words.Length == 3)
            {
                Touch(words[1], words[2]);
            }
            else if (command == "key" && words.Length == 2 && Enum.TryParse<KeyCode>(words[1], out var key))
            {
                Engine.Press(key);
                Engine.Frame(FrameLength);
            }
            else if (command == "show")
            {
                Console.WriteLine("Scene " + Engine.scene + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
                Show(null, "  ");
            }
            else
            {
                Console.WriteLine(Commands);
            }
        }
    }

    /// <summary>
    /// Runs frames until that much time has passed, or the game quits.
    /// </summary>
    public static void Wait(float seconds)
    {
        for (float passed = 0; passed < seconds - 1e-4f && !Application.quit; passed += FrameLength)
        {
            Engine.Frame(FrameLength);
        }
    }

    /// <summary>
    /// A button press: the first active script of the scene with that public method gets it.
    /// </summary>
    static void Click(string method)
    {
        var script = Engine.Scripts().FirstOrDefault(s => s.GetType().GetMethod(method, Type.EmptyTypes) != null);
        if (script == null)
        {
            Console.WriteLine("No active script here has " + method);
            return;
        }
        Engine.Send(script, method);
        Engine.Frame(FrameLength);
    }

    static void Touch(string name, string otherName)
    {
        var one = GameObject.Find(name);
        var other = GameObject.Find(otherName);
        if (one == null || other == null)
        {
            Console.WriteLine("No active object here is named " + (one == null ? name : otherName));
            return;
        }
        Engine.Touch(one, other);
        Engine.Frame(FrameLength);
    }

    /// <summary>
    /// Each active object under parent, with its position, heading and scale where set, and text.
    /// </summary>
    static void Show(Transform parent, string indent)
    {
        foreach (var shown in Engine.objects.Where(o => o.activeSelf && o.transform.parent == parent))
        {
            var place = shown.transform;
            var line = indent + shown.name;
            if (!place.position.Equals(new Vector3()))
            {
                line += " at " + place.position;
            }
            if (place.rotation.eulerAngles.y != 0)
            {
                line += " heading " + place.rotation.eulerAngles.y.ToString(CultureInfo.InvariantCulture);
            }
            if (!place.localScale.Equals(new Vector3(1, 1, 1)))
            {
                line += " scale " + place.localScale;
            }
            var text = shown.GetComponent<Text>();
            if (text != null)
            {
                line += " \"" + text.text + "\"";
            }
            Console.WriteLine(line);
            Show(place, indent + "  ");
        }
    }
}
