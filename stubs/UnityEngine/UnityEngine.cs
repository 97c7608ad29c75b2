// Stand-in for the Unity engine, which can't run here: only the members that src/, example/ and
// tests/ call, kept in memory. No physics, rendering or animation clips.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's loop: a clock advanced a frame at a time, which resumes each coroutine whose
    /// wait has run out, and a new scene, which drops every object and coroutine.
    /// </summary>
    public static class Engine
    {
        public static float time;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();

        public static int RunningCoroutines => coroutines.Count;

        public static void NewScene()
        {
            objects.Clear();
            coroutines.Clear();
        }

        /// <summary>
        /// Only moves the clock and resumes due coroutines; unlike Unity, no Start or Update is
        /// ever called.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.wakeTime <= time)
                {
                    coroutine.Step();
                }
            }
        }
    }

    public class Coroutine
    {
        readonly IEnumerator routine;
        internal float wakeTime;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal void Step()
        {
            if (routine.MoveNext())
            {
                wakeTime = Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f);
            }
            else
            {
                Engine.coroutines.Remove(this);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();
        public string name;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public static GameObject Find(string name)
        {
            // Checks only the object's own active flag, unlike Unity, which also skips objects
            // under an inactive parent.
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Looks at this object first, then down its children.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            return GetComponent<T>() ?? transform.children.Select(t => t.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine up to its first yield at once; the clock resumes it after that.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            Engine.coroutines.Remove(coroutine);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// Plain fields that parenting never changes, unlike Unity, where position and eulerAngles
        /// are world values derived from the parent chain.
        /// </summary>
        public Vector3 position;
        public Vector3 eulerAngles;

        public Transform parent
        {
            get
            {
                return parentTransform;
            }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>
        /// Finds a child by name, inactive ones too.
        /// </summary>
        public Transform Find(string name)
        {
            return children.FirstOrDefault(t => t.gameObject.name == name);
        }

        public void Rotate(float x, float y, float z)
        {
            // Adds the angles, unlike Unity, which composes them as a rotation in local space.
            eulerAngles = eulerAngles + new Vector3(x, y, z);
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        T Get<T>(string name)
        {
            return parameters.TryGetValue(name, out object value) ? (T)value : default;
        }

        /// <summary>
        /// Creates any parameter on its first set, whereas Unity only changes parameters its
        /// controller defines and warns about others.
        /// </summary>
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public bool GetBool(string name) => Get<bool>(name);
        public int GetInteger(string name) => Get<int>(name);
        public float GetFloat(string name) => Get<float>(name);
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
    }

    public class CharacterController : Component
    {
        public void Move(Vector3 motion)
        {
            // Moves by the full motion with no collision, unlike Unity.
            transform.position = transform.position + motion;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0f, 1f, 0f);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1f;

        /// <summary>
        /// Kept within 0–1, as the engine does.
        /// </summary>
        public float fillAmount
        {
            get
            {
                return fill;
            }
            set
            {
                fill = Math.Clamp(value, 0f, 1f);
            }
        }
    }
}
