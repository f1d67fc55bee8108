// Stand-in for the Unity engine's parts and services that the game's scripts call: Renderer,
// AudioSource, ParticleSystem, the 2D colliders, Camera, Input, Cursor, Application, WaitForSeconds
// and RequireComponent. Nothing is drawn or heard: a sound played, a level loaded and an address
// opened each print one line.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder;

        /// <summary>The object's box: position plus and minus half its scale.</summary>
        public Bounds bounds
        {
            get { return Engine.Box(transform); }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound " + name);
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
    }

    /// <summary>Screen and world are the same in x and y.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public static class Input
    {
        /// <summary>Set by the host as it moves the mouse.</summary>
        public static Vector3 mousePosition;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>The level loads at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            Engine.pendingLevel = index;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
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

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }
}
