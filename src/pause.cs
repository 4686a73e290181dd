using UnityEngine;

/// <summary>The pause menu: multi asks for a restart, val 1 shows the custom cursor.</summary>
public class pause : MonoBehaviour
{
	public bool multi;
	public int val;
}
