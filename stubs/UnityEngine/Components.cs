/*
 * Stand-in for Unity's Collider2D, SpriteRenderer, Sprite, AudioSource, AudioListener, Camera and
 * UnityEngine.UI.Text. Nothing is drawn or heard: a sound played writes one line, and the camera
 * is orthographic, centred on (0, 0), 5 world units from centre to top, on a 1280x720 screen.
 */
using System;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }

    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            if (!AudioListener.pause)
                Console.WriteLine("sound: " + name);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Camera : Behaviour
    {
        internal const float width = 1280, height = 720, halfHeight = 5, z = -10;
        internal const float halfWidth = halfHeight * width / height;
        static readonly Camera mainCamera = new Camera();

        public static Camera main { get { return mainCamera; } }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return new Vector3((position.x - 0.5f) * 2 * halfWidth, (position.y - 0.5f) * 2 * halfHeight, position.z + z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / width, position.y / height, position.z));
        }

        internal Vector3 WorldToScreenPoint(Vector3 position)
        {
            return new Vector3((position.x / (2 * halfWidth) + 0.5f) * width, (position.y / (2 * halfHeight) + 0.5f) * height, position.z - z);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
    }
}
