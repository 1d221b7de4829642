// Stand-in for the Unity player: does what the player and the first scene do (the GameMain object,
// the frame loop), and takes the player's touches and typing as lines of standard input.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Threading;
using UnityEngine;

public class Player
{
    private int m_WaitFrames;

    /// <summary>Points the engine at the game's folders and applies the project's time settings.</summary>
    public static void Setup(string persistentDataPath)
    {
        string game = FindGame(Directory.GetCurrentDirectory()) ?? FindGame(AppContext.BaseDirectory);
        PlayerHost.ResourcesPath = Path.Combine(game, "Resources");
        PlayerHost.StreamingAssetsPath = Path.Combine(game, "StreamingAssets");
        PlayerHost.PersistentDataPath = persistentDataPath;
        Directory.CreateDirectory(persistentDataPath);
        foreach (string line in File.ReadAllLines(Path.Combine(game, "ProjectSettings", "TimeManager.asset")))
        {
            string[] pair = line.Trim().Split(':');
            if (pair[0] == "Fixed Timestep")
            {
                Time.fixedDeltaTime = float.Parse(pair[1], CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>The game's folder, in DIR or above it.</summary>
    private static string FindGame(string dir)
    {
        for (; dir != null; dir = Path.GetDirectoryName(dir))
        {
            if (Directory.Exists(Path.Combine(dir, "001_AnimationOrTween")))
            {
                return Path.Combine(dir, "001_AnimationOrTween");
            }
        }
        return null;
    }

    /// <summary>The first scene: the object that carries GameMain.</summary>
    public static GameMain Boot()
    {
        return new GameObject("GameMain").AddComponent<GameMain>();
    }

    public static int Main(string[] args)
    {
        Setup(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "UnityPlayer"));
        Boot();
        BlockingCollection<string> input = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                input.Add(line);
            }
            input.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();
        Player player = new Player();
        while (!PlayerHost.QuitRequested)
        {
            string command;
            if (player.m_WaitFrames > 0)
            {
                player.m_WaitFrames--;
            }
            else if (input.TryTake(out command))
            {
                try
                {
                    player.Run(command);
                }
                catch (Exception ex)
                {
                    // Logged as the engine logs its own callbacks', and the player goes on.
                    PlayerHost.LogException(ex);
                }
            }
            else if (input.IsCompleted)
            {
                break;
            }
            PlayerHost.RunFrame();
            Thread.Sleep(1000 / 60);
        }
        PlayerHost.Shutdown();
        return 0;
    }

    /// <summary>One line of input: tap PATH (the rest of the line), type PATH TEXT, press PATH
    /// down [X Y], press PATH up, drag PATH DX DY (press and drag read from the end of the line,
    /// so their PATH may hold spaces), back, look, wait N, quit.</summary>
    public void Run(string command)
    {
        string[] parts = command.Trim().Split(new char[] { ' ' }, 3);
        string[] words = command.Trim().Split(' ');
        int n = words.Length;
        switch (parts[0])
        {
            case "tap":
                Tap(command.Trim().Substring(4).Trim());
                break;
            case "type":
                Type(parts[1], parts.Length > 2 ? parts[2] : "");
                break;
            case "press":
                bool at = n > 4 && words[n - 3] == "down";
                int down = at ? n - 3 : n - 1;
                Press(string.Join(" ", words, 1, down - 1), words[down] == "down", at ? new Vector2(Number(words[n - 2]), Number(words[n - 1])) : NGUITools.screenSize * 0.5f);
                break;
            case "drag":
                Drag(string.Join(" ", words, 1, n - 3), new Vector2(Number(words[n - 2]), Number(words[n - 1])));
                break;
            case "back":
                Back();
                break;
            case "look":
                Console.Write(Look());
                break;
            case "wait":
                m_WaitFrames = int.Parse(parts[1]);
                break;
            case "quit":
                Application.Quit();
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + parts[0]);
                break;
        }
    }

    /// <summary>The active object at PATH, whose first part names a view (or any live object).</summary>
    public static GameObject Find(string path)
    {
        string[] parts = path.Split(new char[] { '/' }, 2);
        foreach (GameObject root in Views())
        {
            if (root.name == parts[0])
            {
                return parts.Length == 1 ? root : FindActive(root.transform, parts[1]);
            }
        }
        return null;
    }

    private static GameObject FindActive(Transform parent, string path)
    {
        Transform child = parent.Find(path);
        return child != null && child.gameObject.activeInHierarchy ? child.gameObject : null;
    }

    /// <summary>The enabled views: the active objects under the UI camera.</summary>
    public static System.Collections.Generic.List<GameObject> Views()
    {
        System.Collections.Generic.List<GameObject> views = new System.Collections.Generic.List<GameObject>();
        Transform ui = UICamera.mainCamera.transform;
        for (int i = 0; i < ui.childCount; i++)
        {
            if (ui.GetChild(i).gameObject.activeInHierarchy)
            {
                views.Add(ui.GetChild(i).gameObject);
            }
        }
        return views;
    }

    /// <summary>The active object at PATH if a touch reaches it, as NGUI's does: not when the game
    /// has turned its collider off (a blank prefab's object has none, and counts as having one).</summary>
    private static GameObject Touched(string path, string verb)
    {
        GameObject go = Find(path);
        Collider[] colliders = go != null ? go.GetComponents<Collider>() : new Collider[0];
        if (go == null || colliders.Length > 0 && !Array.Exists(colliders, c => c.enabled))
        {
            Console.WriteLine("nothing to " + verb + " at " + path);
            return null;
        }
        return go;
    }

    /// <summary>A touch on the object: what NGUI sends to it.</summary>
    public static bool Tap(string path)
    {
        GameObject go = Touched(path, "tap");
        if (go == null)
        {
            return false;
        }
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        return true;
    }

    private static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>A finger put down on the object (at screen point AT) or lifted from it: NGUI's
    /// OnPress, with UICamera.currentTouch where the finger is.</summary>
    public static bool Press(string path, bool down, Vector2 at)
    {
        GameObject go = Touched(path, "press");
        if (go == null)
        {
            return false;
        }
        if (down)
        {
            UICamera.currentTouch.pos = at;
        }
        go.SendMessage("OnPress", down, SendMessageOptions.DontRequireReceiver);
        return true;
    }

    /// <summary>The pressed finger moved by DELTA screen pixels: NGUI's OnDrag.</summary>
    public static bool Drag(string path, Vector2 delta)
    {
        GameObject go = Touched(path, "drag");
        if (go == null)
        {
            return false;
        }
        UICamera.currentTouch.pos += delta;
        go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
        return true;
    }

    /// <summary>The device's back key (Escape), released in the next frame.</summary>
    public static void Back()
    {
        Input.KeyReleased = KeyCode.Escape;
    }

    /// <summary>Typing into the input at PATH and submitting it.</summary>
    public static bool Type(string path, string text)
    {
        GameObject go = Find(path);
        UIInput field = go != null ? go.GetComponent<UIInput>() : null;
        if (field == null)
        {
            Console.WriteLine("no input at " + path);
            return false;
        }
        field.value = text;
        field.Submit();
        return true;
    }

    private static string PathOf(Transform child, Transform view)
    {
        string path = child.name;
        for (Transform t = child.parent; t != view; t = t.parent)
        {
            path = t.name + "/" + path;
        }
        return view.name + "/" + path;
    }

    /// <summary>The screen, in plain text: each enabled view, the text of its active labels and
    /// the buttons it offers.</summary>
    public static string Look()
    {
        StringWriter screen = new StringWriter();
        foreach (GameObject view in Views())
        {
            screen.WriteLine("[" + view.name + "]");
            foreach (UILabel label in view.GetComponentsInChildren<UILabel>())
            {
                if (label.gameObject.activeInHierarchy && !string.IsNullOrEmpty(label.text))
                {
                    screen.WriteLine("  " + label.text);
                }
            }
            foreach (UIButton button in view.GetComponentsInChildren<UIButton>())
            {
                if (button.gameObject.activeInHierarchy)
                {
                    screen.WriteLine("  (button) " + PathOf(button.transform, view.transform));
                }
            }
        }
        return screen.ToString();
    }
}
