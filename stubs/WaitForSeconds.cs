// Unity stand-in: WaitForSeconds.
namespace UnityEngine;

public record WaitForSeconds(float seconds);
