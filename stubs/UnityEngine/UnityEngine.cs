// Zastępstwo silnika Unity (stand-in): tylko to, czego używają skrypty i gospodarz z example/.
// Nie jest to silnik: nie ma fizyki, renderowania ani dźwięku, tylko ich zapis.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
    public class Object
    {
        public string name;

        //zniszczony obiekt opuszcza scenę: bez klatek i kontaktów
        public static void Destroy(Object obj)
        {
            // Unity delays destruction until after the current frame's update loop; this stub
            // removes the GameObject from the scene at once, so Find gives null in the same frame.
            // Passing a component removes nothing.
            GameObject.scene.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        //żywe obiekty sceny
        public static List<GameObject> scene = new List<GameObject>();

        private List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        //wywołuje metodę o tej nazwie w każdym komponencie, także prywatną
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // With default options, Unity logs an error when no component has the method; this
                // stub skips it silently. It also passes the value only to methods that declare
                // parameters.
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Rotate(float x, float y, float z)
        {
            eulerAngles = eulerAngles + new Vector3(x, y, z);
        }
    }

    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }
    }

    //urządzenie dźwięku: zapisuje, że zagrało
    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Animation : Component
    {
        public List<string> clips = new List<string>();
        public string playing;

        public bool Play(string animation)
        {
            if (!clips.Contains(animation))
            {
                return false;
            }
            playing = animation;
            return true;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return $"({x:F2}, {y:F2}, {z:F2})";
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public enum KeyCode
    {
        Mouse0,
        Alpha1,
        Alpha2,
        Alpha3,
        Alpha4
    }

    //klawisz wciśnięty / puszczony przez gospodarza w tej klatce
    public static class Input
    {
        public static KeyCode? pressed;
        public static KeyCode? released;

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed == key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return released == key;
        }
    }

    //renderer: zapisuje okienka narysowane w tej klatce
    public static class GUI
    {
        public static List<string> boxes = new List<string>();

        public static void Box(Rect position, string text)
        {
            boxes.Add(text);
        }
    }

    public static class Screen
    {
        public static int width = 1280;
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }
}
