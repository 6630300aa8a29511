// Unity stand-in: Vector4.
namespace UnityEngine;

public record struct Vector4(float x, float y, float z, float w);
