// Stand-in for the Unity engine, which is not on these machines: objects, components, vectors, randomness,
// and the scene as the list of objects that Instantiate made.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public static readonly List<GameObject> Scene = new List<GameObject>();
        public string name;

        /// <summary>
        /// This stub builds a fresh object holding only a new T at the position and lists it in
        /// Scene, unlike Unity, which copies the original with all its components.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component, new()
        {
            var copy = new GameObject(original.gameObject.name + "(Clone)");
            copy.transform.position = position;
            Scene.Add(copy);
            return copy.AddComponent<T>();
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform = new Transform();
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component { }

    /// <summary>
    /// This stub's Transform is a plain class with only a position, not a Component as in Unity.
    /// </summary>
    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector2
    {
        public float x, y;
        public static Vector2 operator *(Vector2 a, float d) => new Vector2 { x = a.x * d, y = a.y * d };
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(float d, Vector3 a) => new Vector3(d * a.x, d * a.y, d * a.z);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    public static class Random
    {
        public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);

        public static Vector2 insideUnitCircle
        {
            get
            {
                float angle = Range(0f, 2f * MathF.PI), radius = MathF.Sqrt(Range(0f, 1f));
                return new Vector2 { x = radius * MathF.Cos(angle), y = radius * MathF.Sin(angle) };
            }
        }
    }
}
