using UnityEngine;

public class CameraCollision : MonoBehaviour 
{
	public float maxDistance = 30.0f;
    public float smooth = 10.0f;
    public Vector3 dollyDir;
    public float distance;
 
    void Awake()
    {
			// This takes the direction and length of the starting offset from the parent, once on
			// wake.
			dollyDir = transform.localPosition.normalized;
			distance = transform.localPosition.magnitude;
    }
   
    void Update()
    {  
    	Vector3 desiredCameraPos = transform.parent.TransformPoint(dollyDir * maxDistance);
        RaycastHit hit;
        // An obstacle between the parent and the camera brings the camera in, just short of it.
        if (Physics.Linecast(transform.parent.position, desiredCameraPos, out hit))
            distance = hit.distance * 0.9f;
        else
            distance = maxDistance;
        transform.localPosition = Vector3.Lerp(transform.localPosition, dollyDir * distance, Time.deltaTime * smooth);
	}
}
