using UnityEngine;

/// <summary>The house; maison is true while the player is inside it.</summary>
public class varmaison : MonoBehaviour
{
	static public bool maison;
}
