// The engine's part, in place of Unity: builds a scene's objects (scene files are not written), attaches
// its script, calls Awake and Start, then FixedUpdate and Update every step, follows LoadScene, and routes
// typed commands (wait, click, set, show) to the scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the current scene's name and script; every command and step reads them, and Load replaces
/// both.
/// </summary>
public class Host
{
    public string scene;
    /// <summary>
    /// Null while the scene has no script attached, which makes Call do nothing and click throw.
    /// </summary>
    public MonoBehaviour script;

    /// <summary>
    /// Runs until standard input ends. A failing command prints its message and the loop goes on;
    /// the inner exception is preferred because reflection's Invoke wraps whatever a handler
    /// throws.
    /// </summary>
    public static void Main(string[] args)
    {
        var host = new Host();
        host.Load(args.Length > 0 ? args[0] : "_scene_1");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                host.Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }

    public void Run(string line)
    {
        // Splits into at most three parts, so the last part keeps its spaces: "click
        // modeWasClicked Very Hard" gives the method "modeWasClicked" and the argument "Very
        // Hard". A blank line gives no words and falls to case null.
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        var arg = words.Length > 2 ? words[2] : null;
        switch (words.FirstOrDefault())
        {
            case "wait":
                // The step count is the seconds divided by the 0.02 s step, rounded: "wait 1" runs
                // 50 steps, while "wait 0.01" rounds 0.5 to even and runs none. A missing count
                // throws.
                for (int i = (int)Math.Round(float.Parse(words[1]) / Time.deltaTime); i > 0; i--)
                {
                    Step();
                }
                break;
            case "click":
                // This lookup finds only public methods, unlike Call. A scene with no script also
                // ends up here.
                var handler = script?.GetType().GetMethod(words[1]) ?? throw new ArgumentException("no handler " + words[1] + " in " + scene);
                if (handler.GetParameters().Length == 0)
                {
                    // Handlers without a parameter learn what was clicked from the selected
                    // object. It is set to the named object, or to null when no argument is given
                    // or no active object has that name.
                    EventSystem.current.currentSelectedGameObject = arg == null ? null : GameObject.Find(arg);
                    handler.Invoke(script, null);
                }
                else
                {
                    handler.Invoke(script, new object[] { arg });
                }
                // A LoadScene inside the handler takes effect right away, without waiting for a
                // step.
                LoadNext();
                break;
            case "set":
                var target = GameObject.Find(words[1]) ?? throw new ArgumentException("no object " + words[1]);
                var field = target.GetComponent<InputField>();
                if (field != null)
                {
                    // With no value the text is set to empty.
                    field.text = arg ?? "";
                }
                else
                {
                    // The scene wires the dropdown's change to stats.dropChange.
                    target.GetComponent<Dropdown>().value = int.Parse(arg);
                    // Reached for any object without an InputField. It throws if the object has no
                    // Dropdown either, or if the value is not a number. No scene load is checked
                    // after set.
                    Call("dropChange");
                }
                break;
            case "show":
                Console.WriteLine("scene: " + scene);
                // Lists only active objects that have a Text, in creation order, each named by its
                // path from the top, e.g. "Modes/Easy".
                foreach (var o in GameObject.loaded.Where(o => o.activeInHierarchy && o.GetComponent<Text>() != null))
                {
                    var text = o.GetComponent<Text>();
                    Console.WriteLine($"  {PathOf(o.transform)}: \"{text.text}\" {text.color}");
                }
                // openedURL is static and Load never resets it, so once set it shows in every
                // later scene.
                if (Application.openedURL != null)
                {
                    Console.WriteLine("opened: " + Application.openedURL);
                }
                break;
            case null:
                break;
            default:
                throw new ArgumentException("commands: wait SECONDS, click METHOD [ARG], set OBJECT VALUE, show");
        }
    }

    /// <summary>
    /// Runs one FixedUpdate and one Update per step, FixedUpdate first; a scene change asked for in
    /// either happens after both.
    /// </summary>
    public void Step()
    {
        Call("FixedUpdate");
        Call("Update");
        LoadNext();
    }

    /// <summary>
    /// Load clears sceneToLoad first, so a LoadScene called from Awake or Start is kept and loads
    /// at the next step or click.
    /// </summary>
    void LoadNext()
    {
        var next = SceneManager.sceneToLoad;
        if (next != null)
        {
            Load(next);
        }
    }

    void Call(string method)
    {
        // Non-public methods are included because the scripts' messages, such as
        // MainMenuScript.Start, are private. A missing method or script is skipped.
        script?.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }

