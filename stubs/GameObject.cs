// Stand-in of the Unity engine, not the engine: objects, components and the transform tree, with
// only the members that the album scripts, the example and the tests use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, whereas Unity's new GameObject gets
            // a plain Transform.
            transform = AddComponent<RectTransform>();
            EngineLoop.objects.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // Activating an object plays each of its Animations that is set to play automatically.
        public void SetActive(bool value)
        {
            if (value && !activeSelf)
            {
                foreach (Component c in components)
                {
                    Animation a = c as Animation;
                    if (a != null && a.playAutomatically)
                        a.playingUntil = EngineLoop.now + Animation.clipLength;
                }
            }
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                    return found;
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                    found.Add(t);
            }
            return found.ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake and OnEnable during AddComponent on an active object, but this
            // stub sends no message here; Start waits for the next EngineLoop.Step.
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string name
        {
            get { return gameObject.name; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition = new Vector3(0f, 0f, 0f);
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent { get; private set; }
        readonly List<Transform> children = new List<Transform>();

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform p)
        {
            if (parent != null)
                parent.children.Remove(this);
            parent = p;
            if (p != null)
                p.children.Add(this);
        }

        public void SetAsLastSibling()
        {
            // A root object is left as it is in this stub, whereas Unity moves it to the end of
            // the scene's root objects.
            if (parent != null)
                SetParent(parent);
        }
    }

    public class RectTransform : Transform
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        // Runs the routine to its first yield now; the engine's loop resumes it when its wait is over.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(routine);
            if (c.Advance())
                coroutines.Add(c);
            return c;
        }
    }

    public class Animation : Component
    {
        // There are no assets, so every clip is given this length in milliseconds.
        internal const long clipLength = 1000;
        internal long playingUntil;
        public bool playAutomatically;

        public bool isPlaying
        {
            get { return EngineLoop.now < playingUntil; }
        }
    }

    public class Sprite
    {
        public string name;
    }
}
