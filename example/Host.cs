// The host's part that Unity plays for the game: builds objects from typed commands, loads scenes,
// plays frames and passes on clicks, keys, axes and collider contacts, and prints what is asked.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Host
{
    private readonly ObjectCommands objects = new ObjectCommands(Engine.Find);

    // Carries out each line; false once the game has quit.
    public bool Run(string text)
    {
        foreach (string line in text.Split('\n'))
        {
            try
            {
                // ObjectCommands gets each line first. Only a line it does not take (its Run
                // returns false) is split into words and handled as a host command below.
                if (!objects.Run(line)) Command(ObjectCommands.Words(line), line);
            }
            catch (TargetInvocationException e)
            {
                // Reflected calls such as Call and ObjectCommands.Get wrap a script's exception.
                // Its inner exception is logged the way Unity logs a script error: "exception:
                // Type: message (in Class.Method)".
                UnityEngine.Debug.LogException(e.InnerException);
            }
            catch (Exception e)
            {
                // Any other failure, such as an unknown command or a parse error, prints "error: "
                // with the trimmed line and the message, and the next line still runs.
                Console.WriteLine("error: " + line.Trim() + ": " + e.Message);
            }
            // Flushed after every line, failed or not, so destroys and a scene load asked for by
            // the command take effect before the next line, as at the end of a frame.
            Engine.Flush();
            if (Engine.quitRequested) return false;
        }
        return true;
    }

    private void Command(System.Collections.Generic.List<string> w, string line)
    {
        switch (w[0])
        {
            case "load":
                // A whole number loads by build index ("load 2"). Anything else loads by name,
                // with surrounding double quotes trimmed. Either way the load is only queued and
                // happens at the Flush after this line.
                if (int.TryParse(w[1], out int index)) UnityEngine.SceneManagement.SceneManager.LoadScene(index);
                else UnityEngine.SceneManagement.SceneManager.LoadScene(ObjectCommands.Rest(line, 1).Trim('"'));
                break;
            case "run":
                // Engine.Run plays round(seconds / 0.02) frames: "run 1" gives 50, and "run 0.01"
                // rounds 0.5 to even and plays none. Gizmos are drawn once, after the last frame.
                Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                Engine.DrawGizmos();
                break;
            case "click":
                // OnMouseDown goes straight to the object's enabled scripts, with no collider or
                // camera check. An inactive object gets nothing.
                Engine.Send(objects.Object(w[1]), "OnMouseDown");
                break;
            case "press":
                Button button = objects.Object(w[1]).GetComponent<Button>();
                if (button.interactable && button.isActiveAndEnabled) button.onClick.Invoke();
                break;
            case "call":
                Call(objects.Object(w[1]), w[2], w.Skip(3).ToArray());
                break;
            case "down":
                // The event data carries no position. Every component of the object with the
                // handler interface receives it, enabled or not, because Handlers does not filter.
                foreach (IPointerDownHandler h in Handlers<IPointerDownHandler>(w[1])) h.OnPointerDown(new PointerEventData());
                break;
            case "up":
                foreach (IPointerUpHandler h in Handlers<IPointerUpHandler>(w[1])) h.OnPointerUp(new PointerEventData());
                break;
            case "key":
                UnityEngine.Input.Press(Key(w[1]));
                // Press marks the key down for the next frame only. Running that frame now makes
                // GetKeyDown true in exactly one frame, and Input.EndFrame then clears it.
                Engine.Frame();
                break;
            case "hold":
            case "release":
                // A held key stays held until released. Holding also counts as GetKeyDown for one
                // frame, but only if the key was not already held. Neither command runs a frame.
                UnityEngine.Input.Hold(Key(w[1]), w[0] == "hold");
                break;
            case "axis":
                UnityEngine.Input.SetAxis(w[1], float.Parse(w[2], CultureInfo.InvariantCulture));
                break;
            case "enter":
            case "stay":
            case "exit":
                // "enter" becomes "Enter", the form Engine.Touch expects. "stay" keeps sending
                // OnTriggerStay every physics step until the pair is touched again.
                Engine.Touch(objects.Object(w[1]), objects.Object(w[2]), char.ToUpper(w[0][0]) + w[0].Substring(1));
                break;
            case "visible":
                Engine.SetVisible(objects.Object(w[1]), bool.Parse(w[2]));
                break;
            case "move":
                objects.Object(w[1]).transform.position = (Vector3)objects.Value(w[2], typeof(Vector3));
                break;
            case "show":
                Show(objects.Object(w[1]));
                break;
            case "get":
                // Split at the last dot so a namespaced type works: "UnityEngine.Time.time" reads
                // member time of type UnityEngine.Time.
                int dot = w[1].LastIndexOf('.');
                MemberInfo m = ObjectCommands.Member(ObjectCommands.Type(w[1].Substring(0, dot)), w[1].Substring(dot + 1));
                // open is true only here, so a class value is shown with its public members in
                // braces, one level deep.
                Console.WriteLine(w[1] + " = " + Format(ObjectCommands.Get(m, null), true));
                break;
            case "pref":
                if (w.Count > 2) Seed(w[1], w[2].Trim('"'));
                Console.WriteLine(w[1] + " = " + (PlayerPrefs.HasKey(w[1]) ? Format(PlayerPrefs.Get(w[1]), false) : "(not set)"));
                break;
            default:
                throw new ArgumentException("unknown command");
        }
    }

    /// <summary>
    /// Enum.Parse is case-sensitive and throws for an unknown name. A number such as "3" gives the
    /// key with that value, KeyCode.S.
    /// </summary>
    private static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name); }

    private System.Collections.Generic.IEnumerable<T> Handlers<T>(string name)
    {
        return objects.Object(name).components.OfType<T>();
    }

    // A UI event wired in the Inspector: the component's public method, with its arguments.
    private void Call(GameObject target, string member, string[] args)
    {
        int dot = member.IndexOf('.');
        Component c = target.GetComponent(ObjectCommands.Type(member.Substring(0, dot)))
            ?? throw new ArgumentException(target.name + " has no " + member.Substring(0, dot));
        // Overloads are told apart only by argument count; the first public method with that count
        // is used.
        MethodInfo method = c.GetType().GetMethods().FirstOrDefault(x => x.Name == member.Substring(dot + 1) && x.GetParameters().Length == args.Length)
            ?? throw new ArgumentException("no public method " + member + " with " + args.Length + " arguments");
        method.Invoke(c, method.GetParameters().Select((p, i) => objects.Value(args[i], p.ParameterType)).ToArray());
    }

    private static void Seed(string key, string value)
    {
        // Int is tried before float, so "3" is stored as an int, "3.5" as a float and "abc" as a
        // string.
        if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) PlayerPrefs.SetInt(key, i);
        else if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) PlayerPrefs.SetFloat(key, f);
        else PlayerPrefs.SetString(key, value);
    }

    private static void Show(GameObject g)
    {
        Transform t = g.transform;
        Console.WriteLine(g.name + ": active " + Format(g.activeSelf, false) + ", tag " + g.tag + ", position " + t.position
            + ", rotation " + t.eulerAngles + ", scale " + t.localScale + (t.parent == null ? "" : ", parent " + t.parent.name));
        foreach (Component c in g.components.Where(c => !(c is Transform)))
        {
            Console.WriteLine("  " + c.GetType().Name + ": " + Members(c));
        }
    }

    // The public fields and properties of the component's own classes.
    private static string Members(object o)
    {
        var parts = new System.Collections.Generic.List<string>();
        if (o is Behaviour b) parts.Add("enabled " + Format(b.enabled, false));
        // Walks from the runtime type up through its base classes and stops at the engine's base
        // types or object, so only members declared by the script's own classes are listed.
        for (Type type = o.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component) && type != typeof(object); type = type.BaseType)
        {
            foreach (MemberInfo m in type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                if (!(m is FieldInfo) && !(m is PropertyInfo p && p.CanRead && p.GetIndexParameters().Length == 0)) continue;
                object value;
                try
                {
                    value = ObjectCommands.Get(m, o);
                }
                catch (TargetInvocationException)
                {
                    continue;
                }
                parts.Add(m.Name + " " + Format(value, false));
            }
        }
        return string.Join(", ", parts);
    }

    private static string Format(object value, bool open)
    {
        switch (value)
        {
            case null:
                return "null";
            case string s:
                return "\"" + s + "\"";
            case bool flag:
                return flag ? "true" : "false";
            // Primitive numbers print in the invariant culture, so 1.5 shows as "1.5" under any
            // locale.
            case IFormattable number when value.GetType().IsPrimitive:
                return number.ToString(null, CultureInfo.InvariantCulture);
            case UnityEngine.Object obj:
                return obj == null ? "null" : obj.ToString();
            case IEnumerable list:
                // Strings were matched above, so they are not listed as characters. Elements use
                // open false, so nested class values are not expanded.
                return "[" + string.Join(" ", list.Cast<object>().Select(x => Format(x, false))) + "]";
        }
        // Only the top level, from the get command, expands a class into its members; structs and
        // other values use ToString.
        if (open && value.GetType().IsClass) return "{ " + Members(value) + " }";
        return value.ToString();
    }
}
