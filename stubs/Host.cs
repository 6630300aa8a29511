// The host engine's loop, used by example/ and tests/: Frame runs one frame, Clear empties the world.
namespace UnityEngine;

public static class Host
{
	public static void Frame()
	{
		// A fixed 1/60 second a frame, where Unity's deltaTime follows real time.
		Time.deltaTime = 1 / 60f;
		Time.time += Time.deltaTime;
		MonoBehaviour[] bs = GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.comps).OfType<MonoBehaviour>().ToArray();
		foreach(MonoBehaviour b in bs)
			if(!b.awoken && (b.awoken = true))
				b.Call("Awake");
		foreach(MonoBehaviour b in bs)
			if(b.enabled && !b.started && (b.started = true))
				b.Call("Start");
		foreach(MonoBehaviour b in bs)
			if(b.enabled && b.gameObject.activeSelf)
				b.Call("Update");
		foreach(GameObject g in GameObject.all.ToArray())
			foreach(Component c in g.comps.ToArray())
				if(c is MonoBehaviour m && m.awoken)
					m.Tick();
				else if(c is Rigidbody r && r.constraints != RigidbodyConstraints.FreezeAll)
					r.transform.position += r.velocity * Time.deltaTime;
	}

	public static void Clear()
	{
		GameObject.all.Clear();
		Time.time = 0;
	}
}
