// Unity stand-in: GameObject; all holds the world.
namespace UnityEngine;

public class GameObject : Object
{
	internal static List<GameObject> all = new();
	internal List<Component> comps = new();
	public string name;
	public int layer;
	public bool activeSelf = true;
	public Transform transform;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	/// <summary>
	/// This only sets the flag; Unity runs a first Awake at once, while here it waits for the next
	/// Host.Frame.
	/// </summary>
	public void SetActive(bool a) => activeSelf = a;

	public T AddComponent<T>() where T : Component, new()
	{
		T c = new() { gameObject = this };
		comps.Add(c);
		return c;
	}

	public Component GetComponent(Type t) => comps.Find(t.IsInstanceOfType);
	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

	public void SendMessage(string n, object a = null)
	{
		foreach(Component c in comps.ToArray())
			c.Call(n, a == null ? [] : [a]);
	}

	public static GameObject Find(string n) => all.Find(g => g.activeSelf && g.name == n);
}
