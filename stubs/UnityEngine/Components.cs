// Stands in for the Unity engine's sprites, 2D physics bodies, animator and camera: nothing is drawn or simulated.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool flipX;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new();
        /// <summary>
        /// SetBool stores any name here, while Unity warns and ignores a parameter the controller
        /// does not define.
        /// </summary>
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other) => gameObject = other;
        public GameObject gameObject { get; }
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;
        /// <summary>
        /// Screen size is a fixed, settable 800 by 600 here; in Unity these are read-only and come
        /// from the display.
        /// </summary>
        public int pixelWidth = 800, pixelHeight = 600;

        public static Camera main => Engine.scene.FirstOrDefault(g => Engine.Live(g) && g.tag == "MainCamera")?.GetComponent<Camera>();
        float PixelsPerUnit => pixelHeight / (2f * orthographicSize);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + pixelWidth / 2f, (p.y - c.y) * PixelsPerUnit + pixelHeight / 2f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3((p.x - pixelWidth / 2f) / PixelsPerUnit + c.x, (p.y - pixelHeight / 2f) / PixelsPerUnit + c.y, p.z + c.z);
        }
    }
}
