using UnityEngine;

/// <summary>The player: debut holds during the intro, changeanim while the animation changes.</summary>
public class Perso : MonoBehaviour
{
	static public bool debut;
	static public bool changeanim;
}
