// Stand-in for the Unity engine: the plain values and helpers that the scripts call.

namespace UnityEngine
{
    /// <summary>
    /// A point or velocity in the plane.
    /// </summary>
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// A position or scale; the plane queries take its x and y.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static implicit operator Vector2(Vector3 value) => new Vector2(value.x, value.y);
    }

    /// <summary>
    /// A rotation; the stand-in keeps none, so only the identity is there.
    /// </summary>
    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    /// <summary>
    /// A set of layers, one bit a layer.
    /// </summary>
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    /// <summary>
    /// The maths helpers that the scripts call.
    /// </summary>
    public static class Mathf
    {
        public static float Abs(float value) => System.Math.Abs(value);
    }

    /// <summary>
    /// Random numbers from a seed that the host may set.
    /// </summary>
    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        /// <summary>
        /// A whole number from min up to max, max left out.
        /// </summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    /// <summary>
    /// The length of the scene's current step.
    /// </summary>
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
