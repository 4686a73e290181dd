/*
 * Pulses this object's scale toward ScaleTarget and back with iTween while the static appui is
 * set. When appui is cleared, it tweens back to the scale the object had at Start.
 */
using UnityEngine;
using System.Collections;

public class scale : MonoBehaviour {
	public Vector3 ScaleTarget;
	private Vector3 OriginalScale;
	
		static  public bool appui ;
	void Pulse () 
	{
		Hashtable args = new Hashtable();
        args.Add("scale", ScaleTarget);
        args.Add("easetype", "linear");
        args.Add("looptype", "pingpong");
        args.Add("time", 0.5f);

        iTween.ScaleTo(gameObject, args);
        
    }
    void ScaleBack () 
    {
    	
		iTween.Stop(gameObject);
		
		iTween.ScaleTo(gameObject, OriginalScale, 0.3f);
    }

	void Start () {
		
		appui =false;
			// This is captured once, so ScaleBack can tween back to the starting scale.
			OriginalScale = transform.localScale;
	}
	
	/// <summary>
	/// The chosen branch runs on every physics step, so a new tween starts each step rather than
	/// once per change of appui.
	/// </summary>
	void FixedUpdate () {
		
		if(appui)
		Pulse();
		
		else if(appui ==false)
		
		ScaleBack();
	}
}
