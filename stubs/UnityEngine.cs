// Stand-in for the Unity engine and the phone: only what the game's scripts call.
using System;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3();
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 right => new(1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a) => a * -1;
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistance)
        {
            Vector3 way = target + -current;
            float length = MathF.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
            return length <= maxDistance ? target : current + way * (maxDistance / length);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float Sign(float f) => f >= 0 ? 1 : -1;
        public static float MoveTowardsAngle(float current, float target, float maxDelta) => current + Math.Clamp(((target - current) % 360 + 540) % 360 - 180, -maxDelta, maxDelta);
    }

    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public static class Input { public static Vector3 acceleration; }
    /// <summary>
    /// This value is fixed here; Unity's deltaTime varies with each frame's duration.
    /// </summary>
    public static class Time { public static float deltaTime => 0.02f; }
    public static class Handheld { public static int vibrations; public static void Vibrate() => vibrations++; }
    public class Transform { public Vector3 localPosition, localEulerAngles; }
    public class GameObject { public bool activeSelf = true; public void SetActive(bool value) => activeSelf = value; }
    public class Collider { public string tag; public bool CompareTag(string tag) => this.tag == tag; }
    /// <summary>
    /// isPlaying stays true until Stop here; in Unity it turns false when a non-looping clip ends.
    /// </summary>
    public class AudioSource { public bool isPlaying; public void Play() => isPlaying = true; public void Stop() => isPlaying = false; }

    public class MonoBehaviour
    {
        public Transform transform = new Transform();
        public bool enabled = true;
        /// <summary>
        /// This calls only this object's method and throws if the method is missing; Unity's
        /// SendMessage reaches every script on the GameObject.
        /// </summary>
        public void SendMessage(string methodName, object value = null) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, value == null ? null : new[] { value });
    }
}
