using UnityEngine;

/// <summary>The bus path; activebus is raised as the bus leaves without the player.</summary>
public class courbe : MonoBehaviour
{
	static public bool activebus;
}
