// Unity stand-in: MonoBehaviour; Tick runs its due coroutines and invokes.
using System.Collections;
namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
	internal bool awoken, started;
	List<(IEnumerator e, float t)> routines = new();
	List<(string n, float t, float rate)> invokes = new();

	/// <summary>
	/// Only WaitForSeconds delays here; any other yield resumes at the next Tick, and no Coroutine
	/// handle is returned as in Unity.
	/// </summary>
	public void StartCoroutine(IEnumerator e)
	{
		if(e.MoveNext())
			routines.Add((e, Time.time + (e.Current is WaitForSeconds w ? w.seconds : 0)));
	}

	public void InvokeRepeating(string n, float delay, float rate) => invokes.Add((n, Time.time + delay, rate));
	public void CancelInvoke() => invokes.Clear();
	public void CancelInvoke(string n) => invokes.RemoveAll(i => i.n == n);
	public bool IsInvoking(string n) => invokes.Exists(i => i.n == n);

	internal void Tick()
	{
		foreach(var r in routines.ToArray())
			if(r.t <= Time.time && routines.Remove(r))
				StartCoroutine(r.e);
		foreach(var i in invokes.ToArray())
			if(i.t <= Time.time && invokes.Remove(i))
			{
				invokes.Add((i.n, i.t + i.rate, i.rate));
				Call(i.n);
			}
	}
}
