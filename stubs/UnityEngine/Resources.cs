// Stand-in for Unity's Resources folder and for the editor's Inspector: Resources.Load reads the
// Resources folder copied beside the build, and ObjectCommands builds objects from the text form
// that prefab files and the host's typed commands share (new, tag, active, add, set).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        internal static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!loaded.TryGetValue(path, out Object asset))
            {
                string dir = Path.Combine(Folder, Path.GetDirectoryName(path) ?? "");
                string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
                if (file == null) return null;
                asset = Read(file);
                asset.name = Path.GetFileNameWithoutExtension(file);
                loaded[path] = asset;
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        /// <summary>
        /// Only prefabs and .txt or .xml text are read from the file. Audio, .mat and any other
        /// extension give a blank asset of that kind, whereas Unity loads the file's data.
        /// </summary>
        private static Object Read(string file)
        {
            switch (Path.GetExtension(file))
            {
                case ".prefab":
                    return ObjectCommands.ReadPrefab(File.ReadAllLines(file));
                case ".xml":
                case ".txt":
                    return new TextAsset { text = File.ReadAllText(file) };
                case ".wav":
                case ".ogg":
                case ".mp3":
                    return new AudioClip();
                case ".mat":
                    return new Material();
                default:
                    return new Texture();
            }
        }
    }

    public class ObjectCommands
    {
        private readonly Func<string, GameObject> find;
        private GameObject first, created;

        public ObjectCommands(Func<string, GameObject> find) { this.find = find; }

        // A prefab is built outside the scene: its objects get no messages until instantiated.
        internal static GameObject ReadPrefab(IEnumerable<string> lines)
        {
            var names = new Dictionary<string, GameObject>();
            var reader = new ObjectCommands(n => names.TryGetValue(n, out GameObject g) ? g : null);
            Engine.loadingAssets = true;
            try
            {
                foreach (string line in lines)
                {
                    if (!reader.Run(line)) throw new FormatException("not a prefab command: " + line);
                    if (reader.created != null) names[reader.created.name] = reader.created;
                }
            }
            finally
            {
                Engine.loadingAssets = false;
            }
            return reader.first;
        }

        // Carries out one line; false when it is not one of these commands.
        public bool Run(string line)
        {
            List<string> words = Words(line);
            if (words.Count == 0) return true;
            switch (words[0])
            {
                case "new":
                    created = new GameObject(words[1]);
                    if (words.Count > 2) created.transform.SetParent(Object(words[2]).transform, false);
                    if (first == null) first = created;
                    return true;
                case "tag":
                    Object(words[1]).tag = words[2];
                    return true;
                case "active":
                    Object(words[1]).SetActive(bool.Parse(words[2]));
                    return true;
                case "add":
                    Object(words[1]).AddComponent(Type(words[2]));
                    return true;
                case "set":
                    Set(Object(words[1]), words[2], Rest(line, 3));
                    return true;
            }
            return false;
        }

        public GameObject Object(string name)
        {
            return find(name) ?? throw new ArgumentException("no object named " + name);
        }

        public static Type Type(string name)
        {
            Assembly game = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "Game") ?? Assembly.Load("Game");
            return game.GetTypes().Concat(typeof(Engine).Assembly.GetTypes()).FirstOrDefault(t => t.Name == name && t.IsPublic)
                ?? throw new ArgumentException("no type named " + name);
        }

        // TYPE.MEMBER or TYPE.MEMBER[i]: a field or property of the object's component of that type.
        private void Set(GameObject target, string member, string value)
        {
            int dot = member.IndexOf('.');
            Type type = Type(member.Substring(0, dot));
            object owner = type == typeof(GameObject) ? target : (object)target.GetComponent(type)
                ?? throw new ArgumentException(target.name + " has no " + type.Name);
            string name = member.Substring(dot + 1);
            int index = -1;
            if (name.EndsWith("]"))
            {
                int open = name.IndexOf('[');
                index = int.Parse(name.Substring(open + 1, name.Length - open - 2), CultureInfo.InvariantCulture);
                name = name.Substring(0, open);
            }
            MemberInfo m = Member(owner.GetType(), name) ?? throw new ArgumentException(type.Name + " has no member " + name);
            Type memberType = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
            if (index >= 0)
            {
                var array = (Array)Get(m, owner);
                array.SetValue(Value(value, memberType.GetElementType()), index);
            }
            else if (m is FieldInfo field) field.SetValue(owner, Value(value, memberType));
            else ((PropertyInfo)m).SetValue(owner, Value(value, memberType));
        }

        public static MemberInfo Member(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MemberInfo m = t.GetMember(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x is FieldInfo || x is PropertyInfo);
                if (m != null) return m;
            }
            return null;
        }

        public static object Get(MemberInfo m, object owner)
        {
            return m is FieldInfo f ? f.GetValue(owner) : ((PropertyInfo)m).GetValue(owner);
        }

        // A value as the Inspector takes it: number, true/false, text, x,y,z, a colour, @OBJ,
        // res:PATH, [V V …]; plain text for an asset field makes a blank asset of that name.
        public object Value(string text, Type type)
        {
            text = text.Trim();
            if (text == "null") return null;
            if (type.IsArray)
            {
                List<string> items = Words(text.Substring(1, text.Length - 2));
                Array array = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) array.SetValue(Value(items[i], type.GetElementType()), i);
                return array;
            }
            if (text.StartsWith("@"))
            {
                GameObject g = Object(text.Substring(1));
                if (type.IsAssignableFrom(typeof(GameObject))) return g;
                return g.GetComponent(type) ?? throw new ArgumentException(g.name + " has no " + type.Name);
            }
            if (text.StartsWith("res:")) return Resources.Load(text.Substring(4), type);
            if (text.StartsWith("\"")) text = text.Substring(1, text.Length - 2);
            if (type == typeof(string)) return text;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type.IsPrimitive) return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            float[] n = text.Split(',').Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
            if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n[2]);
            if (type == typeof(Quaternion)) return Quaternion.Euler(n[0], n[1], n[2]);
            if (type == typeof(Color))
            {
                PropertyInfo named = typeof(Color).GetProperty(text, BindingFlags.Static | BindingFlags.Public);
                return named != null ? named.GetValue(null) : new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
            }
            if (typeof(Object).IsAssignableFrom(type) && !typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                var asset = (Object)Activator.CreateInstance(type);
                asset.name = text;
                return asset;
            }
            throw new ArgumentException("can't make a " + type.Name + " of " + text);
        }

        // Splits on spaces, keeping "quoted text" and [bracketed lists] whole.
        public static List<string> Words(string line)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            bool quoted = false;
            int depth = 0;
            foreach (char ch in line)
            {
                if (ch == '#' && !quoted && depth == 0) break;
                if (ch == '"') quoted = !quoted;
                if (!quoted && ch == '[') depth++;
                if (!quoted && ch == ']') depth--;
                if (char.IsWhiteSpace(ch) && !quoted && depth == 0)
                {
                    if (word.Length > 0) words.Add(word.ToString());
                    word.Clear();
                }
                else word.Append(ch);
            }
            if (word.Length > 0) words.Add(word.ToString());
            return words;
        }

        // The text after the first n words.
        public static string Rest(string line, int n)
        {
            List<string> words = Words(line);
            return string.Join(" ", words.Skip(n));
        }
    }
}
