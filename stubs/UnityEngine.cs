// Stands in for the Unity engine: only the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta)
            {
                return target;
            }
            float part = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * part, current.y + (target.y - current.y) * part, current.z + (target.z - current.z) * part);
        }
    }

    public class Object
    {
        public static T FindObjectOfType<T>()
        {
            // Unlike Unity, which skips inactive objects, this also returns components of inactive
            // ones.
            return GameObject.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }

        public static void Destroy(Object obj)
        {
            // Removes at once, and a component passed here removes nothing; Unity destroys after
            // the current frame and can destroy components.
            GameObject.scene.Remove(obj as GameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class AudioClip : Object { }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 facing;

        public void LookAt(Vector3 point)
        {
            facing = point;
        }
    }

    public class Animator : Component
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }

    public class Animation : Component
    {
        public string playing;

        public void CrossFade(string clip, float fadeLength)
        {
            playing = clip;
        }
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new List<GameObject>();
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform;
        public List<Component> components = new List<Component>();

        public GameObject()
        {
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.Find(o => o.tag == tag);
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                // An object with no such method in any component is skipped silently; Unity's
                // default logs an error then.
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed here, unlike Unity's per-frame measured value.
        /// </summary>
        public static float deltaTime = 0.02f; // 50 frames a second
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept only in memory, while Unity saves these between sessions.
        /// </summary>
        static Dictionary<string, float> values = new Dictionary<string, float>();

        public static float GetFloat(string key)
        {
            return values.GetValueOrDefault(key);
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }
    }
}
