using UnityEngine;

/// <summary>The player's score.</summary>
public class score : MonoBehaviour
{
	static public int newScore;
}
