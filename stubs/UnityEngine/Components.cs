// Stand-in for Unity's built-in components and assets. There is no physics engine, renderer or
// audio device: each keeps the values the scripts set and read, and drawing is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.gameObject.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }
    }

    [Flags]
    public enum RigidbodyConstraints { None = 0, FreezeRotationY = 32 }

    public enum ForceMode { Force = 0 }

    // No gravity, contacts or joints: a force changes the velocity by force / mass over one step.
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
        public float maxAngularVelocity = 7;
        public float mass = 1;

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

        public void AddForce(Vector3 force, ForceMode mode) { velocity += force / mass * Time.fixedDeltaTime; }

        public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += torque / mass * Time.fixedDeltaTime; }

        public void AddRelativeTorque(float x, float y, float z) { AddTorque(transform.rotation * new Vector3(x, y, z), ForceMode.Force); }
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle, rpm;
        public float radius = 0.5f;

        /// <summary>
        /// Gives the collider's own transform pose. Unity gives the wheel's pose from its simulated
        /// suspension and spin, which this stub does not compute.
        /// </summary>
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation;
        }
    }

    public struct SoftJointLimit
    {
        public float limit, bounciness;
    }

    public class ConfigurableJoint : Component
    {
        public SoftJointLimit angularZLimit;
        public Quaternion targetRotation = Quaternion.identity;
    }

    public struct RaycastHit
    {
        public Transform transform { get; set; }
        public Vector3 normal { get; set; }
    }

    // Nothing to hit without a physics engine.
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return false;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(origin, direction, out hitInfo, maxDistance);
        }
    }

    public static class LayerMask
    {
        /// <summary>
        /// Only these built-in names are known, so a layer added in the project's settings gives -1
        /// here, where Unity gives its index.
        /// </summary>
        private static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        public static int NameToLayer(string layerName) { return layers.IndexOf(layerName); }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0);

        public static Camera main
        {
            get
            {
                foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = g.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        private AudioClip playing;

        public float volume = 1;

        // A new clip stops what the source was playing.
        public AudioClip clip
        {
            get { return playing; }
            set
            {
                if (value != playing) isPlaying = false;
                playing = value;
            }
        }

        /// <summary>
        /// Stays true until Stop or a new clip. Unity also clears it when the clip ends, which
        /// never happens here.
        /// </summary>
        public bool isPlaying { get; private set; }

        // A disabled source does not play, as in Unity.
        public void Play()
        {
            if (isActiveAndEnabled) isPlaying = true;
        }

        /// <summary>
        /// The delay is ignored and playing starts at once, whereas Unity waits that many seconds.
        /// </summary>
        public void PlayDelayed(float delay) { Play(); }

        public void Stop() { isPlaying = false; }
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            if (!shaders.TryGetValue(name, out Shader s)) shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Shader shader;

        public Color color { get { return colors.TryGetValue("_Color", out Color c) ? c : Color.white; } }

        public void SetColor(string name, Color value) { colors[name] = value; }

        public override string ToString() { return name + " (" + (shader == null ? "no shader" : shader.name) + ", " + color + ")"; }
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class TextAsset : Object
    {
        public string text = "";
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Terrain : Behaviour
    {
        public float detailObjectDensity = 1;
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public static class QualitySettings
    {
        internal static int level;

        public static int GetQualityLevel() { return level; }

        public static void SetQualityLevel(int index) { level = index; }

        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed values, where Unity reports the real window size.
        /// </summary>
        public static int width { get { return 1920; } }
        public static int height { get { return 1080; } }
    }

    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style)
        {
            Console.WriteLine("label \"" + text + "\" " + position + " font " + style.fontSize);
        }
    }

    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to) { Console.WriteLine("gizmo line " + from + " -> " + to); }

        public static void DrawSphere(Vector3 center, float radius) { Console.WriteLine("gizmo sphere " + center + " r " + radius); }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class HideInInspector : Attribute { }

    public class SerializeField : Attribute { }

    public class ExecuteInEditMode : Attribute { }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
