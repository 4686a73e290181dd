using UnityEngine;

/// <summary>The game's language, chosen on the menu: 0 English, other values French (InstructionsScreen reads 2 as French).</summary>
public class MainMenu : MonoBehaviour
{
	static public int newlangue;
}
