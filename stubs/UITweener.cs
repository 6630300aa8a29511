// NGUI stand-in: UITweener runs tweenFactor 0 to 1 over duration.
using UnityEngine;

public class UITweener : MonoBehaviour
{
	public float duration = 1, tweenFactor;
	float dir;
	public void PlayForward() => dir = 1;
	public void PlayReverse() => dir = -1;
	public void ResetToBeginning() => tweenFactor = 0;
	public void Update() => tweenFactor = Mathf.Clamp(tweenFactor + dir * Time.deltaTime / duration, 0, 1);
}
