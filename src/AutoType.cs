/*
 * Types a message into the attached GUIText one letter at a time, playing sound for each letter if
 * one is set, then clears the text and shows fleche again. Start uses the GUIText's own text as
 * the first word, empties the display and picks a font by screen size. FixedUpdate starts Text on
 * every physics step. Once courbe.activebus is set, Text picks the English or French message from
 * MainMenu.newlangue, hides fleche and hands the message to TypeText. TypeText waits 3 s, types,
 * waits 3 s and then clears.
 */
using UnityEngine;
using System.Collections;

public class AutoType : MonoBehaviour {
public float letterPause =0.2f;
public GameObject fleche;


	
 public AudioClip sound;
 public bool act;
 
 static  public bool RamasseParchemin;
 
public Font iphone3;
public Font iphone4;		
public Material materialI4;		


	private int intDialog;
		
	private string word;
	
	// Use this for initialization
	void Start () {
	RamasseParchemin =false;
		word = guiText.text;
		guiText.text = string.Empty;
		act = false;
			// Screens under 800 wide and under 480 high get the iphone3 font. Any other size gets
			// iphone4 with its material and the text raised 60 pixels.
			if (Screen.width < 800 && Screen.height < 480 )
			
				guiText.font = iphone3;
				else{
					guiText.pixelOffset =new Vector2(0, 60);
				guiText.font =iphone4;
				guiText.material =materialI4;
				}
				// The yellow goes on whichever material the GUIText ended up with above.
				guiText.material.color= Color.yellow;
	}
		
	void FixedUpdate()
	{
		
     // A new Text coroutine starts every physics step; act lets the first message start only once,
     // and intDialog the second.
     StartCoroutine(Text());
	}
	
	 IEnumerator TypeText () {
 	 
     yield return new WaitForSeconds (3);
	 // ToCharArray runs only after the 3 second wait, so a later change to word does not alter a
	 // message that is already being typed.
	 foreach (char letter in word.ToCharArray()) {
        guiText.text += letter;
        if (sound)
        audio.PlayOneShot (sound);
        yield return new WaitForSeconds (letterPause);
    	}
    	yield return new WaitForSeconds (3);
    	guiText.text =string.Empty;
    	fleche.active= true;
    	}
    	
    IEnumerator Text()
    {
    
    		if(courbe.activebus && act == false)
    	{
		if(MainMenu.newlangue==0){
       		word = "OH no ! \n I miss my bus";

		} else {
			word = "OH non ! \n J'ai raté mon bus";
		}
		fleche.active= false;
			StartCoroutine(TypeText ());
    	
    		act =true;
       	}
      
           if(courbe.activebus && act && intDialog == 0) 
    	{
    		intDialog = 1;
          // act is set just above, so this branch can run in the same call as the first one, and
          // the 6 second wait delays replacing word until after the first message has taken its
          // letters.
          yield return new WaitForSeconds (6);
            if(MainMenu.newlangue==0){
       		word = "Collect scrolls \n to accumulate tips.";
       		
			} else {
		
			 word = "Ramasse les parchemins \n pour accumuler des indices.";
			}
			fleche.active= false;
       		
				StartCoroutine(TypeText ());
    	RamasseParchemin =false;
    		
       	}
       	
       
       
    }
}
