// Stand-in for the Unity engine's maths and clock types (Vector3, Quaternion, Mathf, Random, Time,
// Color): only the members the scripts call, the rotation maths handed to System.Numerics.
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }

        internal N.Vector3 Numerics => new N.Vector3(x, y, z);

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            N.Vector3 to = target.Numerics - current.Numerics;
            float distance = to.Length();
            if (distance <= maxDistanceDelta || distance == 0) return target;
            return new Vector3(current.Numerics + to / distance * maxDistanceDelta);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.Numerics - b.Numerics);

        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.Numerics / d);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.Numerics * d);

        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        internal Quaternion(N.Quaternion q)
        {
            x = q.X;
            y = q.Y;
            z = q.Z;
            w = q.W;
        }

        internal N.Quaternion Numerics => new N.Quaternion(x, y, z, w);

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        // The rotation that turns the local forward (+z) onto forward, keeping the world up.
        public static Quaternion LookRotation(Vector3 forward)
        {
            // A zero forward normalizes to NaN here, so the rotation comes out NaN; Unity returns
            // the identity rotation for a zero viewing vector.
            N.Vector3 z = N.Vector3.Normalize(forward.Numerics);
            N.Vector3 x = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, z));
            N.Vector3 y = N.Vector3.Cross(z, x);
            var m = new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
            return new Quaternion(N.Quaternion.CreateFromRotationMatrix(m));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(N.Quaternion.Slerp(a.Numerics, b.Numerics, System.Math.Clamp(t, 0, 1)));
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) => System.Math.Abs(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is excluded, as for the engine's int overload.
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;
    }
}
