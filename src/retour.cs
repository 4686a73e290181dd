/*
 * Creates a touch button in Start. On its touch-up, or on Return or the 360_AButton button, it
 * loads levelToLoad, or, when demo is ticked, sets fondfin.demo so the ending slides start.
 */
using System;

[Serializable]
public class retour : UnityEngine.MonoBehaviour
{
    public string levelToLoad;
	public bool demo;
	  public void Start()
	{
		UIContinuousButton spriteButton = UIContinuousButton.create("fermer-simple.png","fermer-appuyer.png",0,0);

		spriteButton.positionFromTopLeft( .85f, .41f);
		// Screens narrower than 800 get a 0.6 scale, and others get 1.1.
		if (UnityEngine.Screen.width < 800)
		spriteButton.scaleTo( 1e-11f,new UnityEngine.Vector3(.6f,.6f,.6f), Easing.Sinusoidal.easeOut);
		else
		spriteButton.scaleTo( 1e-11f,new UnityEngine.Vector3(1.1f,1.1f,1.1f), Easing.Sinusoidal.easeOut);
		
		spriteButton.centerize();  
		spriteButton.onTouchUpInside +=  this.onTouchUpInsideOptionsButton;
		
	}
	  
  	  public void Update() 

	{
        // Makes the same decision as the touch handler below, so the two copies must be kept
        // matching.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return) || UnityEngine.Input.GetButtonDown("360_AButton"))
				{
					if(!demo)
				{UnityEngine.Application.LoadLevel(levelToLoad);
					}
			else
			{
						fondfin.demo = true;
				
				}
				}

	}
	  public void onTouchUpInsideOptionsButton( object button) 
	{
				if(!demo)
				{UnityEngine.Application.LoadLevel(levelToLoad);
					}
			else
			{
						fondfin.demo = true;
				
				}
				

	}
}
