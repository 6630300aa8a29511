// Unity stand-in: RigidbodyConstraints.
namespace UnityEngine;

public enum RigidbodyConstraints { None, FreezeAll }
