/*
 * On each physics step, spins each of the first 20 item transforms about x at 40 degrees per
 * second while Observer is within 10 units of it.
 */
using UnityEngine;

public class simhoobag_animation : MonoBehaviour {

	public Transform Observer;
	public Transform[] item; 
	public int i;
	public float[] distances; 
	void FixedUpdate () 
	{
		// The count is fixed, so item and distances need at least 20 entries.
		for(i=0; i<20;i++)
		{
			distances[i]= Vector3.Distance(Observer.position,item[i].position);
			if(distances[i] <10)
			item[i].transform.Rotate(40*Time.deltaTime, 0, 0);
		}
		
		
	}
	
}
