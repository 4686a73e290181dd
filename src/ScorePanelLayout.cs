/*
 * While collision.memscore is set, FixedUpdate repositions the attached GUITexture on each physics
 * step, to about x −0.19W and y −0.54H, sized W/2.3 by H/1.3.
 */
using System;

[Serializable]
public class ScorePanelLayout : UnityEngine.MonoBehaviour
{
    UnityEngine.GUITexture myGUITexture;
	  public void Start()
	{
		myGUITexture = gameObject.GetComponent<UnityEngine.GUITexture>();
	}
  
  	public void FixedUpdate()
	{   	
    if(collision.memscore)
    myGUITexture.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width - (UnityEngine.Screen.width / 0.84f), UnityEngine.Screen.height - (UnityEngine.Screen.height / 0.65f), UnityEngine.Screen.width / 2.3f, UnityEngine.Screen.height / 1.3f);	
    }
}
