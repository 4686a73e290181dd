/*
 * Sets the livre_animation clip to loop, reapplying the setting every frame.
 */
using UnityEngine;

public class livre_animation : MonoBehaviour {

	void Update () {
	
		animation["livre_animation"].wrapMode = WrapMode.Loop;
	}
}
