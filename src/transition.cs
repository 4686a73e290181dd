/*
 * Fades this object's alpha with iTween and shows a one-time caption. Start sets the caption
 * language, creates the UIText and runs a fade sequence: to alpha over 1 s, then after 5 s to 0.6
 * over 3 s, then after 4 more seconds to 0 over 1 s. On the first physics step where
 * varmaison.maison is false, FixedUpdate fades to 0.6 in 0.2 s and adds the caption once, sized by
 * screen width, and act stops it from being added again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class transition : MonoBehaviour
{
	public  float alpha;
	public GameObject interface1;
	public GameObject interface2;
	 public bool act ;
	 public UIText text;
	 public Color macouleurchanger ;
	 public string textfrancais;
	 public string textanglais;
	 
	UITextInstance text1;
	
	
    	public void ChangeColors()
    	{
    		  Hashtable c = new Hashtable();
	        c.Add("easetype", "linear");
			c.Add("a", alpha);
			c.Add("time", 1);
			iTween.ColorTo(this.gameObject, c);
		 }
		 
		    	public void ChangeColors2()
    	{
 				
				  Hashtable c1 = new Hashtable();
	        c1.Add("easetype", "linear");
			c1.Add("a", 0.6f);
			c1.Add("time", 3);
			iTween.ColorTo(this.gameObject, c1);
		 }
		  	public void ChangeColors3()
    	{
 				
				  Hashtable c1 = new Hashtable();
	        c1.Add("easetype", "linear");
			c1.Add("a", 0);
			c1.Add("time", 1);
			iTween.ColorTo(this.gameObject, c1);
		 }
		  	public void ChangeColors4()
    	{
 				
				  Hashtable c1 = new Hashtable();
	        c1.Add("easetype", "linear");
			c1.Add("a", 0.6f);
		c1.Add("time", 0.2f);
			iTween.ColorTo(this.gameObject, c1);
		 }
		
	  IEnumerator Start () 
	  {
	  	// When newlangue is 0, textanglais is copied into textfrancais, so the rest of the code
	  	// only ever shows textfrancais, whichever language is chosen.
	  	if(MainMenu.newlangue==0)
	  {
	  	textfrancais= textanglais;
	  }
	  
		
		text = new UIText("showcard", "showcard.png"); // create new UIText
		text.alignMode = UITextAlignMode.Center; // set alignment for text
		 macouleurchanger = Color.yellow;
		  act =false;
		interface1.active= true;
		interface2.active= true;
		ChangeColors();
		yield return new WaitForSeconds (5); 
		ChangeColors2();
		yield return new WaitForSeconds(4);
	   		ChangeColors3();
	   		
	   	
	   }	
	void FixedUpdate()
	{
		
          	if(varmaison.maison ==false && act ==false)
          	{
          		ChangeColors4();
	          
				// Widths 501 to 550 and exactly 820 match no middle range, so they take the last,
				// largest layout.
				if(Screen.width <= 500)
			text1 = text.addTextInstance(textfrancais, 240, 100, 0.8f, 5, macouleurchanger);	
			else if (Screen.width > 550 && Screen.width<820)
			
			text1 = text.addTextInstance(textfrancais, 350, 100, 1f, 5, macouleurchanger);	
			else if (Screen.width > 820 && Screen.width < 1200)
			text1 = text.addTextInstance(textfrancais, 500, 100, 1f, 5, macouleurchanger);	
				else
			text1 = text.addTextInstance(textfrancais, 700, 150, 1.5f, 5, macouleurchanger);	
	          	
	          // Every letter is recoloured yellow after the instance is added, whatever color it
	          // was given.
	          text1.setColorForAllLetters(Color.yellow);
	          act =true;
	       	}
	}
}
