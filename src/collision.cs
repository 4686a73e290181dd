using UnityEngine;

/// <summary>The player's pick-ups; memscore is true once the score is shown.</summary>
public class collision : MonoBehaviour
{
	static public bool memscore;
}
