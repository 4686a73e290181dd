	/*
	 * Keeps a scroll counter on screen and animates a scroll object. Static flags carry requests:
	 * ajoutparchemin and moinparchemin add or subtract sup from parchemin on the next physics
	 * step, and suprtableau moves this object to the PosParchemin entry at ScrollIndex. The object
	 * spins while Observer is within 10 units of item. The UIText count refreshes each physics
	 * step, and OnGUI also draws the count with style while collision.memscore is set.
	 */
	using UnityEngine;

public class parchemin_animation : MonoBehaviour
{
	 public Transform Observer;
	 public Transform item; 
	 static public int parchemin ;
	   static  public bool ajoutparchemin =false;          
	   static  public bool moinparchemin =false;          
     public int sup = 1; 
	public GUIStyle style;
	 public Font iphone3;
	public Font iphone4;		
	UITextInstance text1;
		
		static public int ScrollIndex ;
		public Vector3[] PosParchemin ; 
		 static  public bool suprtableau ; 

	void Start()
	{
	
			  UIText text = new UIText("showcard", "showcard.png"); // create new UIText
		text.alignMode = UITextAlignMode.Center; // set alignment for text
		

		suprtableau =false;
		ScrollIndex=0 ;
		parchemin =0;
		if(Screen.width>=800 && Screen.height>=480){
		
		style.font=iphone4;
		}
			
		// Widths 640 to 720 and widths above 850 get their own position and scale. Widths 721 to
		// 850 and widths under 640 fall through to the last, smaller text.
		if (Screen.width >= 640 && Screen.width <= 720)
		text1 = text.addTextInstance(parchemin.ToString(), 89,61, 0.72f, 5, Color.black);	// add text
		else if (Screen.width > 850)
		text1 = text.addTextInstance(parchemin.ToString(),130,95, 0.67f, 5, Color.black);	// add text
		else
		text1 = text.addTextInstance(parchemin.ToString(), 89,61, 0.47f, 5, Color.black);	// add text
		
	}


	void FixedUpdate()
	{
		text1.text = parchemin.ToString();
		float dist = Vector3.Distance(Observer.position,item.position);
		// Turns -90 degrees per second about y, scaled by the step time.
		if(dist <10)
		transform.Rotate(0, -90 *Time.deltaTime, 0);
	
		// Each flag is cleared once it is handled, so a request applies one time. Setting both add
		// and remove in one step leaves the count unchanged.
		if(suprtableau)
        {
        		transform.position= PosParchemin[ScrollIndex];
	            suprtableau =false;
        
        }
        
     	if(ajoutparchemin)
     	{
			parchemin +=sup;
			ajoutparchemin=false;
		}
		if(moinparchemin)
     	{
			parchemin -=sup;
			moinparchemin=false;
		}
	}
	
	void OnGUI()
		{	
					
			if(collision.memscore){
		guiText.text= ""+parchemin;
		if(Screen.width<800)
		GUI.Label(new Rect(Screen.width/1.85f,Screen.height/1.51f,Screen.width/2,Screen.height/3),guiText.text, style );
		else
				GUI.Label(new Rect(Screen.width/1.84f,Screen.height/1.48f,Screen.width/2,Screen.height/3),guiText.text, style );
		
			}
			
			
	}
}
