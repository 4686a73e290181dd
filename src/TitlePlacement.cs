/*
 * Places the attached GUITexture once at Start: half a screen left of the object, bottom at H/3.8,
 * sized W/3 by H/4.5.
 */
using System;

[Serializable]
public class TitlePlacement : UnityEngine.MonoBehaviour
{
    
    UnityEngine.GUITexture myGUITexture;
	  public void Start()
	{
		myGUITexture = gameObject.GetComponent<UnityEngine.GUITexture>();
		myGUITexture.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width, UnityEngine.Screen.height / 3.8f, UnityEngine.Screen.width / 3, UnityEngine.Screen.height / 4.5f);
	}

}
