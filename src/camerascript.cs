/*
 * Chooses which camera renders from static flags that are shared across the game. Start shows
 * cameraintro for 5 seconds with CameraRelativeControl paused. Each Update tests the flags in a
 * fixed order, and the first one set moves this object to a hardcoded position and angle, enabling
 * camera2 and disabling camera1. With no flag set, camera1 renders and camera2 and cameraintro are
 * turned off.
 */
using UnityEngine;
using System.Collections;

public class camerascript : MonoBehaviour {

public Camera camera1;
public Camera camera2;
public Camera cameraintro;

/// <summary>
/// Statics keep their values for the whole run, and Start resets only cameraactive and
/// cameraactiveintro.
/// </summary>
static  public bool cameraactive ;
static  public bool cameraactive1 ;
static  public bool cameraactive2 ;
static  public bool cameraactive3 ;
static  public bool cameraactive4 ;
static  public bool cameraactivestade ;
static  public bool cameraactivebus ;
static  public bool cameraactiveintro ;

	IEnumerator Start () 
	{    	
		CameraRelativeControl.pause =true;
		cameraactiveintro =true;
		cameraactive =false;
		cameraintro.enabled =true;
		camera1.enabled = false;
		camera2.enabled=false;

		yield return new WaitForSeconds(5);
		cameraactiveintro =false;
		CameraRelativeControl.pause =false;
	}
	

	void Update () {
		
		// While cameraactiveintro stays set, a new Bugdebut coroutine starts every frame. The
		// first one to finish its 5 second wait clears the flag and Perso.debut.
		if(cameraactiveintro)
		{
			StartCoroutine (Bugdebut());
		}
		
		else if(cameraactive)           
		{
			// The tests are chained with else-if, so the earliest set flag wins. For example, with
			// both cameraactive and cameraactivebus set, this position is used.
			camera1.enabled = false;
		camera2.enabled = true;
		
		
		transform.position = new Vector3(-35.74275f,3.742818f,79.56719f);
		transform.eulerAngles = new Vector3(38.87093f,70.01744f,7.06929f);
		
		}
		else if(cameraactive1)           
		{
		transform.position = new Vector3(-37.81409f,0.324452f,9.003217f);
		transform.eulerAngles = new Vector3(38.49405f,90.25647f,7.642349f);
		camera1.enabled = false;
		camera2.enabled = true;
		}
		else if(cameraactive2)           
		{
		transform.position = new Vector3(1.1f,10.9f,59.68f);
		transform.eulerAngles = new Vector3(50.61018f,59.56392f,4.335861f);
		camera1.enabled = false;
		camera2.enabled = true;
		}
		else if(cameraactive3)           
		{
		transform.position = new Vector3(24.3f,7f,47.62f);
		transform.eulerAngles = new Vector3(50.61018f,183.3f,-0.000002926964f);
		camera1.enabled = false;
		camera2.enabled = true;
		
		}
		else if(cameraactive4)           
		{
		transform.position = new Vector3(39.09983f,-3.065872f,96.07253f);
		transform.eulerAngles = new Vector3(20.86508f,0,0);
		camera1.enabled = false;
		camera2.enabled = true;
		
		}
		else if(cameraactivestade)
		{
		
		transform.position = new Vector3(50.36256f,2.157439f,50.83094f);
		transform.eulerAngles = new Vector3(43.23944f,-103.6863f,-2.137039f);
		camera1.enabled = false;
		camera2.enabled =true;
		
		}
		else if(cameraactivebus)
		{
		
			transform.position = new Vector3(-63.71596f,-0.8210453f,43.87386f);
			transform.eulerAngles = new Vector3(34.35529f,	-9.983078f,-4.172852f);
		camera1.enabled = false;
		camera2.enabled =true;
		}
		else
		{
		// Only this fallback turns cameraintro off, so it stays enabled while any flag above is
		// set.
		camera1.enabled = true;
		camera2.enabled = false;
		cameraintro.enabled =false;
		}
	}
	
	/// <summary>
	/// Bugdebut pauses CameraRelativeControl but never unpauses it; the unpause happens in Start
	/// after Start's own 5 second wait.
	/// </summary>
	IEnumerator Bugdebut () 
	{	
		CameraRelativeControl.pause =true;
		camera1.enabled = false;
		cameraintro.enabled =true;
		yield return new WaitForSeconds(5);
		cameraactiveintro =false;
		Perso.debut =false;
		
	}
}
