// Unity stand-in: Texture.
namespace UnityEngine;

public class Texture
{
	public int width, height;
}
