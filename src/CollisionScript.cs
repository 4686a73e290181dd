/*
 * Shows apparait while the object named Reouven is inside this trigger. Pressing N while it shows
 * sets barque_controller.script and hides it again, and pressing B makes this collider a trigger.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour
{
    public GUITexture apparait;
    void Start ()
    {
        apparait.enabled = false;
    }    
    
    void OnTriggerEnter (Collider other)
    {
    if (other.gameObject.name == "Reouven")
    apparait.enabled = true;
    }
    
    void OnTriggerExit (Collider other)
    {
     if (other.gameObject.name == "Reouven")
     apparait.enabled = false;
    }
   
     void Update() 
    {
        // The enabled check limits N to the moments the prompt is on screen.
        if (Input.GetKeyDown (KeyCode.N)&& apparait.enabled){
        print(barque_controller.script);
        barque_controller.script =true;
		apparait.enabled = false;
		}
		if (Input.GetKeyDown (KeyCode.B))
        GetComponent<Collider>().isTrigger = true;
    }
}
