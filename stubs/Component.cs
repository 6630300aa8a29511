// Unity stand-in: Component.
using System.Reflection;
namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => GetComponent<Renderer>();
	public Component GetComponent(Type t) => gameObject.GetComponent(t);
	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
	/// <summary>
	/// Only public methods are called, unlike Unity messages.
	/// </summary>
	internal void Call(string n, params object[] a) => GetType().GetMethod(n)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, a, null);
}
