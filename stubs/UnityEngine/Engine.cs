// Stands in for the Unity engine, host side (none of this is Unity's API): does the engine's part
// for the example and the tests. It builds scenes, runs frames, presses keys and sets inspector
// fields. A frame runs, in Unity's order: the Starts due, FixedUpdate, the trigger messages,
// Update, the Invokes and coroutines due, then the destroys and the scene load asked for.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float due)> destroyQueue = new List<(Object, float)>();
        internal static int frame;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        /// <summary>
        /// Registers the builder of the scene with that build index.
        /// </summary>
        public static void AddScene(int buildIndex, Action build)
        {
            scenes[buildIndex] = build;
        }

        /// <summary>
        /// Empties the scene, the registered scenes, the keys, the clock and the saved settings.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject obj in objects.ToArray())
            {
                Remove(obj);
            }
            scenes.Clear();
            destroyQueue.Clear();
            Input.held.Clear();
            Input.pressed.Clear();
            Input.down.Clear();
            Time.time = 0f;
            Time.timeScale = 1f;
            SceneManager.active = 0;
            SceneManager.pending = null;
            PlayerPrefs.DeleteAll();
        }

        /// <summary>
        /// Takes the object and its children out of the scene, to be cloned by Instantiate.
        /// </summary>
        public static GameObject Prefab(GameObject obj)
        {
            objects.Remove(obj);
            foreach (Transform child in obj.transform.children)
            {
                Prefab(child.gameObject);
            }
            return obj;
        }

        /// <summary>
        /// The objects of the scene with that name; a clone's name ends in "(Clone)".
        /// </summary>
        public static List<GameObject> FindAll(string name)
        {
            return objects.FindAll(obj => obj.name == name);
        }

        /// <summary>
        /// Sets a field by name, private or public, as the inspector does.
        /// </summary>
        public static void Set(Object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// The key goes down before the next frame and stays held until released.
        /// </summary>
        public static void Press(KeyCode key)
        {
            Input.held.Add(key);
            Input.pressed.Add(key);
        }

        public static void Release(KeyCode key)
        {
            Input.held.Remove(key);
        }

        /// <summary>
        /// Runs frames of the given step for the given seconds of unscaled time.
        /// </summary>
        public static void Run(float seconds, float step = 1f / 60)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++)
            {
                Frame(step);
            }
        }

        public static void Frame(float step = 1f / 60)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.down.Clear();
            Input.down.UnionWith(Input.pressed);
            Input.pressed.Clear();
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (Runs(behaviour) && !behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            behaviours = behaviours.FindAll(b => b.started);
            ForEach(behaviours, b => Send(b, "FixedUpdate"));
            Physics2D.Step();
            ForEach(behaviours, b => Send(b, "Update"));
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                behaviour.RunDue();
            }
            foreach (var entry in destroyQueue.ToArray())
            {
                if (entry.due <= Time.time)
                {
                    destroyQueue.Remove(entry);
                    Remove(entry.obj);
                }
            }
            if (SceneManager.pending is int index)
            {
                SceneManager.pending = null;
                foreach (GameObject obj in objects.ToArray())
                {
                    Remove(obj);
                }
                SceneManager.active = index;
                scenes[index]();
            }
        }

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (Object part in map.Values)
            {
                for (Type type = part.GetType(); type != typeof(Component) && type != typeof(GameObject); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(part) is Object value && map.TryGetValue(value, out Object mapped))
                        {
                            field.SetValue(part, mapped);
                        }
                    }
                }
            }
            return copy;
        }

        static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.layer = original.layer;
            copy.SetActive(original.activeSelf);
            copy.transform.localScale = original.transform.localScale;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component component in original.components)
            {
                Component clone = component.Copy();
                clone.gameObject = copy;
                clone.OnCloned();
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.SetParent(copy.transform);
                childCopy.transform.position = copy.transform.position + (child.position - original.transform.position);
            }
            return copy;
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    Remove(child.gameObject);
                }
                objects.Remove(gameObject);
            }
            obj.destroyed = true;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject obj in objects.ToArray())
            {
                foreach (Component component in obj.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        found.Add(behaviour);
                    }
                }
            }
            return found;
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour.alive && behaviour.gameObject.activeInHierarchy;
        }

        static void ForEach(List<MonoBehaviour> behaviours, Action<MonoBehaviour> call)
        {
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (Runs(behaviour))
                {
                    call(behaviour);
                }
            }
        }

        /// <summary>
        /// Sends a message to every script of the object that is alive and active.
        /// </summary>
        internal static void SendAll(GameObject obj, string method, Collider2D other)
        {
            foreach (Component component in obj.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && Runs(behaviour))
                {
                    Send(behaviour, method, other);
                }
            }
        }

        /// <summary>
        /// Calls the method of that name, private or public, where the script has one.
        /// </summary>
        internal static void Send(MonoBehaviour behaviour, string method, params object[] args)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                info?.Invoke(behaviour, info.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
