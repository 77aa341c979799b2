// The host's part (stand-in for the Unity player, no Unity code): starts the game in the
// stand-in engine, runs frames and reads commands from a script file or standard input.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// dotnet run --project stubs/Player -- [--data DIR] [--scene NAME] [--device high|low] [--proxy URL] [SCRIPT]
    /// Commands, one a line: tap NAME, press NAME, release NAME, drag NAME DX DY, slide NAME VALUE,
    /// key KEYCODE, wait SECONDS, show, add TYPE [FIELD=VALUE ...], quit. Lines starting with # are skipped.
    /// </summary>
    public static class Program
    {
        /// <summary>The root prefabs (under Resources/) that each scene holds, in build order.</summary>
        public static readonly Dictionary<string, string[]> Scenes = new Dictionary<string, string[]>
        {
            { "Loading", new string[] { "Scenes/Loading/SoundManager", "Scenes/Loading/BlackUIMask", "Scenes/Loading/Global" } },
            { "Main", new string[] { "Scenes/Main/GunCamera", "Scenes/Main/SniperTutorialManager" } },
            { "Playing", new string[] { "Scenes/Playing/_GameManager", "Scenes/Playing/Player", "Scenes/Playing/_SpawnManager", "Scenes/Playing/_SceneMapDistrict", "Scenes/Playing/_MissionBuilder", "Scenes/Playing/_TimelineManager", "Scenes/Playing/_EffectManager", "Scenes/Playing/_BulletRecycle", "Scenes/Main/SniperTutorialManager" } },
            { "PlayingPvp", new string[0] },
            { "GameLoading", new string[] { "Scenes/Loading/SoundManager", "Scenes/Loading/BlackUIMask", "Scenes/GameLoading/GameLoading" } },
        };

        public static int Main(string[] args)
        {
            string script = null, scene = "Loading", proxy = DefaultProxy;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                    Application.persistentDataPath = args[++i];
                else if (args[i] == "--scene" && i + 1 < args.Length)
                    scene = args[++i];
                else if (args[i] == "--device" && i + 1 < args.Length)
                    UseDevice(args[++i]);
                else if (args[i] == "--proxy" && i + 1 < args.Length)
                    proxy = args[++i];
                else
                    script = args[i];
            }
            TextReader input = script == null ? Console.In : new StreamReader(script, Encoding.UTF8);
            UseProxy(proxy);
            Start(scene);
            // The platform's part (in-process tests add it where they need it).
            UnityEngine.Object.DontDestroyOnLoad(new GameObject("_Platform").AddComponent<ServerTime>().gameObject);
            string line;
            while (!Application.quitRequested && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                Console.WriteLine("> " + line);
                if (!Run(line))
                    break;
            }
            return 0;
        }

        /// <summary>The local asset server (stubs/BundleServer, its default port).</summary>
        public const string DefaultProxy = "http://127.0.0.1:8765";

        /// <summary>
        /// Every web request of the game goes through this proxy, so the download hosts written in
        /// the code are reached on this machine: the local asset server serves them by path.
        /// </summary>
        public static void UseProxy(string url)
        {
            WebRequest.DefaultWebProxy = HttpClient.DefaultProxy = new WebProxy(url);
        }

        /// <summary>
        /// The device tier that SysInfoManager reads from the screen size (the Android level stays
        /// 0 here): high is 1280 x 720, low the stand-in's 800 x 480.
        /// </summary>
        public static void UseDevice(string tier)
        {
            if (tier == "high")
                Screen.SetResolution(1280, 720, true);
            else
                Screen.SetResolution(800, 480, true);
        }

        /// <summary>
        /// Loads the game's assembly and builds the first scene (a name not in the table is an
        /// empty scene, as a developer plays a test scene), then runs one frame.
        /// </summary>
        public static void Start(string scene = "Loading")
        {
            Assembly.Load("Game");
            Engine.SceneNames.Clear();
            Engine.SceneNames.AddRange(Scenes.Keys);
            Engine.SceneBuilder = BuildScene;
            Engine.SetLoadedLevel(scene);
            BuildScene(scene);
            Engine.Frame();
        }

        /// <summary>Makes the scene's root objects from their prefabs, named as in the scene.</summary>
        public static void BuildScene(string scene)
        {
            string[] roots;
            if (!Scenes.TryGetValue(scene, out roots))
                return;
            foreach (string path in roots)
            {
                GameObject prefab = Resources.Load<GameObject>(path);
                if (prefab == null)
                    throw new FileNotFoundException("no prefab Resources/" + path + ".prefab for scene " + scene);
                GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
                go.name = prefab.name;
            }
        }

        /// <summary>Runs one command; false for quit.</summary>
        public static bool Run(string line)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string command = words[0];
            string arg = words.Length > 1 ? words[1] : null;
            try
            {
                switch (command)
                {
                    case "quit":
                        return false;
                    case "wait":
                        Wait(Number(arg));
                        return true;
                    case "show":
                        Show();
                        return true;
                    case "add":
                        Type type = Engine.FindType(arg, typeof(Component));
                        if (type == null)
                            Console.WriteLine("no component class " + arg);
                        else
                            Add(type, words);
                        break;
                    case "key":
                        Input.SimulateKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
                        break;
                    case "tap":
                    case "press":
                    case "release":
                    case "drag":
                    case "slide":
                        GameObject go = FindActive(arg);
                        if (go == null)
                        {
                            Console.WriteLine("no active object " + arg);
                            break;
                        }
                        if (command == "tap")
                        {
                            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                        }
                        else if (command == "press")
                            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                        else if (command == "release")
                        {
                            // As NGUI does for a mouse released over the object it pressed.
                            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                            go.SendMessage("OnHover", true, SendMessageOptions.DontRequireReceiver);
                        }
                        else if (command == "drag")
                        {
                            Vector2 delta = new Vector2(Number(words[2]), Number(words[3]));
                            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                            go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
                            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                        }
                        else
                            Slide(go, Number(words[2]));
                        break;
                    default:
                        Console.WriteLine("unknown command " + command);
                        return true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            Engine.Frame();
            return true;
        }

        /// <summary>
        /// add TYPE field=value ...: the new component's fields are set, as a developer does in the
        /// inspector, before its object wakes.
        /// </summary>
        static void Add(Type type, string[] words)
        {
            GameObject go = new GameObject(type.Name);
            go.SetActive(false);
            Component c = go.AddComponent(type);
            for (int i = 2; i < words.Length; i++)
            {
                int eq = words[i].IndexOf('=');
                FieldInfo f = eq > 0 ? c.GetType().GetField(words[i].Substring(0, eq)) : null;
                if (f == null)
                    Console.WriteLine("no field " + words[i]);
                else
                    f.SetValue(c, PrefabReader.Convert(words[i].Substring(eq + 1), f.FieldType, go));
            }
            go.SetActive(true);
        }

        static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

        /// <summary>
        /// Runs the frames of that many seconds, no faster than the wall clock, so that work on
        /// other threads gets its real time, as on a device.
        /// </summary>
        static void Wait(float seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            int frames = Math.Max(1, (int)Math.Round(seconds / Engine.FrameStep));
            for (int i = 1; i <= frames && !Application.quitRequested; i++)
            {
                Engine.Frame();
                long ahead = (long)(i * Engine.FrameStep * 1000) - clock.ElapsedMilliseconds;
                if (ahead > 0)
                    Thread.Sleep((int)ahead);
            }
        }

        /// <summary>Sets the value of the object's slider (a component with a float `value`).</summary>
        static void Slide(GameObject go, float value)
        {
            foreach (Component c in go.GetComponents<Component>())
            {
                PropertyInfo p = c.GetType().GetProperty("value", BindingFlags.Instance | BindingFlags.Public);
                if (p != null && p.PropertyType == typeof(float) && p.CanWrite)
                {
                    p.SetValue(c, value, null);
                    return;
                }
            }
            Console.WriteLine("no slider on " + go.name);
        }

        /// <summary>
        /// The active object of that name, or whose path ends with that path; objects with a
        /// collider come first.
        /// </summary>
        public static GameObject FindActive(string name)
        {
            GameObject found = null;
            foreach (GameObject root in Engine.Roots())
                foreach (GameObject go in Engine.Subtree(root))
                {
                    if (!go.activeInHierarchy || !Matches(go, name))
                        continue;
                    if (go.GetComponent<Collider>() != null)
                        return go;
                    if (found == null)
                        found = go;
                }
            return found;
        }

        static bool Matches(GameObject go, string name)
        {
            string[] parts = name.Split('/');
            Transform t = go.transform;
            for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.name != parts[i])
                    return false;
            return true;
        }

        /// <summary>Prints the active UI: each active object with a collider, label text or sprite.</summary>
        public static void Show()
        {
            foreach (GameObject root in Engine.Roots())
                foreach (GameObject go in Engine.Subtree(root))
                {
                    if (!go.activeInHierarchy)
                        continue;
                    StringBuilder sb = new StringBuilder();
                    Collider collider = go.GetComponent<Collider>();
                    if (collider != null && collider.enabled)
                        sb.Append(" [button]");
                    foreach (Component c in go.GetComponents<Component>())
                    {
                        Behaviour b = c as Behaviour;
                        if (b != null && !b.enabled)
                            continue;
                        string text = Member(c, "text");
                        if (text != null && text.Length > 0)
                            sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
                        string sprite = Member(c, "spriteName");
                        if (sprite != null && sprite.Length > 0)
                            sb.Append(" <").Append(sprite).Append('>');
                        PropertyInfo fill = c.GetType().GetProperty("fillAmount", BindingFlags.Instance | BindingFlags.Public);
                        if (fill != null && sprite != null && (float)fill.GetValue(c, null) < 1f)
                            sb.Append(" fill=").Append(((float)fill.GetValue(c, null)).ToString("0.00", CultureInfo.InvariantCulture));
                    }
                    if (sb.Length > 0)
                        Console.WriteLine(Path(go) + sb);
                }
        }

        static string Member(Component c, string name)
        {
            PropertyInfo p = c.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            if (p != null && p.PropertyType == typeof(string))
                return (string)p.GetValue(c, null);
            FieldInfo f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public);
            return f != null && f.FieldType == typeof(string) ? (string)f.GetValue(c) : null;
        }

        static string Path(GameObject go)
        {
            string path = go.name;
            for (Transform t = go.transform.parent; t != null; t = t.parent)
                path = t.name + "/" + path;
            return path;
        }
    }

    /// <summary>
    /// The platform's server-time message: once the game is up (the first scene after the start
    /// scene has loaded), sends this machine's clock, in seconds from 1970-01-01 UTC, to the
    /// game's "_UnityHandler" object as OnGetServerTime, as the Android platform does once when
    /// the app starts.
    /// </summary>
    public class ServerTime : MonoBehaviour
    {
        string startScene;

        void Start() { startScene = Application.loadedLevelName; }

        void LateUpdate()
        {
            if (Application.isLoadingLevel || Application.loadedLevelName == startScene)
                return;
            enabled = false;
            GameObject handler = GameObject.Find("_UnityHandler");
            long seconds = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            if (handler != null)
                handler.SendMessage("OnGetServerTime", seconds.ToString(CultureInfo.InvariantCulture), SendMessageOptions.DontRequireReceiver);
        }
    }
}
