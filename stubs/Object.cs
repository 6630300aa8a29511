// Unity stand-in: Object.
namespace UnityEngine;

public class Object
{
	public static implicit operator bool(Object o) => o != null;
}
