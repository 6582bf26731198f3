/*
 * Drives the save/load screen from the console. Arguments pick the tab and set two StatusManager
 * flags, and then the screen is built, initialized and printed. Each input line becomes a pointer
 * event, a right-button press or an empty frame. After every accepted command one frame runs and
 * the help text, sound and fade state are printed. The run ends with 0 when the SaveLoadController
 * is gone or input runs out, and with 1 on a bad first argument.
 */
using System;
using System.Linq;
using CaltaDex.System;
using CaltaDex.UI;
using UnityEngine;
using UnityEngine.UI;

// The tab name is parsed ignoring case, so "save" and "LOAD" both work; Enum.TryParse also accepts
// a number here.
if (args.Length == 0 || !Enum.TryParse(args[0], true, out SceneManager.TabType type))
{
    Console.WriteLine("usage: save|load [title] [game]");
    return 1;
}
StatusManager.isSceneFromTitle = args.Contains("title");
StatusManager.isGameDisplay = args.Contains("game");
SaveLoadController screen = SaveLoadScene.Build(type);
screen.Initialize();
Show(screen.transform, string.Empty);
string line;
while ((line = Console.ReadLine()) != null)
{
    // A limit of two parts keeps any spaces inside the path, and an empty line gives "", which
    // falls to the help text.
    string[] words = line.Trim().Split(' ', 2);
    switch (words[0])
    {
        case "enter":
        case "exit":
        case "click":
            if (words.Length < 2 || !SaveLoadScene.Pointer(words[0], words[1]))
            {
                Console.WriteLine("not shown: " + (words.Length < 2 ? string.Empty : words[1]));
            }
            break;
        case "right":
            Input.PressMouseButton(1);
            break;
        case "show":
            Show(screen.transform, string.Empty);
            break;
        case "frame":
            break;
        default:
            Console.WriteLine("commands: enter PATH, exit PATH, click PATH, right, frame, show");
            // continue skips the frame, so an unknown command leaves the scene as it was.
            continue;
    }
    SaveLoadScene.Frame(screen);
    // A screen destroyed during the frame, as SceneManager does when a fade ends, is no longer
    // found, and that ends the run.
    if (UnityEngine.Object.FindObjectOfType<SaveLoadController>() == null)
    {
        Console.WriteLine("screen closed; " + Flags());
        return 0;
    }
    AudioSource sound = SaveLoadScene.SystemSound;
    Console.WriteLine("help: " + SaveLoadScene.HelpText + " | sound: " + (sound.clip?.name ?? "none") + (sound.isPlaying ? " playing" : " paused") + (SceneManager.Instance.IsFading ? " | fading" : string.Empty));
}
return 0;

// Gives every public field of StatusManager as name=value, for example "isGameDisplay=True".
static string Flags() => string.Join(" ", typeof(StatusManager).GetFields().Select(field => field.Name + "=" + field.GetValue(null)));

// Prints active children depth first as slash paths relative to the node passed in, which for the
// screen are the paths Pointer takes; an inactive child hides its whole subtree.
static void Show(Transform node, string path)
{
    for (int i = 0; i < node.childCount; i++)
    {
        Transform child = node.GetChild(i);
        if (!child.gameObject.activeSelf)
        {
            continue;
        }
        string childPath = path + child.name;
        Image image = child.GetComponent<Image>();
        Toggle toggle = child.GetComponent<Toggle>();
        Text text = child.GetComponent<Text>();
        Console.WriteLine(childPath
            + (image?.sprite != null ? " image=" + image.sprite.name : string.Empty)
            + (toggle != null ? (toggle.isOn ? " on" : " off") + (toggle.interactable ? string.Empty : " (can't click)") : string.Empty)
            + (text != null ? " text=" + text.text : string.Empty));
        Show(child, childPath + "/");
    }
    if (path.Length == 0)
    {
        Console.WriteLine("message window " + (SaveLoadScene.MessageWindowShown ? "shown" : "hidden") + "; " + Flags());
    }
}
