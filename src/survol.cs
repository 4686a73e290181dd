/*
 * Draws two buttons and logs which one the pointer is over, using the tooltip each button carries.
 */
using UnityEngine;

public class survol : MonoBehaviour {
	public string hover;
	void OnGUI() {
		GUI.Button(new Rect(10, 10, 100, 20), new GUIContent("Button 1", "Button 1"));
		GUI.Button(new Rect(110, 10, 100, 20), new GUIContent("Button 2", "Button 2"));
		// Update reads the value stored by the most recent GUI pass.
		hover = GUI.tooltip; // tooltip State
	}
	
	void Update () {
		if (hover == "Button 1")
			Debug.Log("Hovering Button 1");
		
		if (hover == "Button 2")
			Debug.Log("Hovering Button 2");
	}
}
