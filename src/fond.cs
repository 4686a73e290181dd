/*
 * At Start, sizes the attached GUITexture to the full screen and offsets it by about −0.47W and
 * −0.08H from the object's position.
 */
using System;

[Serializable]
public class fond : UnityEngine.MonoBehaviour
{
	UnityEngine.GUITexture myGUITexture;
	  public void Start()
	{
	    myGUITexture = gameObject.GetComponent<UnityEngine.GUITexture>();

	    myGUITexture.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width / 1.89f - UnityEngine.Screen.width, UnityEngine.Screen.height / 1.09f - UnityEngine.Screen.height, UnityEngine.Screen.width, UnityEngine.Screen.height);
    }
}
