// Stand-in for the Unity engine (not the engine): only what the game's scripts and the host call.
using System;

namespace UnityEngine;

public struct Quaternion
{
    public float x;
    public float y;
    public float z;
    public float w;

    public static Quaternion identity => new Quaternion { w = 1 };

    // Rotation by the given degrees about z, then x, then y.
    public static Quaternion Euler(float x, float y, float z)
    {
        double half = Math.PI / 360;
        double cx = Math.Cos(x * half), sx = Math.Sin(x * half);
        double cy = Math.Cos(y * half), sy = Math.Sin(y * half);
        double cz = Math.Cos(z * half), sz = Math.Sin(z * half);
        return new Quaternion
        {
            x = (float)(sx * cy * cz + cx * sy * sz),
            y = (float)(cx * sy * cz - sx * cy * sz),
            z = (float)(cx * cy * sz - sx * sy * cz),
            w = (float)(cx * cy * cz + sx * sy * sz),
        };
    }
}
