// Unity stand-in: Collider.
namespace UnityEngine;

public class Collider : Component
{
}
