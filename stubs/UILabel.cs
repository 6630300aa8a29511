// NGUI stand-in: UILabel.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
