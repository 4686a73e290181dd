/*
 * Orbits around target, damping this object's yaw toward target's yaw and keeping it distance
 * units behind at target's height, then faces target.
 */
using UnityEngine;

public class cameralookat : MonoBehaviour {
	
	public Transform target;
	public float smooth = 0.3f;
	public float distance = 5.0f;
	
	private float yVelocity = 0.0f;
	
	void Update () {
		
		float yAngle = Mathf.SmoothDampAngle(transform.eulerAngles.y,target.eulerAngles.y, ref yVelocity, smooth);
		
		Vector3 position = target.position;
		position += Quaternion.Euler(0, yAngle, 0) * new Vector3(0, 0, -distance);
		transform.position = position;
		
		transform.LookAt(target);
	
	}
}