    static string PathOf(Transform t) => t.parent == null ? t.gameObject.name : PathOf(t.parent) + "/" + t.gameObject.name;

    public void Load(string name)
    {
        SceneManager.sceneToLoad = null;
        // Clearing the list drops the old scene's objects from Find and show.
        GameObject.loaded.Clear();
        scene = name;
        script = null;
        Console.WriteLine("-- scene " + name);
        // Objects made by Make are top-level, not children of this root, which only carries the
        // script.
        var root = new GameObject(name);
        switch (name)
        {
            case "_scene_1":
                var modes = Make("Modes");
                foreach (var mode in new[] { "Very Easy", "Easy", "Normal", "Hard", "Very Hard", "Marathon", "Sporadic", "Unreal", "Kid", "Bonkers", "Static", "# & Color" })
                {
                    // The modes are made as children of Modes, so hiding Modes hides every mode
                    // from Find and show.
                    Make(mode, modes).AddComponent<Text>().text = mode;
                }
                script = root.AddComponent<MainMenuScript>();
                break;
            case "tutorial":
                Make("question").AddComponent<Text>().text = "Do you want the tutorial? (reply yes / reply no)";
                script = root.AddComponent<TutorialWait>();
                break;
            case "gameplay":
                foreach (var audio in new[] { "_audio", "_audioRight", "_audioWrong", "_audioChange", "_audioChanged" })
                {
                    Make(audio).AddComponent<AudioSource>();
                }
                Make("StopButton");
                Make("Button");
                Make("StartButton");
                Make("buttonTarget").AddComponent<Image>();
                Make("buttonTargetText").AddComponent<Text>();
                Make("startButtonText").AddComponent<Text>().text = "Start";
                Make("modeText").AddComponent<Text>();
                Make("countDownText").AddComponent<Text>();
                Make("buttonPressedText").AddComponent<Text>().text = "TAPS: 0";
                Make("buttonPressedTextStrike").AddComponent<Text>().text = "STRIKES: 0";
                var cells = new[] { "TL", "TM", "TR", "ML", "MM", "MR", "BL", "BM", "BR" };
                for (int i = 0; i < cells.Length; i++)
                {
                    // touchButton reads the cell from its tag, "1" to "9".
                    Make("button" + cells[i]).AddComponent<Image>().gameObject.tag = "" + (i + 1);
                    Make("button" + cells[i] + "text").AddComponent<Text>();
                }
                script = root.AddComponent<ButtonZoneFromGamePlay>();
                break;
            case "_game_ended":
                foreach (var text in new[] { "Last Play", "Personal Best", "Message", "PlaysRemaining" })
                {
                    Make(text).AddComponent<Text>();
                }
                script = root.AddComponent<GameEndedScript>();
                break;
            case "stats":
                var canvas = Make("Canvas");
                foreach (var text in new[] { "teasy", "tveasy", "tnormal", "thard", "tvhard", "tbonkers", "tsporadic", "tstatic", "tunreal", "tnumandcolor", "tkid", "tmarathon" })
                {
                    Make(text, canvas).AddComponent<Text>();
                }
                var leaderboards = Make("leaderboards");
                Make("changeText", leaderboards).AddComponent<Text>();
                Make("InputField", leaderboards).AddComponent<InputField>();
                Make("Content", leaderboards);
                Make("sync", leaderboards);
                Make("verify", leaderboards);
                var row = Make("Panel");
                row.AddComponent<Text>();
                // The row is a template. It is taken out of the scene so Find and show skip it,
                // and it can be reached only through Resources.Load("extras/Panel"). Instantiate
                // puts each copy into the scene.
                GameObject.loaded.Remove(row);
                Resources.registered["extras/Panel"] = row;
                var stats = root.AddComponent<stats>();
                // Set before Awake and Start run below, so both already see the dropdown.
                stats.dropdown = Make("Dropdown", leaderboards).AddComponent<Dropdown>();
                script = stats;
                break;
            case "support":
                Make("_audio2").AddComponent<AudioSource>();
                script = root.AddComponent<handlesupportscript>();
                break;
            default:
                // No script is attached, and Awake and Start are not called; a click here throws
                // "no handler".
                Console.WriteLine(name + ": this scene has no script in the project (plays for an ad or a purchase are not part of it)");
                return;
        }
        // Both run after every object of the scene exists, so Find calls in them see all of it.
        Call("Awake");
        Call("Start");
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        var o = new GameObject(name);
        // A null parent leaves the object at the top level. Names are not checked for uniqueness,
        // and Find returns the first active match.
        o.transform.SetParent(parent?.transform);
        return o;
    }
}
