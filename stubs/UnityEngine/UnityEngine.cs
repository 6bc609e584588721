// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: only the
// members that the game's scripts and the example call, so that they build and run as a library.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class ScriptableObject : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    [Serializable]
    public struct Vector2
    {
        public float x;
        public float y;
    }

    public class GameObject : Object
    {
        const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Adds the component and runs its Awake, as the engine does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            Invoke(component, "Awake");
            return component;
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on every component that has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                Invoke(component, methodName);
            }
        }

        static void Invoke(Component component, string methodName)
        {
            component.GetType().GetMethod(methodName, Methods, Type.EmptyTypes)?.Invoke(component, null);
        }
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// There is no speaker here: the clip is announced on standard output instead.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("AudioSource " + name + " plays " + clip.name);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The int version excludes max, as the engine's does.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}
