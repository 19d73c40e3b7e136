// The example host: it does Unity's part for the game's scripts. It builds each scene in code
// (Scenes.cs), runs the frames and passes on the user's typed commands, one a line:
//   press OBJECT Component.Method [int] | click OBJECT | key Escape | run SECONDS | show [OBJECT] | quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Each simulated frame advances 0.02 seconds. The `run` command divides its seconds by this,
    /// so `run 1` gives Math.Round(1 / 0.02) = 50 frames, and `run 0.1` gives 5.
    /// </summary>
    private const float FRAME = 0.02f;

    public static void Main()
    {
        // The invariant culture makes float.TryParse read "run 1.5" with a dot, and makes printed
        // numbers and vectors use a dot, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.SceneBuilder = Scenes.Build;
        Engine.LoadScene(0);
        // One frame runs before the prompt, so the menu's scripts have run once before the first
        // command is read.
        Engine.Frame(FRAME);
        Console.WriteLine("Scene 0 (menu). Commands: press OBJECT Component.Method [int] | click OBJECT | key Escape | run SECONDS | show [OBJECT] | quit");
        string line;
        // The loop ends on three things: a quit raised from inside the game
        // (Engine.QuitRequested), end of input (ReadLine returns null), or the `quit` command (Run
        // returns false).
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // When commands come from a file or pipe, they are echoed so the transcript shows each
            // command beside its output.
            if (Console.IsInputRedirected)
                Console.WriteLine("> " + line);
            // The object states, the load count and the money are captured before the command
            // runs, so that PrintChanges can report only what this one command altered.
            var before = Snapshot();
            int loads = Engine.Loads, money = GameRTD.PlayerMoney;
            // Empty entries are dropped, so doubled spaces make no empty words. A blank line gives
            // no words at all and does nothing.
            if (!Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                break;
            if (Engine.Loads != loads)
                Engine.Frame(FRAME);   // a new scene shows its first frame before the next click
            PrintChanges(before, loads, money);
        }
        Console.WriteLine("quit");
    }

    /// <summary>
    /// Returns false only for `quit`. The `when` guards send a malformed command, such as `run abc`
    /// or `key` with no name, to the default branch.
    /// </summary>
    private static bool Run(string[] words)
    {
        if (words.Length == 0)
            return true;
        switch (words[0])
        {
            case "quit":
                return false;
            case "run" when words.Length == 2 && float.TryParse(words[1], out float seconds):
                // The count is re-evaluated on each pass, and the loop stops early if a frame
                // requests quit.
                for (int i = 0; i < Math.Round(seconds / FRAME) && !Engine.QuitRequested; i++)
                    Engine.Frame(FRAME);
                break;
            // Enum.TryParse is case-sensitive here, so `key escape` fails to parse and prints the
            // usage line.
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
                Engine.PressKey(key);
                Engine.Frame(FRAME);
                break;
            case "click" when words.Length == 2:
                GameObject clicked = Find(words[1]);
                if (clicked != null)
                    Engine.Frame(FRAME, () => Engine.SendMessage(clicked, "OnMouseDown"));
                break;
            case "press" when words.Length >= 3:
                Press(words);
                break;
            case "show" when words.Length == 1:
                // Only enabled Text components on objects active in the hierarchy are listed, so
                // hidden panels' labels are left out.
                foreach (Text text in Engine.AllObjects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Text>()).Where(t => t.enabled))
                    Console.WriteLine("  " + text.gameObject.name + ": " + Flat(text.text));
                Console.WriteLine("  money: " + GameRTD.PlayerMoney);
                break;
            case "show" when words.Length == 2:
                // Unlike `click` and `press`, this lookup also accepts inactive objects.
                GameObject shown = Find(words[1], false);
                if (shown != null)
                    Show(shown);
                break;
            default:
                Console.WriteLine("unknown command; use: press OBJECT Component.Method [int] | click OBJECT | key Escape | run SECONDS | show [OBJECT] | quit");
                break;
        }
        return true;
    }

    // A UI button's persistent listener: a public method (or property setter) of a component.
    private static void Press(string[] words)
    {
        GameObject go = Find(words[1]);
        string[] target = words[2].Split('.');
        // The target must be exactly "Component.Method". The component is matched by its simple
        // type name, and the first match on the object wins.
        Component component = go == null || target.Length != 2 ? null : go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == target[0]);
        // Find already reports a missing object, so this message is printed only when the object
        // exists but lacks the component.
        if (go != null && component == null)
            Console.WriteLine("no component " + words[2] + " on " + words[1]);
        if (component == null)
            return;
        // The optional fourth word counts only if it parses as an int. Otherwise the method is
        // looked up with no parameters.
        object[] args = words.Length > 3 && int.TryParse(words[3], out int value) ? new object[] { value } : Array.Empty<object>();
        // A public method is matched by its exact parameter types, and only then is a public
        // property setter of that name tried. A setter takes one value, so the parameter count
        // check below rejects `press X C.Prop` given without a number.
        MethodInfo method = component.GetType().GetMethod(target[1], args.Select(a => a.GetType()).ToArray())
                            ?? component.GetType().GetProperty(target[1])?.GetSetMethod();
        if (method == null || method.GetParameters().Length != args.Length)
        {
            Console.WriteLine("no public method " + words[2] + (args.Length > 0 ? "(int)" : "()"));
            return;
        }
        Engine.Frame(FRAME, () => method.Invoke(component, args));
    }

    private static GameObject Find(string name, bool activeOnly = true)
    {
        // Names can repeat, for example the platform instances and their children. The first match
        // in AllObjects is returned.
        GameObject go = Engine.AllObjects.FirstOrDefault(g => g.name == name && (g.activeInHierarchy || !activeOnly));
        if (go == null)
            Console.WriteLine("no " + (activeOnly ? "active " : "") + "object named " + name);
        return go;
    }

    private static void Show(GameObject go)
    {
        Console.WriteLine($"  {go.name}: position {go.transform.position}, {(go.activeInHierarchy ? "active" : "inactive")}");
        // Transform is skipped because the header line already prints its position.
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            // Only public instance fields of primitive, enum, string or UnityEngine.Object types
            // are printed, as name=value.
            var values = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Where(f => f.FieldType.IsPrimitive || f.FieldType.IsEnum || f.FieldType == typeof(string) || typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType))
                .Select(f => f.Name + "=" + Flat(Convert.ToString(f.GetValue(c), CultureInfo.InvariantCulture)));
            Console.WriteLine("    " + c.GetType().Name + ": " + string.Join(" ", values));
        }
        // Only direct children are listed. Each child's own active flag is shown, not its flag in
        // the hierarchy.
        foreach (Transform child in Enumerable.Range(0, go.transform.childCount).Select(go.transform.GetChild))
            Console.WriteLine("    child " + child.gameObject.name + (child.gameObject.activeSelf ? "" : " (inactive)"));
    }

    /// <summary>
    /// For each object the snapshot records its activity in the hierarchy, the text of its Text
    /// component (null if it has none) and its parent object (null for a root).
    /// </summary>
    private static Dictionary<GameObject, (bool active, string text, GameObject parent)> Snapshot()
        => Engine.AllObjects.ToDictionary(g => g, g => (g.activeInHierarchy, g.GetComponent<Text>()?.text, g.transform.parent?.gameObject));

    private static void PrintChanges(Dictionary<GameObject, (bool active, string text, GameObject parent)> before, int loads, int money)
    {
        // After a scene load, the old snapshot refers to the previous scene's objects, so only the
        // load itself is reported.
        if (Engine.Loads != loads)
        {
            Console.WriteLine("  scene " + Engine.LoadedScene + " loaded");
            return;
        }
        var after = Snapshot();
        var lines = new List<string>();
        if (money != GameRTD.PlayerMoney)
            lines.Add("money: " + money + " -> " + GameRTD.PlayerMoney);
        // Changed is false for null, which is a root's missing parent, and for objects that are
        // not in both snapshots.
        bool Changed(GameObject g) => g != null && before.TryGetValue(g, out var b) && after.TryGetValue(g, out var a) && a.active != b.active;
        // Only root objects are reported as appeared or gone, so a spawned unit with its children
        // counts once.
        Group(lines, "appeared", after.Keys.Where(g => !before.ContainsKey(g) && after[g].parent is null));
        Group(lines, "gone", before.Keys.Where(g => !after.ContainsKey(g) && before[g].parent is null));
        // A change is reported only where the parent's activity did not also change. Showing a
        // panel therefore lists the panel, not each of its children.
        Group(lines, "shown", after.Keys.Where(g => Changed(g) && after[g].active && !Changed(after[g].parent)));
        Group(lines, "hidden", after.Keys.Where(g => Changed(g) && !after[g].active && !Changed(after[g].parent)));
        // A text change is reported only for active objects that existed before, so new objects'
        // labels are not listed twice.
        foreach (var pair in after.Where(p => p.Value.active && p.Value.text != null && before.TryGetValue(p.Key, out var b) && b.text != p.Value.text))
            lines.Add(pair.Key.name + ": " + Flat(pair.Value.text));
        Console.WriteLine(lines.Count == 0 ? "  (no change)" : string.Join(Environment.NewLine, lines.Select(l => "  " + l)));
    }

    private static void Group(List<string> lines, string what, IEnumerable<GameObject> objects)
    {
        // Same-named objects are collapsed. For example, three new roots named Soldier read "3 x
        // Soldier".
        var names = objects.GroupBy(g => g.name).Select(g => g.Count() > 1 ? g.Count() + " x " + g.Key : g.Key).ToList();
        if (names.Count > 0)
            lines.Add(what + ": " + string.Join(", ", names));
    }

    /// <summary>
    /// "\n\r" is replaced first, so it becomes one separator. "\r\n" also yields one, because its
    /// "\n" becomes " | " and the leftover "\r" is removed. Null passes through as null.
    /// </summary>
    private static string Flat(string text) => text?.Replace("\n\r", " | ").Replace("\n", " | ").Replace("\r", "");
}
