/*
 * Reads events one line at a time and turns each into input, messages to scene objects and frames,
 * then prints the on-screen texts whose strings changed. Handle skips blank and # lines, echoes
 * the line, runs it, turns any exception into a "!" line and then reports. Most events end in one
 * Frame, while "frames" runs its own count and "name" runs none. Frame builds a requested scene
 * after the step, and Load empties shown so every text of the new scene prints at the next Report.
 * The pressed field carries the object under the pointer from a "down" to the next "up".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the engine's part: builds the scene asked for, turns each event line into input, messages
// and frames, and prints the texts on screen that changed.
public class Host
{
    /// <summary>
    /// Maps each Text to the string last printed for it; it is emptied when a scene is loaded.
    /// </summary>
    readonly Dictionary<Text, string> shown = new Dictionary<Text, string>();
    GameObject pressed;

    // A new run: the scene, prefs, input and requests start empty.
    public Host(bool web = false)
    {
        // Engine, input and prefs state is static and outlives a Host, so each new Host resets it.
        Scenes.web = web;
        Engine.Clear();
        PlayerPrefs.DeleteAll();
        Application.quitRequested = false;
        SceneManager.sceneToLoad = null;
        Input.mousePosition = new Vector3(0, 0);
    }

    // Builds the scene in place of the current one and runs its first frame.
    public void Load(string sceneName)
    {
        // Cleared first so the request that led here is not seen again by the Frame below; a
        // request made during that first frame loads in turn.
        SceneManager.sceneToLoad = null;
        Engine.Clear();
        shown.Clear();
        Console.WriteLine("== scene " + sceneName);
        Scenes.Build(sceneName);
        Frame();
    }

    // The newest object in the scene with that name.
    public GameObject Find(string name) => Engine.scene.LastOrDefault(g => g.name == name) ?? throw new ArgumentException("no object named " + name);

    // One frame; the scene asked for during it is built in place of this one.
    public void Frame()
    {
        Engine.Step();
        if (SceneManager.sceneToLoad != null)
            Load(SceneManager.sceneToLoad);
    }

    public void Handle(string line)
    {
        // Empty entries are dropped, so "mouse  1 2" still reads as three words.
        var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return;
        Console.WriteLine("> " + line);
        try
        {
            Run(words);
        }
        catch (Exception e)
        {
            // A bad number, a missing word, an unknown name or an unknown event prints "cannot
            // read"; anything else, such as a script's exception, prints "error".
            Console.WriteLine("! " + (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException ? "cannot read: " : "error: ") + e.Message);
        }
        // Runs even after an error, so texts changed before the throw still print.
        Report();
    }

    // Prints the texts on screen that changed since the last report.
    public void Report()
    {
        foreach (var text in Engine.scene.SelectMany(g => g.GetComponents<Text>()))
        {
            // A text not seen before prints even when it is empty.
            if (!shown.TryGetValue(text, out var before) || before != text.text)
                Console.WriteLine("  " + text.gameObject.name + ": " + text.text);
            shown[text] = text.text;
        }
    }

    void Run(string[] words)
    {
        // Invariant culture, so "2.4" reads as 2.4 whatever the machine's locale.
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        switch (words[0])
        {
            case "frames":
                // A count of zero or less runs no frame, and the return skips the frame after the
                // switch.
                for (int i = int.Parse(words[1]); i > 0; i--)
                    Frame();
                return;
            case "mouse":
                Input.mousePosition = new Vector3(Number(1), Number(2));
                break;
            case "key":
                Input.keysDown.Add(words[1]);
                break;
            case "down":
                Input.buttonsDown.Add(int.Parse(words[1]));
                // The collider under the pointer is told of the press, and of its release later.
                pressed = Physics2D.Raycast(Input.mousePosition, Vector2.zero).collider?.gameObject;
                pressed?.SendMessage("OnMouseDown");
                break;
            case "up":
                Input.buttonsUp.Add(int.Parse(words[1]));
                // An "up" with no collider pressed sends nothing.
                pressed?.SendMessage("OnMouseUp");
                pressed = null;
                break;
            case "scroll":
                Input.scroll = Number(1);
                break;
            case "drag":
                var target = Find(words[1]);
                var pointer = new PointerEventData { position = Input.mousePosition, pressEventCamera = Camera.main };
                target.SendMessage("OnBeginDrag", pointer);
                // For "drag X 3 4", OnBeginDrag sees the old pointer, then the pointer and mouse
                // move to (3, 4) for OnDrag and OnEndDrag.
                Input.mousePosition = pointer.position = new Vector2(Number(2), Number(3));
                target.SendMessage("OnDrag", pointer);
                target.SendMessage("OnEndDrag", pointer);
                Input.buttonsUp.Add(0);
                break;
            case "collide":
                var first = Find(words[1]);
                var second = Find(words[2]);
                // Both objects get the same relative velocity, (speed, 0).
                var speed = new Vector2(Number(3), 0);
                first.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = second, relativeVelocity = speed });
                second.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = first, relativeVelocity = speed });
                break;
            case "enter":
                Find(words[1]).SendMessage("OnTriggerEnter2D", Find(words[2]).GetComponent<Collider2D>());
                break;
            case "click":
                Find(words[1]).SendMessage(words[2], words.Length > 3 ? words[3] : null);
                break;
            case "set":
                var field = Find(words[1]);
                // The rest of the line is rejoined with single spaces. A Dropdown reads it as an
                // index and calls its registered handler; any other object must have an
                // InputField.
                var value = string.Join(" ", words.Skip(2));
                if (field.GetComponent<Dropdown>() is Dropdown dropdown)
                {
                    dropdown.value = int.Parse(value);
                    Scenes.onValueChanged[dropdown]();
                }
                else
                    field.GetComponent<InputField>().text = value;
                break;
            case "name":
                // Renames the newest object without running a frame, so a later event can Find it
                // by the new name.
                Engine.scene.Last().name = words[1];
                return;
            default:
                throw new FormatException(words[0] + " is no event");
        }
        // Other events end with one frame, so the input set above is seen by Update and then
        // spent.
        Frame();
    }
}
