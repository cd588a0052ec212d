// Stand-in for the Unity engine's value types and built-in components that the game calls: plain
// data, with no physics simulation, no rendering and no audio output.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Quaternion
    {
        /// <summary>
        /// Has no fields, so identity here is a bare default value, unlike Unity, whose identity is
        /// (0, 0, 0, 1).
        /// </summary>
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        static byte Byte(float f) => (byte)Math.Round(Math.Clamp(f, 0, 1) * 255);
        public static implicit operator Color32(Color c) => new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        static byte Lerp(byte from, byte to, float t) => (byte)(from + (to - from) * t);

        /// <summary>t is clamped to [0, 1].</summary>
        public static Color32 Lerp(Color32 a, Color32 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Color32(Lerp(a.r, b.r, t), Lerp(a.g, b.g, t), Lerp(a.b, b.b, t), Lerp(a.a, b.a, t));
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public class Texture : Object { }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Mesh
    {
        public Color32[] colors32;
    }

    public class MeshFilter : Component
    {
        public Mesh mesh = new Mesh();
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public enum ForceMode2D { Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>A mass of 1: an impulse adds itself to the velocity.</summary>
        public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
    }

    public class FixedJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public float dampingRatio, frequency;
        public Vector2 connectedAnchor;
        public bool autoConfigureConnectedAnchor = true;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    /// <summary>A contact that the host reports, seen from the object that it reaches.</summary>
    public class Collision2D
    {
        public GameObject gameObject;
        public Rigidbody2D rigidbody;

        public Collision2D(GameObject other)
        {
            gameObject = other;
            rigidbody = other.GetComponent<Rigidbody2D>();
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        /// <summary>
        /// Only Pause clears isPlaying in this stub, while in Unity it also turns false once a clip
        /// that does not loop reaches its end.
        /// </summary>
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }
}
