/*
 * Plays a timed overlay once the static demo flag is set, as retour does. OnGUI draws texture[0]
 * over the screen, and coroutines set slide1, slide2 and slide3 so that texture[1], [2] and [3]
 * appear in turn. Each OnGUI call starts a new coroutine for the stage reached, so the first one
 * to finish sets the flag. The last stage also checks Return or the 360_AButton button to load
 * levelToLoad. texture needs four entries.
 */
using System;
using System.Collections;

[Serializable]
public class fondfin : UnityEngine.MonoBehaviour
{
	UnityEngine.GUITexture myGUITexture;
	[NonSerialized]
	public static bool demo;
	public string levelToLoad;
	public bool slide1,slide2, slide3;
    public UnityEngine.Texture2D [] texture;
	  public void Start()
	{
		myGUITexture = gameObject.GetComponent<UnityEngine.GUITexture>();
		myGUITexture.pixelInset = new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width, UnityEngine.Screen.height / 2 - UnityEngine.Screen.height, UnityEngine.Screen.width, UnityEngine.Screen.height);
	}

	public void OnGUI()

	{
		if (demo) 
		
		{

						// W/1 − W is 0 and H/0.999999 − H is a tiny fraction of a pixel, so the
						// picture fills the screen from the top-left corner.
						UnityEngine.GUI.DrawTexture (new UnityEngine.Rect (UnityEngine.Screen.width / 1 - UnityEngine.Screen.width, UnityEngine.Screen.height / 0.999999f - UnityEngine.Screen.height, UnityEngine.Screen.width, UnityEngine.Screen.height), texture [0]);
						StartCoroutine (SLIDE1M ());
				if (slide1) 
				{
					UnityEngine.GUI.DrawTexture (new UnityEngine.Rect (UnityEngine.Screen.width / 6, UnityEngine.Screen.height / 0.999999f - UnityEngine.Screen.height, UnityEngine.Screen.width/1.5f, UnityEngine.Screen.height / 3), texture [1]);
					StartCoroutine(SLIDE2M());
					
					if(slide2)
					{
	UnityEngine.GUI.DrawTexture (new UnityEngine.Rect (UnityEngine.Screen.width / 0.86f - UnityEngine.Screen.width, UnityEngine.Screen.height / 0.76f - UnityEngine.Screen.height, UnityEngine.Screen.width/1.5f, UnityEngine.Screen.height / 3), texture [2]);
	StartCoroutine(SLIDE3M());
					}
				if(slide3)	UnityEngine.GUI.DrawTexture (new UnityEngine.Rect (UnityEngine.Screen.width / 0.96f - UnityEngine.Screen.width, UnityEngine.Screen.height / 0.6f - UnityEngine.Screen.height, UnityEngine.Screen.width/1.1f, UnityEngine.Screen.height / 3), texture [3]);
				}
						
				}
		}

	public IEnumerator SLIDE1M ()
	{
		
	// suspend execution for 0.5 seconds
		yield return new UnityEngine.WaitForSeconds (0.5f);
		slide1 = true;
	}


	public IEnumerator SLIDE2M ()
	{
		
	// suspend execution for 1.5 seconds
		yield return new UnityEngine.WaitForSeconds (1.5f);
		slide2 = true;
	}


	public IEnumerator SLIDE3M ()
	{
		
	// suspend execution for 1.5 seconds
		yield return new UnityEngine.WaitForSeconds (1.5f);
		slide3 = true;
		// GetKeyDown is true only in the frame the key goes down, so each coroutine tests it once,
		// when it resumes 1.5 s after starting.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return) || UnityEngine.Input.GetButtonDown("360_AButton"))
			{
			UnityEngine.Application.LoadLevel(levelToLoad);
			}
	

	}

}
