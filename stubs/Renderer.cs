// Unity stand-in: Renderer, with one material.
namespace UnityEngine;

public class Renderer : Component
{
	public Material material = new();
	public Material sharedMaterial => material;
}
