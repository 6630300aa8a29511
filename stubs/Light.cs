// Unity stand-in: Light.
namespace UnityEngine;

public class Light : Behaviour
{
}
