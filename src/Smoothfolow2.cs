/*
 * Chase camera that eases toward a point height above and distance behind target, in target's
 * local space. It turns to face target, using target's up as its own up.
 */
using UnityEngine;

public class Smoothfolow2 : MonoBehaviour {
 
	public Transform target;
	public float distance = 1.8f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public float rotationDamping = 10.0f;

 void Update () {
 		
		Vector3 wantedPosition = target.TransformPoint(0, height, -distance);
		
		transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.deltaTime * damping);
			
			// rotationDamping is rewritten every frame, to 90 while Perso.changeanim is set and to
			// 30 otherwise, so its inspector value is replaced on the first frame.
			if(Perso.changeanim)
			{
				
			rotationDamping = 90.0f;
			}
			else
			rotationDamping =30.0f;
			
		if (smoothRotation) {
			Quaternion wantedRotation = Quaternion.LookRotation (target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else transform.LookAt (target, target.up);
	}
}
