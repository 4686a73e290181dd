using UnityEngine;

/// <summary>The boat's controls; script is true while the player steers the boat.</summary>
public class barque_controller : MonoBehaviour
{
	static public bool script;
}
