// Unity stand-in: Material.
namespace UnityEngine;

/// <summary>
/// Made without a shader here; Unity's Material needs one.
/// </summary>
public class Material
{
	public int renderQueue;
	public Texture mainTexture;
	Dictionary<string, Vector4> vectors = new();
	public void SetVector(string n, Vector4 v) => vectors[n] = v;
	public Vector4 GetVector(string n) => vectors[n];
	Dictionary<string, Vector2> offsets = new();
	public void SetTextureOffset(string n, Vector2 o) => offsets[n] = o;
	public Vector2 GetTextureOffset(string n) => offsets[n];
}
