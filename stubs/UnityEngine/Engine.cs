// Stand-in for the Unity engine: the frame clock, mouse input, maths, random numbers and the console log.
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The length of one frame; the host sets it.</summary>
        public static float deltaTime = 0.02f;
        public static float time;
        public static int frameCount;
    }

    public static class Input
    {
        internal static bool mouseButton0;

        /// <summary>The host presses the button for the next frame.</summary>
        public static void Press() { mouseButton0 = true; }

        /// <summary>
        /// Only button 0 can ever read as pressed in this stub, while Unity reports every mouse
        /// button.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && mouseButton0; }
    }

    public static class Mathf
    {
        public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
        public static float Abs(float value) { return value < 0 ? -value : value; }
        public static float Clamp01(float value) { return value < 0 ? 0 : value > 1 ? 1 : value; }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static int Range(int min, int max) { return random.Next(min, max); }
        /// <summary>
        /// NextDouble never returns 1, whereas Unity's Random.value can return 1.
        /// </summary>
        public static float value { get { return (float)random.NextDouble(); } }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
        public static void LogError(object message) { System.Console.WriteLine("Error: " + message); }
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class HideInInspector : System.Attribute
    {
    }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute
    {
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 up { get { return new Vector2(0, 1); } }
        public static Vector2 down { get { return new Vector2(0, -1); } }
        public static Vector2 operator *(Vector2 v, float d) { return new Vector2(v.x * d, v.y * d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
        }
    }
}
